/*
 * Draws an interactive block diagram of a servo torque loop as a user control. Parameter blocks
 * and connecting arrows are placed on a 120 by 60 grid scaled to the client area, and each arrow
 * is colored teal or dark gray from the current control mode, PLC mode, torque-command source and
 * speed-limit enable values. The host pushes raw values through the UInt16 setters and display
 * strings through the string-array setters, then calls RefreshView to repaint. DrawParams_Update
 * recomputes the layout at construction and on every resize, and painting reads those cached
 * positions and point arrays. Mouse movement sets a hovered parameter, a click makes it the
 * selected one, and a left click with a selection raises ActiveParamSetting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.Language;

namespace ServoLib.UI.LoopWizard
{
    public partial class TLoopPane : UserControl
    {
        /// <summary>
        /// Stays false until the constructor's setup finishes, so the SizeChanged handler skips
        /// layout while InitializeComponent assigns the initial size and tLoopParams does not exist
        /// yet.
        /// </summary>
        private Boolean initialized = false;

        /// <summary>
        /// Recreated on every layout pass with a pixel size tied to the grid cell height; null when
        /// the computed size is not positive, which makes DrawParameters skip drawing.
        /// </summary>
        private Font font;
        private Image backImage;

        private Color borderColor;
        /// <summary>
        /// Parameter under the mouse pointer, set by MouseMove from editable items only; MouseDown
        /// promotes it to SelectedParam.
        /// </summary>
        private BaseGParam FocusedParam = null;
        /// <summary>
        /// Parameter last chosen by a click; it stays set while the pointer moves away and is
        /// cleared only by a click while nothing is hovered.
        /// </summary>
        private BaseGParam SelectedParam = null;
        /// <summary>
        /// Client rectangle minus one pixel in each dimension, cached by DrawParams_Update and used
        /// for both the background image and its border.
        /// </summary>
        private Rectangle backRect = new Rectangle();

        /// <summary>
        /// Holds the diagram items with their Addresses and ValuesString arrays, plus the UInt16
        /// mode values that drive arrow coloring.
        /// </summary>
        private TLoopGParams tLoopParams;
        /// <summary>
        /// Point arrays for the connecting arrows, filled in grid-scaled pixel coordinates by
        /// DrawParams_Update and drawn by DrawParametersPath.
        /// </summary>
        private TLoopGParamsPath tLoopParamsPath;

        /// <summary>
        /// Order matters: InitializeData creates tLoopParams before InitializeText names its items,
        /// initialized is raised only afterward so earlier resize events do nothing, and the final
        /// DrawParams_Update computes the first layout explicitly.
        /// </summary>
        public TLoopPane()
        {
            InitializeComponent();

            InitializeStyle();
            InitializeData();
            InitializeText();

            initialized = true;

            DrawParams_Update();
        }

        /// <summary>
        /// Called from Dispose on both the disposing and finalizer paths, before the component
        /// container is released; only the layout font is disposed here, while the images come from
        /// Resource.
        /// </summary>
        private void ReleaseResource()
        {
            if (font != null)
            {
                font.Dispose();
            }
        }


        #region Events
        /// <summary>
        /// Raised from MouseDown on a left click while a parameter is selected, with the selected
        /// BaseGParam as sender and the MouseEventArgs as arguments.
        /// </summary>
        public event EventHandler ActiveParamSetting;

        /// <summary>
        /// None of the setters below repaint, so callers set all values first and then call this
        /// once to trigger a Paint.
        /// </summary>
        public void RefreshView()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Raw value compared against zero in DrawParametersPath: zero lets the speed-limit arrows
        /// turn teal when the torque route is active.
        /// </summary>
        public void SLimitEn_Set(UInt16 val)
        {
            tLoopParams.SLimitEnValue = val;
        }

        /// <summary>
        /// Numeric value behind the arrow coloring: 0 counts as servo source, 1 as PLC source, any
        /// other value as neither; the string-array overload below only changes displayed text.
        /// </summary>
        public void TInsSource_Set(UInt16 val)
        {
            tLoopParams.TInsSourceValue = val;
        }

        /// <summary>
        /// Numeric mode read by PIsValid, SIsValid, TIsValid and MCIsValid; values above 6 match
        /// none of them, so every arrow turns gray and both summing blocks are marked invalid.
        /// </summary>
        public void CtrlMode_Set(UInt16 val)
        {
            tLoopParams.CtrlModeValue = val;
        }

        /// <summary>
        /// Numeric PLC mode: 1 and 2 satisfy PLCMODE_SV_IsValid and PLCMODE_ST_IsValid, while 0 and
        /// 3 satisfy PLCMODE_POS_CAM_IsValid.
        /// </summary>
        public void PLCCtrlMode_Set(UInt16 val)
        {
            tLoopParams.PlcModeValue = val;
        }

        /// <summary>
        /// Each string-array setter copies into the matching item's existing ValuesString, so the
        /// display strings stay in the arrays allocated by InitializeData.
        /// </summary>
        public void PLCTorqueSet_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.PlcTorqreSet);
        }

        public void PLCModeCtrl_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.PlcModeCtrl);
        }

        public void AnalogInput_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.AnalogInput);
        }

        public void AnalogTInsMax_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.AnalogTInsMax);
        }

        /// <summary>
        /// Overload of the numeric TInsSource_Set that only updates the text shown in the
        /// TInsSource block.
        /// </summary>
        public void TInsSource_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TInsSource);
        }

        public void SpeedLimitEn_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.SpeedLimitEn);
        }

        public void InnerSpeedLimit_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.InnerSpeedLimit);
        }

        public void AnalogSLimitMax_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.AnalogSpeedLimitMax);
        }

        public void CtrlSignal_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.CtrlSignal);
        }

        public void TInsLowpass_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TInsLowpassFilter);
        }

        public void MRSFilter1_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.MrSuppressionFilter1);
        }

        public void MRSFilter2_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.MrSuppressionFilter2);
        }

        public void TorqueLimit_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TorqueLimit);
        }

        /// <summary>
        /// Overload of the numeric CtrlMode_Set that only updates displayed text; the arrow colors
        /// follow CtrlModeValue alone.
        /// </summary>
        public void CtrlMode_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.CtrlMode);
        }

        public void TInsFFGain_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TInsFFGain);
        }

        public void TInsFFFliterConst_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TInsFFFilterConst);
        }

        public void TLoopGain_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TLoopGain);
        }

        public void TLoopIGain_Set(string[] valuesString)
        {
            Param_Set(valuesString, tLoopParams.TLoopIntegGain);
        }

        /// <summary>
        /// Copies exactly param.ValuesString.Length entries, the count fixed in InitializeData (for
        /// example 7 for InnerSpeedLimit). Array.Copy throws if valsString is shorter, and any
        /// extra entries are ignored. A null array or parameter leaves the display unchanged.
        /// </summary>
        private void Param_Set(string[] valsString, BaseGParam param)
        {
            if (valsString != null && param != null)
            {
                Array.Copy(valsString, param.ValuesString, param.ValuesString.Length);
            }
        }

        #endregion Events

        #region Initialization
        private void InitializeStyle()
        {
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // invalidates the whole control on resize so the recomputed layout is redrawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            borderColor = Color.SteelBlue;
            backImage = Resource.CustomPaneBackB;
        }

        private void InitializeData()
        {
            // Each Addresses array is paired with a ValuesString array of the same length, one
            // display string per entry, left empty until the host supplies values.
            tLoopParams = new TLoopGParams();
            tLoopParams.AnalogInput.Addresses    = new UInt32[] { 718, 719, 720, 721, 722, 723 };
            tLoopParams.AnalogInput.ValuesString = new String[] { "", "", "", "", "", "" };
            tLoopParams.AnalogTInsMax.Addresses    = new UInt32[] { 434 };
            tLoopParams.AnalogTInsMax.ValuesString = new String[] { "" };
            tLoopParams.PlcTorqreSet.Addresses    = new UInt32[] { 835, 836 };
            tLoopParams.PlcTorqreSet.ValuesString = new String[] { "", "" };
            tLoopParams.PlcModeCtrl.Addresses    = new UInt32[] { 800 };
            tLoopParams.PlcModeCtrl.ValuesString = new String[] { "" };
            tLoopParams.TInsSource.Addresses    = new UInt32[] { 436 };
            tLoopParams.TInsSource.ValuesString = new String[] { "" };
            tLoopParams.SpeedLimitEn.Addresses    = new UInt32[] { 435 };
            tLoopParams.SpeedLimitEn.ValuesString = new String[] { "" };
            tLoopParams.InnerSpeedLimit.Addresses    = new UInt32[] { 426, 427, 428, 429, 430, 431, 432 };
            tLoopParams.InnerSpeedLimit.ValuesString = new String[] { "", "", "", "", "", "", "" };
            tLoopParams.AnalogSpeedLimitMax.Addresses    = new UInt32[] { 433 };
            tLoopParams.AnalogSpeedLimitMax.ValuesString = new String[] { "" };
            // CtrlSignal gets only a fixed ValuesString of 27 entries and no Addresses; it is
            // read-only, so it never takes hover or selection.
            tLoopParams.CtrlSignal.ValuesString = new String[] { "SP3", "SP2", "SP1", "0", "0", "0", "0", "0", "1", "0", "1", "0", "0", "1", "1", "1", "0", "0", "1", "0", "1", "1", "1", "0", "1", "1", "1" };
            tLoopParams.TInsLowpassFilter.Addresses    = new UInt32[] { 219, 220 };
            tLoopParams.TInsLowpassFilter.ValuesString = new String[] { "", "" };
            tLoopParams.MrSuppressionFilter1.Addresses    = new UInt32[] { 228, 229, 230, 231 };
            tLoopParams.MrSuppressionFilter1.ValuesString = new String[] { "", "", "", "" };
            tLoopParams.MrSuppressionFilter2.Addresses    = new UInt32[] { 232, 233, 234, 235 };
            tLoopParams.MrSuppressionFilter2.ValuesString = new String[] { "", "", "", "" };
            tLoopParams.TorqueLimit.Addresses    = new UInt32[] { 401, 402, 403 };
            tLoopParams.TorqueLimit.ValuesString = new String[] { "", "", "" };
            tLoopParams.CtrlMode.Addresses    = new UInt32[] { 0 };
            tLoopParams.CtrlMode.ValuesString = new String[] { "" };
            tLoopParams.TLoopGain.Addresses    = new UInt32[] { 242 };
            tLoopParams.TLoopGain.ValuesString = new String[] { "" };
            tLoopParams.TLoopIntegGain.Addresses    = new UInt32[] { 243 };
            tLoopParams.TLoopIntegGain.ValuesString = new String[] { "" };
            tLoopParams.TInsFFGain.Addresses    = new UInt32[] { 236 };
            tLoopParams.TInsFFGain.ValuesString = new String[] { "" };
            tLoopParams.TInsFFFilterConst.Addresses    = new UInt32[] { 237 };
            tLoopParams.TInsFFFilterConst.ValuesString = new String[] { "" };

            // Every item first gets the generic block background; the summing blocks Fb1 and Fb2
            // then override it with their own symbol images below.
            BaseGParam[] gParams = tLoopParams.GetItems();
            foreach (BaseGParam param in gParams)
            {
                param.BackImage = Resource.CustomPaneBackA;
            }

            // Fb1 shows plus on the left and minus at the bottom, and Fb2 shows plus on the left
            // and top; both are read-only, as are the display-only blocks that follow, so
            // SearchFocusedParam skips them.
            tLoopParams.Fb1.ReadOnly    = true;
            tLoopParams.Fb1.BackImage   = Resource.FBSymbolA;
            tLoopParams.Fb1.BackImageHi = Resource.FBSymbolAHi;
            tLoopParams.Fb1.LftSymbol   = Resource.PlusSymbol;
            tLoopParams.Fb1.LftSymbolHi = Resource.PlusSymbolHi;
            tLoopParams.Fb1.BtmSymbol   = Resource.MinusSymbol;
            tLoopParams.Fb1.BtmSymbolHi = Resource.MinusSymbolHi;

            tLoopParams.Fb2.ReadOnly    = true;
            tLoopParams.Fb2.BackImage   = Resource.FBSymbolA;
            tLoopParams.Fb2.BackImageHi = Resource.FBSymbolAHi;
            tLoopParams.Fb2.LftSymbol   = Resource.PlusSymbol;
            tLoopParams.Fb2.LftSymbolHi = Resource.PlusSymbolHi;
            tLoopParams.Fb2.TopSymbol   = Resource.PlusSymbol;
            tLoopParams.Fb2.TopSymbolHi = Resource.PlusSymbolHi;

            tLoopParams.SpeedLimitV.ReadOnly    = true;
            tLoopParams.CtrlSignal.ReadOnly     = true;
            tLoopParams.TorqueFb.ReadOnly       = true;
            tLoopParams.SLoopOutput.ReadOnly    = true;
            tLoopParams.TLoop.ReadOnly          = true;
            tLoopParams.TLoopOutput.ReadOnly    = true;
            
            // These items have Addresses and receive values, yet are marked read-only, so they
            // display values but can't be hovered, selected or reported through
            // ActiveParamSetting.
            tLoopParams.MrSuppressionFilter1.ReadOnly = true;
            tLoopParams.MrSuppressionFilter2.ReadOnly = true;
            tLoopParams.TInsFFGain.ReadOnly = true;
            tLoopParams.TInsFFFilterConst.ReadOnly = true;
            tLoopParams.TLoopGain.ReadOnly = true;
            tLoopParams.TLoopIntegGain.ReadOnly = true;

            tLoopParamsPath = new TLoopGParamsPath();
        }

        private void InitializeText()
        {
            // Names are resolved once here at construction; nothing in this control assigns them
            // again later.
            tLoopParams.PlcTorqreSet.Name       = GetCommonString("TLoop_PlcTorqueSet");
            tLoopParams.PlcModeCtrl.Name        = GetCommonString("PLoop_PlcModeCtrl");
            tLoopParams.AnalogInput.Name        = GetCommonString("TLoop_AnalogInput");
            tLoopParams.AnalogTInsMax.Name      = GetCommonString("TLoop_AnalogTorqueInsMax");
            tLoopParams.TInsSource.Name         = GetCommonString("TLoop_TorqueInsSource");
            tLoopParams.SpeedLimitEn.Name       = GetCommonString("TLoop_SpeedLimitEn");
            tLoopParams.InnerSpeedLimit.Name    = GetCommonString("TLoop_InnerSpeedLimit");
            tLoopParams.AnalogSpeedLimitMax.Name = GetCommonString("TLoop_AnalogSpeedLimitMax");
            tLoopParams.CtrlSignal.Name         = GetCommonString("TLoop_CtrlSignal");
            tLoopParams.SLoopOutput.Name        = GetCommonString("TLoop_SLoopOutput");
            tLoopParams.TInsLowpassFilter.Name  = GetCommonString("TLoop_TorqueInsLowpass");
            tLoopParams.MrSuppressionFilter1.Name = GetCommonString("TLoop_MRSuppressionFilter1");
            tLoopParams.MrSuppressionFilter2.Name = GetCommonString("TLoop_MRSuppressionFilter2");
            tLoopParams.TorqueLimit.Name        = GetCommonString("TLoop_TorqueLimit");
            tLoopParams.CtrlMode.Name           = GetCommonString("TLoop_CtrlMode");
            tLoopParams.TorqueFb.Name           = GetCommonString("TLoop_TorqueFeedback");
            tLoopParams.TInsFFGain.Name         = GetCommonString("TLoop_TorqueInsFFGain");
            tLoopParams.TInsFFFilterConst.Name  = GetCommonString("TLoop_TorqueInsFFFilter");
            tLoopParams.TLoopGain.Name          = GetCommonString("TLoop_TLoopGain");
            tLoopParams.TLoopIntegGain.Name     = GetCommonString("TLoop_TLoopIntegGain");
            tLoopParams.TLoop.Name              = GetCommonString("TLoop_TLoop");
            tLoopParams.TLoopOutput.Name        = GetCommonString("TLoop_TLoopOutput");
            
        }

        /// <summary>
        /// Routes every key lookup through LanguageManager.GetCommonString.
        /// </summary>
        private String GetCommonString(String stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        #endregion Initialization

        

        #region Mouse Event Handling
        /// <summary>
        /// Hit-tests editable items and repaints only when the hovered item changes, so moving
        /// within one block does not trigger repeated Invalidate calls.
        /// </summary>
        private void TLoopPane_MouseMove(object sender, MouseEventArgs e)
        {
            BaseGParam foundParam = SearchFocusedParam(e.Location);

            if (foundParam == null)
            {
                if (FocusedParam != null)
                {
                    ClearFocusedParam();

                    Invalidate();
                }
            }
            else
            {
                // If the pointer is still inside the current focus, that focus is kept even when
                // an overlapping item was found first, and no repaint happens.
                if(FocusedParam != null)
                {
                    if(FocusedParam.BorderRect.Contains(e.Location) == true)
                    {
                        return;
                    }
                }

                UpdateFocusedParam(foundParam);

                Invalidate();
            }
        }

        /// <summary>
        /// Resets the Focused flag on the old item so that its hover look is removed on the next
        /// paint.
        /// </summary>
        private void ClearFocusedParam()
        {
            if (FocusedParam != null)
            {
                FocusedParam.Focused = false;
                FocusedParam = null;
            }
        }

        /// <summary>
        /// Clears the previous item before flagging the new one, so at most one item shows the
        /// hover state.
        /// </summary>
        private void UpdateFocusedParam(BaseGParam focusedParam)
        {
            ClearFocusedParam();

            focusedParam.Focused = true;
            FocusedParam = focusedParam;
        }

        /// <summary>
        /// Returns the first editable item in GetItems order whose BorderRect contains the point,
        /// or null; read-only items are never returned.
        /// </summary>
        private BaseGParam SearchFocusedParam(Point mouseLocation)
        {
            BaseGParam foundParam = null;

            BaseGParam[] gParams = tLoopParams.GetItems();
            foreach (BaseGParam param in gParams)
            {
                if (param.ReadOnly == false)
                {
                    if (param.BorderRect.Contains(mouseLocation))
                    {
                        foundParam = param;
                        break;
                    }
                }
            }

            return foundParam;
        }

        /// <summary>
        /// Uses FocusedParam from the last MouseMove rather than hit-testing the click point, so a
        /// click with any button selects whatever item is currently hovered.
        /// </summary>
        private void TLoopPane_MouseDown(object sender, MouseEventArgs e)
        {
            if (FocusedParam == null)
            {
                if (SelectedParam != null)
                {
                    ClearSelectedParam();

                    Invalidate();
                }
            }
            else
            {
                if (SelectedParam == null)
                {
                    UpdateSelectedParam(FocusedParam);

                    Invalidate();
                }
                else
                {
                    // Rectangle equality compares location and size, so two items count as the
                    // same when their border rectangles match; otherwise the selection moves to
                    // the hovered item.
                    if (SelectedParam.BorderRect != FocusedParam.BorderRect)
                    {
                        UpdateSelectedParam(FocusedParam);

                        Invalidate();
                    }
                }
            }

            // fire event ActiveParamSetting only when a param is selected.
            if (SelectedParam != null)
            {
                // Only the left button raises the event, and it fires again when the already
                // selected item is clicked; right clicks still change the selection above.
                if (ActiveParamSetting != null && e.Button == MouseButtons.Left)
                {
                    ActiveParamSetting(SelectedParam, e);
                }
            }
        }

        private void ClearSelectedParam()
        {
            if (SelectedParam != null)
            {
                SelectedParam.Selected = false;
                SelectedParam = null;
            }
        }

        /// <summary>
        /// Same one-at-a-time rule as UpdateFocusedParam, applied to the Selected flag.
        /// </summary>
        private void UpdateSelectedParam(BaseGParam selectedParam)
        {
            ClearSelectedParam();

            selectedParam.Selected = true;
            SelectedParam = selectedParam;
        }
        #endregion Mouse Event Handling

        #region Resize Event Handling
        private void TLoopPane_SizeChanged(object sender, EventArgs e)
        {
            // Needed because InitializeComponent sets Size before tLoopParams exists; after
            // construction every resize recomputes the layout.
            if (initialized == false)
            {
                return;
            }

            DrawParams_Update();
        }
        #endregion Resize Event Handling

        #region Paint Event Handling
        /// <summary>
        /// Maps the diagram onto a 120 by 60 grid inside the client area. For the designer size 300
        /// by 150, backRect becomes 299 by 149, Inflate(-10, -20) gives mainRect at (10, 20) sized
        /// 279 by 109, and one grid cell is 2.325 by about 1.817 pixels.
        /// </summary>
        private void DrawParams_Update()
        {
            backRect = this.ClientRectangle;
            // Shrinking by one keeps the DrawRectangle border inside the client area, since GDI+
            // draws an outline one pixel wider and taller than the rectangle's size.
            backRect.Width--;
            backRect.Height--;
            Rectangle mainRect = backRect;
            mainRect.Inflate(-10, -20);

            Int32 baseX = mainRect.Left;
            Int32 baseY = mainRect.Top;
            Int32 baseCountX = 120;
            Int32 baseCountY = 60;
            Single baseWidth = (Single)mainRect.Width / (Single)baseCountX;
            Single baseHeight = (Single)mainRect.Height / (Single)baseCountY;

            // The previous font is released before a new one is built, so only one layout font is
            // alive at a time.
            if (font != null)
            {
                font.Dispose();
                font = null;
            }
            // Font height is 1.2 grid cells, about 2.18 pixels in the 300 by 150 example. When
            // mainRect has no positive height the size is not positive, font stays null and the
            // parameter blocks are not drawn.
            Single fontSize = baseHeight + baseHeight / 5;
            if (fontSize > 0)
            {
                font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            }


            // Locations and sizes are given in grid cells. For PlcModeCtrl at (28, 1) sized 23 by
            // 6 in the example, GLocation gives (10 + 65, 20 + 1) = (75, 21) and GSize gives 53 by
            // 10, each product truncated.
            tLoopParams.PlcTorqreSet.Location    = GLocation(baseX, baseY, baseWidth, baseHeight, 0, 0);
            tLoopParams.PlcTorqreSet.Size        = GSize(baseWidth, baseHeight, 24, 8);
            BaseGParam baseGParam = tLoopParams.PlcModeCtrl;
            baseGParam.Location       = GLocation(baseX, baseY, baseWidth, baseHeight, 28, 1);
            baseGParam.Size           = GSize(baseWidth, baseHeight, 23, 6);
            tLoopParams.AnalogInput.Location    = GLocation(baseX, baseY, baseWidth, baseHeight, 0, 14);
            tLoopParams.AnalogInput.Size        = GSize(baseWidth, baseHeight, 32, 20);
            tLoopParams.AnalogTInsMax.Location  = GLocation(baseX, baseY, baseWidth, baseHeight, 32+2, 19);
            tLoopParams.AnalogTInsMax.Size      = GSize(baseWidth, baseHeight, 17, 5);
            tLoopParams.TInsSource.Location     = GLocation(baseX, baseY, baseWidth, baseHeight, 51+4, 14);
            tLoopParams.TInsSource.Size         = GSize(baseWidth, baseHeight, 13, 6);

            tLoopParams.SpeedLimitEn.Location   = GLocation(baseX, baseY, baseWidth, baseHeight, 70, 00);
            tLoopParams.SpeedLimitEn.Size       = GSize(baseWidth, baseHeight, 48, 4);
            tLoopParams.SpeedLimitV.Location    = GLocation(baseX, baseY, baseWidth, baseHeight, 70, 05);
            tLoopParams.SpeedLimitV.Size        = GSize(baseWidth, baseHeight, 48, 25);
            tLoopParams.InnerSpeedLimit.Location = GLocation(baseX, baseY, baseWidth, baseHeight, 70+1, 08); 
            tLoopParams.InnerSpeedLimit.Size     = GSize(baseWidth, baseHeight, 26, 16);
            tLoopParams.AnalogSpeedLimitMax.Location = GLocation(baseX, baseY, baseWidth, baseHeight, 70+1, 25);
            tLoopParams.AnalogSpeedLimitMax.Size     = GSize(baseWidth, baseHeight, 26, 4);

            tLoopParams.CtrlSignal.Location      = GLocation(baseX, baseY, baseWidth, baseHeight, 101+2, 06);
            tLoopParams.CtrlSignal.Size          = GSize(baseWidth, baseHeight, 14, 20);

            tLoopParams.SLoopOutput.Location     = GLocation(baseX, baseY, baseWidth, baseHeight, 6, 58);
            tLoopParams.SLoopOutput.Size         = GSize(baseWidth, baseHeight, 16, 2);
            tLoopParams.TInsLowpassFilter.Location = GLocation(baseX, baseY, baseWidth, baseHeight, 0, 43);
            tLoopParams.TInsLowpassFilter.Size   = GSize(baseWidth, baseHeight, 28, 8);

            tLoopParams.TorqueLimit.Location     = GLocation(baseX, baseY, baseWidth, baseHeight, 32, 43);
            tLoopParams.TorqueLimit.Size         = GSize(baseWidth, baseHeight, 22, 12);

            tLoopParams.CtrlMode.Location       = GLocation(baseX, baseY, baseWidth, baseHeight, 58, 43);
            tLoopParams.CtrlMode.Size           = GSize(baseWidth, baseHeight, 23, 6);

            tLoopParams.Fb1.Location            = GLocation(baseX, baseY, baseWidth, baseHeight, 87, 44);
            tLoopParams.Fb1.Size                = GSize(baseWidth, baseHeight, 4, 4);
            tLoopParams.TLoop.Location          = GLocation(baseX, baseY, baseWidth, baseHeight, 96, 43);
            tLoopParams.TLoop.Size              = GSize(baseWidth, baseHeight, 12, 6);
            tLoopParams.TLoopOutput.Location    = GLocation(baseX, baseY, baseWidth, baseHeight, 112, 45);
            tLoopParams.TLoopOutput.Size        = GSize(baseWidth, baseHeight, 10, 3);
            
            tLoopParams.TorqueFb.Location       = GLocation(baseX, baseY, baseWidth, baseHeight, 83, 58);
            tLoopParams.TorqueFb.Size           = GSize(baseWidth, baseHeight, 12, 2);



            // Each path is a polyline in the same grid units; DrawLines draws every element of its
            // array, so the points set here have to fit the array length declared in
            // TLoopGParamsPath, and any element left unset stays at (0, 0).
            Int32 i = 0;
            i = 0;
            tLoopParamsPath.SLoopOutput_TInsLowpass[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 14, 58);
            tLoopParamsPath.SLoopOutput_TInsLowpass[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 14, 51);
            i = 0;
            tLoopParamsPath.TInsLowpass_TLimit[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 28, 47);
            tLoopParamsPath.TInsLowpass_TLimit[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 32, 47);
            i = 0;
            tLoopParamsPath.TLimit_CtrlMode[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 54, 47);
            tLoopParamsPath.TLimit_CtrlMode[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 56, 47);
            tLoopParamsPath.TLimit_CtrlMode[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 56, 47);
            tLoopParamsPath.TLimit_CtrlMode[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 58, 47);

            i = 0;
            tLoopParamsPath.Ain_AnalogTInsMax[i++]       = GLocation(baseX, baseY, baseWidth, baseHeight, 32, 21);
            tLoopParamsPath.Ain_AnalogTInsMax[i++]       = GLocation(baseX, baseY, baseWidth, baseHeight, 34, 21);
            i = 0;
            tLoopParamsPath.AnalogTInsMax_TInsSource[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 51, 21);
            tLoopParamsPath.AnalogTInsMax_TInsSource[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 53, 21);
            tLoopParamsPath.AnalogTInsMax_TInsSource[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 53, 18);
            tLoopParamsPath.AnalogTInsMax_TInsSource[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 55, 18);

            i = 0;
            tLoopParamsPath.PlcTorqueSet_PLCCtrlMode[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 24, 04);
            tLoopParamsPath.PlcTorqueSet_PLCCtrlMode[i++] = GLocation(baseX, baseY, baseWidth, baseHeight, 28, 04);
            i = 0;
            tLoopParamsPath.PLCCtrlMode_TInsSource[i++]  = GLocation(baseX, baseY, baseWidth, baseHeight, 51, 04);
            tLoopParamsPath.PLCCtrlMode_TInsSource[i++]  = GLocation(baseX, baseY, baseWidth, baseHeight, 53, 04);
            tLoopParamsPath.PLCCtrlMode_TInsSource[i++]  = GLocation(baseX, baseY, baseWidth, baseHeight, 53, 16);
            tLoopParamsPath.PLCCtrlMode_TInsSource[i++]  = GLocation(baseX, baseY, baseWidth, baseHeight, 55, 16);
            
            i = 0;
            tLoopParamsPath.TInsSource_SLimitV[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 68, 17);
            tLoopParamsPath.TInsSource_SLimitV[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 70, 17);
            
            i = 0;
            tLoopParamsPath.Ain_AnalogSLimitMax[i++]     = GLocation(baseX, baseY, baseWidth, baseHeight, 32, 27);
            tLoopParamsPath.Ain_AnalogSLimitMax[i++]     = GLocation(baseX, baseY, baseWidth, baseHeight, 71, 27);

            i = 0;
            // This path leaves the speed-limit area at x 118, runs down to row 33, back left to x
            // 56 and down again, ending at the control-mode block's left edge at (58, 45).
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 118, 17);
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 119, 17);
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 119, 33);
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 56, 33);
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 56, 45);
            tLoopParamsPath.SLimitV_CtrlMode[i++]        = GLocation(baseX, baseY, baseWidth, baseHeight, 58, 45);

            i = 0;
            // The eight SP paths are short horizontal arrows ending at x 103 beside the CtrlSignal
            // block, two rows apart starting at row 11; SP_111 starts at row 27 and jogs up to row
            // 25.
            tLoopParamsPath.SP_000[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 11);
            tLoopParamsPath.SP_000[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 11);

            i = 0;
            tLoopParamsPath.SP_001[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 13);
            tLoopParamsPath.SP_001[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 13);

            i = 0;
            tLoopParamsPath.SP_010[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 15);
            tLoopParamsPath.SP_010[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 15);

            i = 0;
            tLoopParamsPath.SP_011[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 17);
            tLoopParamsPath.SP_011[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 17);

            i = 0;
            tLoopParamsPath.SP_100[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 19);
            tLoopParamsPath.SP_100[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 19);

            i = 0;
            tLoopParamsPath.SP_101[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 21);
            tLoopParamsPath.SP_101[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 21);

            i = 0;
            tLoopParamsPath.SP_110[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 23);
            tLoopParamsPath.SP_110[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 23);
            
            i = 0;
            tLoopParamsPath.SP_111[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 96+1, 27);
            tLoopParamsPath.SP_111[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 100, 27);
            tLoopParamsPath.SP_111[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 100, 25);
            tLoopParamsPath.SP_111[i++]      = GLocation(baseX, baseY, baseWidth, baseHeight, 103, 25);

            i = 0;
            tLoopParamsPath.CtrlMode_Fb1[i++]            = GLocation(baseX, baseY, baseWidth, baseHeight, 81, 46);
            tLoopParamsPath.CtrlMode_Fb1[i++]            = GLocation(baseX, baseY, baseWidth, baseHeight, 87, 46);
            i = 0;
            tLoopParamsPath.Fb1_TLoopGain[i++]           = GLocation(baseX, baseY, baseWidth, baseHeight, 91, 46);
            tLoopParamsPath.Fb1_TLoopGain[i++]           = GLocation(baseX, baseY, baseWidth, baseHeight, 96, 46);
            i = 0;
            tLoopParamsPath.Fb2_tLoopOutput[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 108, 46);
            tLoopParamsPath.Fb2_tLoopOutput[i++]         = GLocation(baseX, baseY, baseWidth, baseHeight, 112, 46);
            i = 0;
            tLoopParamsPath.TFb_Fb1[i++]                 = GLocation(baseX, baseY, baseWidth, baseHeight, 89, 58);
            tLoopParamsPath.TFb_Fb1[i++]                 = GLocation(baseX, baseY, baseWidth, baseHeight, 89, 48);
        }

        /// <summary>
        /// Converts grid cell coordinates to pixels, truncating each product toward zero before
        /// adding the mainRect origin.
        /// </summary>
        private Point GLocation(Int32 xOrg, Int32 yOrg, Single xUnit, Single yUnit, Int32 x, Int32 y)
        {
            return new Point(xOrg + (Int32)(xUnit * x), yOrg + (Int32)(yUnit * y));
        }

        /// <summary>
        /// Same scaling without an origin; because of truncation, adjacent blocks can differ by a
        /// pixel from their exact grid ratio.
        /// </summary>
        private Size GSize(Single xUnit, Single yUnit, Int32 width, Int32 height)
        {
            return new Size((Int32)(xUnit * width), (Int32)(yUnit * height));
        }

        private void TLoopPane_Paint(object sender, PaintEventArgs e)
        {
            // The mode flags are recomputed on each paint from the current values; Fb1 and Fb2 are
            // valid whenever CtrlModeValue is 0 through 6, the union of the four mode checks.
            bool valueP = PIsValid();
            bool valueS = SIsValid();
            bool valueT = TIsValid();
            bool valueMC = MCIsValid();
            tLoopParams.Fb1.Valid = valueP || valueS || valueT || valueMC;
            tLoopParams.Fb2.Valid = valueP || valueS || valueT || valueMC;
            
            // Background first, then blocks, then arrows, so the arrows end up on top of the
            // blocks.
            DrawBackground(e.Graphics);

            DrawParameters(e.Graphics);

            DrawParametersPath(e.Graphics);
        }
        
        private void DrawBackground(Graphics g)
        {
            Pen pen = new Pen(borderColor);

            g.DrawImage(backImage, backRect);

            g.DrawRectangle(pen, backRect);

            pen.Dispose();
        }
        
        private void DrawParameters(Graphics g)
        {
            // Skips all item drawing while the font is null; otherwise each item draws itself with
            // the shared pen, brush, font and a left-aligned, vertically centered format.
            if (font == null)
            {
                return;
            }

            Color fontColor = Color.SteelBlue;

            Pen borderPen = new Pen(borderColor);
            SolidBrush fontBrush = new SolidBrush(fontColor);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            
            BaseGParam[] vParams = tLoopParams.GetItems();
            foreach(BaseGParam vParam in vParams)
            {
                vParam.Draw(g, borderPen, fontBrush, font, sf);
            }

            borderPen.Dispose();
            fontBrush.Dispose();
            sf.Dispose();
        }
        
        /// <summary>
        /// Each arrow group is teal when the mode values make that signal route active and dark
        /// gray otherwise; the pen keeps its color between DrawLines calls, so a group is every
        /// call up to the next color assignment.
        /// </summary>
        private void DrawParametersPath(Graphics g)
        {
            bool valueP = PIsValid();
            bool valueS = SIsValid();
            bool valueT = TIsValid();
            bool valueMC = MCIsValid();
            bool valuePlcSv = PLCMODE_SV_IsValid();
            bool valuePlcSt = PLCMODE_ST_IsValid();
            bool valuePlcPos = PLCMODE_POS_CAM_IsValid();
            bool valuePlcInt = TInsSource_IsPLC();
            bool valueSrvInt = TInsSource_IsServo();
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Color penColor1 = Color.Teal;
            Color penColor2 = Color.DarkGray;
            Pen pen = new Pen(penColor1, 2);
            System.Drawing.Drawing2D.AdjustableArrowCap cap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4, true);
            pen.CustomEndCap = cap;
           
            // Example: CtrlModeValue 4 with TInsSourceValue 1 makes the PLC torque arrows teal;
            // with TInsSourceValue 0 they are gray and the analog arrows set at the next
            // assignment are teal instead.
            pen.Color = (valueT && valuePlcInt) || ((valueMC && valuePlcInt && valuePlcSt)) ? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.PlcTorqueSet_PLCCtrlMode);
            
            // Drawn in the same color as the previous arrow, since the pen is not reassigned in
            // between.
            g.DrawLines(pen, tLoopParamsPath.PLCCtrlMode_TInsSource);
            pen.Color = (valueT && valueSrvInt) ? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.Ain_AnalogTInsMax);
            g.DrawLines(pen, tLoopParamsPath.AnalogTInsMax_TInsSource);

            // Torque route into the speed-limit area: teal in any mode that counts as T, or in
            // mode 6 with PLC source and PLC mode 2, regardless of the source in the torque case.
            pen.Color = (valueT || ((valueMC && valuePlcInt && valuePlcSt))) ? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.TInsSource_SLimitV);
            g.DrawLines(pen, tLoopParamsPath.SLimitV_CtrlMode);
            
            // The speed-limit arrows additionally require SLimitEnValue to be zero on top of the
            // torque-route condition used above.
            Boolean valueSpdLimit = tLoopParams.SLimitEnValue == 0;
            pen.Color = (valueSpdLimit && (valueT || (valueMC && valuePlcInt && valuePlcSt)))  ? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.Ain_AnalogSLimitMax);
            g.DrawLines(pen, tLoopParamsPath.SP_000);
            g.DrawLines(pen, tLoopParamsPath.SP_001);
            g.DrawLines(pen, tLoopParamsPath.SP_010);
            g.DrawLines(pen, tLoopParamsPath.SP_011);
            g.DrawLines(pen, tLoopParamsPath.SP_100);
            g.DrawLines(pen, tLoopParamsPath.SP_101);
            g.DrawLines(pen, tLoopParamsPath.SP_110);
            g.DrawLines(pen, tLoopParamsPath.SP_111);

            // Speed-loop output route: teal for CtrlModeValue 0, 1, 2, 3 or 5, or for mode 6 when
            // PlcModeValue is 0, 1 or 3.
            pen.Color = ((valueP || valueS) || (valueMC && (valuePlcSv || valuePlcPos)))? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.SLoopOutput_TInsLowpass);
            g.DrawLines(pen, tLoopParamsPath.TInsLowpass_TLimit);
            g.DrawLines(pen, tLoopParamsPath.TLimit_CtrlMode);
            
            // Common route through the summing blocks to the output and the feedback arrow, teal
            // whenever CtrlModeValue is 0 through 6, matching the Fb1 and Fb2 valid flags.
            pen.Color = valueP || valueS || valueT || valueMC ? penColor1 : penColor2;
            g.DrawLines(pen, tLoopParamsPath.CtrlMode_Fb1);
            g.DrawLines(pen, tLoopParamsPath.Fb1_TLoopGain);
            g.DrawLines(pen, tLoopParamsPath.Fb2_tLoopOutput);
            g.DrawLines(pen, tLoopParamsPath.TFb_Fb1);

            pen.Dispose();
        }



        /// <summary>
        /// Values 0, 1 and 5. The mode sets overlap: 1 counts as both P and S, 3 as S and T, and 5
        /// as P and T.
        /// </summary>
        private Boolean PIsValid()
        {
            UInt16 ctrlModeValue = tLoopParams.CtrlModeValue;
            return ctrlModeValue == 0 || ctrlModeValue == 1 || 
                ctrlModeValue == 5;
        }
        
        private Boolean SIsValid()
        {
            UInt16 ctrlModeValue = tLoopParams.CtrlModeValue;
            return ctrlModeValue == 1 || ctrlModeValue == 2 ||
                ctrlModeValue == 3;
        }
        
        private Boolean TIsValid()
        {
            UInt16 ctrlModeValue = tLoopParams.CtrlModeValue;
            return ctrlModeValue == 4 || ctrlModeValue == 3 ||
                ctrlModeValue == 5;
        }

        private Boolean MCIsValid()
        {
            UInt16 ctrlModeValue = tLoopParams.CtrlModeValue;
            // Only value 6, which is combined with the PLC mode checks to pick which route is
            // active.
            return (ctrlModeValue == 6);
        }

        private Boolean PLCMODE_SV_IsValid()
        {
            // PLC mode checks read PlcModeValue; values outside 0 to 3 satisfy none of them.
            return tLoopParams.PlcModeValue == 1;
        }

        private Boolean PLCMODE_ST_IsValid()
        {
            return tLoopParams.PlcModeValue == 2;
        }

        private Boolean PLCMODE_POS_CAM_IsValid()
        {
            return tLoopParams.PlcModeValue == 0 || tLoopParams.PlcModeValue == 3;
        }

        private Boolean TInsSource_IsPLC()
        {
            // Checks TInsSourceValue for 1, while TInsSource_IsServo checks for 0; any other value
            // makes both checks false and grays every route that depends on a source.
            return tLoopParams.TInsSourceValue == 1;
        }

        private Boolean TInsSource_IsServo()
        {
            return tLoopParams.TInsSourceValue == 0;
        }

        #endregion Paint Event Handling 

    }
}
