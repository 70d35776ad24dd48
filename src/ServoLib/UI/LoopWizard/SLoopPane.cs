/*
 * Draws a speed-loop block diagram as a custom WinForms control. The diagram has a fixed set of
 * parameter boxes, two summing-junction symbols and arrowed connecting paths, laid out on a 120 by
 * 60 unit grid that is scaled to the client area. The constructor builds the parameter model with
 * device addresses and empty value strings, localizes the box names, then computes pixel geometry,
 * and DrawParams_Update reruns on every resize. Callers push values in through the string-array
 * setters and the three UInt16 mode setters, and each paint colors every path group teal or gray
 * from those mode values. Hovering focuses the editable box under the pointer, pressing selects
 * it, and a left press raises ActiveParamSetting with that parameter as sender.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace ServoLib.UI.LoopWizard
{
    /// <summary>
    /// Keeps two models side by side: sLoopParams holds every box (addresses, display strings,
    /// images, location, size, focus and selection flags), and sLoopParamsPath holds the point
    /// arrays for the connecting lines. Only the geometry in both is recomputed on resize;
    /// addresses, strings and flags persist for the control's lifetime.
    /// </summary>
    public class SLoopPane : UserControl
    {
        /// <summary> Disposable fields should be disposed </summary>
        Font font;
        /// <summary>
        /// Stretched over backRect by DrawBackground on every paint; it is set once in
        /// InitializeStyle.
        /// </summary>
        Image backImage;
        /// <summary>
        /// Used both for the outer pane rectangle and for the border pen handed to every parameter
        /// box in DrawParameters.
        /// </summary>
        Color borderColor;

        /// <summary>
        /// Model of all diagram boxes; GetItems on it drives the background assignment, hit-testing
        /// and drawing, so its order decides which box wins when rectangles overlap.
        /// </summary>
        SLoopGParams sLoopParams;
        /// <summary>
        /// Point arrays for each arrowed path, filled in grid-scaled pixels by DrawParams_Update.
        /// </summary>
        SLoopGParamsPath sLoopParamsPath;

        /// <summary>
        /// Stays false until the constructor has built both models, so a SizeChanged arriving
        /// earlier cannot run the layout against a null sLoopParams or sLoopParamsPath.
        /// </summary>
        bool initialized = false;

        /// <summary>
        /// Box currently under the mouse; UpdateFocusedParam and ClearFocusedParam keep at most one
        /// item flagged Focused at a time.
        /// </summary>
        BaseGParam FocusedParam = null;
        /// <summary>
        /// Box chosen by the last mouse press; UpdateSelectedParam and ClearSelectedParam keep at
        /// most one item flagged Selected.
        /// </summary>
        BaseGParam SelectedParam = null;

        /// <summary>
        /// Client rectangle shrunk by one pixel in each dimension, shared by DrawBackground and as
        /// the base of the layout grid.
        /// </summary>
        Rectangle backRect = new Rectangle();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: InitializeData must create sLoopParams before InitializeText names its
        /// members, and DrawParams_Update needs both models. The flag is set just before the first
        /// layout so later resizes are allowed through.
        /// </summary>
        public SLoopPane()
        {
            InitializeComponent();
            InitializeStyle();
            InitializeData();
            InitializeText();
            initialized = true;
            DrawParams_Update();
        }

        /// <summary>
        /// Frees only the layout font; DrawParams_Update recreates it on each resize, so it may
        /// already be null here.
        /// </summary>
        void ReleaseResource()
        {
            if (font != null) { font.Dispose(); }
        }

        /// <summary>
        /// Raised from SLoopPane_MouseDown with the selected BaseGParam as sender and the original
        /// MouseEventArgs, only for a left press over an editable box.
        /// </summary>
        public event EventHandler ActiveParamSetting;

        /// <summary>
        /// The setters below never repaint on their own, so callers call this after pushing new
        /// values to bring the diagram up to date.
        /// </summary>
        public void RefreshView()
        {
            Invalidate();
        }

        /// <summary>
        /// Read by VInsSource_IsPLC (value 1) and VInsSource_IsServo (value 0) during painting; any
        /// other value leaves both false and grays the source paths.
        /// </summary>
        public void SInsSource_Set(UInt16 val)
        {
            sLoopParams.SInsSourceValue = val;
        }

        /// <summary>
        /// Drives SIsValid (1, 2, 3), PIsValid (0, 1, 5) and MCIsValid (6). These checks overlap,
        /// so value 1 makes both SIsValid and PIsValid true.
        /// </summary>
        public void CtrlMode_Set(UInt16 val)
        {
            sLoopParams.CtrlModeValue = val;
        }

        /// <summary> PLC 정전류 제어 모드 설정 </summary>
        public void PLCCtrlMode_Set(UInt16 val)
        {
            // Read by PLCMODE_SV_IsValid (1), PLCMODE_ST_IsValid (2) and PLCMODE_POS_CAM_IsValid
            // (0 or 3), which only matter to path colors when the control mode makes MCIsValid
            // true.
            sLoopParams.PlcModeValue = val;
        }

        /// <summary>
        /// This and the other string-array setters copy into a box's existing ValuesString through
        /// Param_Set. The expected count is the array length set in InitializeData, six here, one
        /// per address.
        /// </summary>
        public void AnalogInput_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.AnalogInput);
        }

        public void AnalogSpeedInsMax_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.AnalogSInsMax);
        }

        public void InnerSpeedSet_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.InnerSpeedSet);
        }
  
        public void PLCSpeedSet_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.PlcSpeedSet);
        }

        public void PLCModeCtrl_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.PlcModeCtrl);
        }

        public void SpeedInsSource_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SInsSource);
        }

        public void AccDecSpeed_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.AccDec);
        }

        /// <summary>
        /// This overload fills the displayed text of the CtrlMode box, while the UInt16 overload
        /// sets the numeric mode that decides path colors; the two are independent.
        /// </summary>
        public void CtrlMode_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.CtrlMode);
        }

        public void EncoderFBFilter_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.EncoderFBFilterConst);
        }

        public void SpeedInsFFGain_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SInsFFGain);
        }

        public void SpeedInsFFFliter_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SInsFFFilterConst);
        }

        public void SLoopGain_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SLoopGain);
        }

        public void SLoopIntegConst_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SLoopIntegConst);
        }

        public void SLoopDifferConst_Set(string[] valuesString)
        {
            Param_Set(valuesString, sLoopParams.SLoopDifferConst);
        }

        /// <summary>
        /// Copies exactly param.ValuesString.Length entries starting at index 0, so the target
        /// arrays keep their identity and length. Extra input entries are ignored, a shorter input
        /// makes Array.Copy throw ArgumentException, and null input or a null param silently does
        /// nothing.
        /// </summary>
        void Param_Set(string[] valsString, BaseGParam param)
        {
            if (valsString != null && param != null)
            {
                Array.Copy(valsString, 0, param.ValuesString, 0, param.ValuesString.Length);
            }
        }

        /// <summary>
        /// SetStyle gives owner-drawn, double-buffered painting with background erase folded into
        /// WM_PAINT, and ResizeRedraw invalidates the whole control whenever it is resized.
        /// </summary>
        private void InitializeStyle()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            borderColor = Color.SteelBlue;
            backImage = Resource.CustomPaneBackB;
        }

        /// <summary>
        /// Gives each editable box its device addresses and a same-length array of empty strings,
        /// then assigns images and read-only flags. ValuesString length is what Param_Set copies,
        /// so it must stay equal to the number of values a caller passes.
        /// </summary>
        private void InitializeData()
        {
            sLoopParams = new SLoopGParams();

            #region Address & Initial Values. /////////////////////////////////////////////////////

            // *** 왼쪽 ***
            // Analog 입력 
            sLoopParams.AnalogInput.Addresses = new uint[] { 718, 719, 720, 721, 722, 723 }; // Analog 입력 0
            sLoopParams.AnalogInput.ValuesString = new string[] { "", "", "", "", "", ""};
            // Analog 입력 Gain 최대지령치 
            sLoopParams.AnalogSInsMax.Addresses = new uint[] { 433 }; // Analog 입력 Gain 최대지령치 
            sLoopParams.AnalogSInsMax.ValuesString = new string[] { "" };

            // 속도 내부지령
            sLoopParams.InnerSpeedSet.Addresses = new uint[] { 426, 427, 428, 429, 430, 431, 432 }; // 구동지령 데이터0 구동지령 데이터6
            sLoopParams.InnerSpeedSet.ValuesString = new string[] { "", "", "", "", "", "", "" };

            // Fixed display text with no addresses assigned here, and marked read-only further
            // down, so no setter or click changes it.
            sLoopParams.CtrlSignalSP.ValuesString = new String[] { "SP3",
                "SP2", "SP1", "0", "0", "0", "0", "0",
                "1", "0", "1",
                "0", "0", "1", "1",
                "1", "0", "0", "1", "0", "1", "1",
                "1", "0", "1", "1", "1" };

            // 속도 PLC
            sLoopParams.PlcSpeedSet.Addresses = new uint[] { 833, 834 }; // PLC 속도 지령 0 PLC 속도 지령 1
            sLoopParams.PlcSpeedSet.ValuesString = new string[] { "", "" };

            // 제어모드 지령
            sLoopParams.PlcModeCtrl.Addresses = new uint[] { 800 }; // PLC 제어모드 CRT
            sLoopParams.PlcModeCtrl.ValuesString = new string[] { "" };

            // 속도 지령원 선택
            sLoopParams.SInsSource.Addresses = new uint[] { 437 }; // 속도 지령원 선택
            sLoopParams.SInsSource.ValuesString = new string[] { "" };

            // 가감속 설정
            sLoopParams.AccDec.Addresses = new uint[] { 419, 420, 421, 422, 423, 424, 425 }; //출력 사인 설정, 가감 가속시간 0 .. 6
            sLoopParams.AccDec.ValuesString = new string[] { "", "", "", "", "", "", "" };

            // 제어모드
            sLoopParams.CtrlMode.Addresses = new uint[] { 0 };
            sLoopParams.CtrlMode.ValuesString = new string[] { "" };

            // 엔코더 필터
            sLoopParams.EncoderFBFilterConst.Addresses = new uint[] { 225 }; // 미분필터시상수 
            sLoopParams.EncoderFBFilterConst.ValuesString = new string[] { "" };

            // 속도지령 정수배
            sLoopParams.SInsFFGain.Addresses = new uint[] { 238 };
            sLoopParams.SInsFFGain.ValuesString = new string[] { "" };

            // 속도지령 필터
            sLoopParams.SInsFFFilterConst.Addresses = new uint[] { 239 }; // 속도 지령 FF 시상수 
            sLoopParams.SInsFFFilterConst.ValuesString = new string[] { "" };

            // S제어 Gain
            sLoopParams.SLoopGain.Addresses = new uint[] { 214, 217 }; // 속도 게인 0, 속도게인1
            sLoopParams.SLoopGain.ValuesString = new string[] { "", "" };

            // 적분 상수
            sLoopParams.SLoopIntegConst.Addresses = new uint[] { 215, 218 }; // 적분 시간0, 적분시간1
            sLoopParams.SLoopIntegConst.ValuesString = new string[] { "", "" };

            // 미분 상수
            sLoopParams.SLoopDifferConst.Addresses = new uint[] { 216 }; // 속도 미분 시상수 
            sLoopParams.SLoopDifferConst.ValuesString = new string[] { "" };

            // Every item first gets the same pane background; the junction images set next are
            // assigned after this loop.
            BaseGParam[] items = sLoopParams.GetItems();
            foreach (BaseGParam item in items) { item.BackImage = Resource.CustomPaneBackA; }

            // Read-only items are skipped by SearchFocusedParam, so the junctions, the signal
            // table, the outputs and these three constants can never be focused, selected or
            // passed to ActiveParamSetting. They still show whatever their setters copy in.
            sLoopParams.Fb1.ReadOnly = true;
            sLoopParams.Fb1.BackImage = Resource.FBSymbolA;
            sLoopParams.Fb1.BackImageHi = Resource.FBSymbolAHi;
            sLoopParams.Fb1.LftSymbol = Resource.PlusSymbol;
            sLoopParams.Fb1.LftSymbolHi = Resource.PlusSymbolHi;
            sLoopParams.Fb1.BtmSymbol = Resource.MinusSymbol;
            sLoopParams.Fb1.BtmSymbolHi = Resource.MinusSymbolHi;

            sLoopParams.Fb2.ReadOnly = true;
            sLoopParams.Fb2.BackImage = Resource.FBSymbolA;
            sLoopParams.Fb2.BackImageHi = Resource.FBSymbolAHi;
            sLoopParams.Fb2.LftSymbol = Resource.PlusSymbol;
            sLoopParams.Fb2.LftSymbolHi = Resource.PlusSymbolHi;
            sLoopParams.Fb2.TopSymbol = Resource.PlusSymbol;
            sLoopParams.Fb2.TopSymbolHi = Resource.PlusSymbolHi;

            sLoopParams.CtrlSignalSP.ReadOnly = true;
            sLoopParams.PLoopOutput.ReadOnly = true;
            sLoopParams.EncoderFBSpeed.ReadOnly = true;
            sLoopParams.SLoopOutput.ReadOnly = true;
            sLoopParams.SInsFFGain.ReadOnly = true;
            sLoopParams.SInsFFFilterConst.ReadOnly = true;
            sLoopParams.SLoopDifferConst.ReadOnly = true;
            #endregion Address & Initial Values.
            // The path model is created empty here; its points exist only after DrawParams_Update
            // runs at the end of the constructor.
            sLoopParamsPath = new SLoopGParamsPath();
        }

        /// <summary>
        /// Looks up each box caption by key through LanguageManager; it must run after
        /// InitializeData because it writes into members of sLoopParams.
        /// </summary>
        private void InitializeText()
        {
            sLoopParams.AnalogInput.Name = GetCommonString("SLoop_AnalogInput");
            sLoopParams.AnalogSInsMax.Name = GetCommonString("SLoop_AnalogSpeedInsMax");
            sLoopParams.InnerSpeedSet.Name = GetCommonString("SLoop_InnerSpeedSet");
            sLoopParams.CtrlSignalSP.Name = GetCommonString("SLoop_CtrlSignal");
            sLoopParams.PlcSpeedSet.Name = GetCommonString("SLoop_PlcSpeedSet");
            sLoopParams.PlcModeCtrl.Name = GetCommonString("PLoop_PlcModeCtrl");
            sLoopParams.SInsSource.Name = GetCommonString("SLoop_SpeedInsSource");
            sLoopParams.AccDec.Name = GetCommonString("SLoop_AccDecSpeed");
            sLoopParams.PLoopOutput.Name = GetCommonString("SLoop_PLoopOutput");
            sLoopParams.CtrlMode.Name = GetCommonString("SLoop_CtrlMode");
            sLoopParams.EncoderFBFilterConst.Name = GetCommonString("SLoop_EncoderFBFilter");
            sLoopParams.EncoderFBSpeed.Name = GetCommonString("SLoop_EncoderFBSpeed");
            sLoopParams.SInsFFGain.Name = GetCommonString("SLoop_SpeedInsFFGain");
            sLoopParams.SInsFFFilterConst.Name = GetCommonString("Sloop_SpeedInsFFFilter");
            sLoopParams.SLoopGain.Name = GetCommonString("SLoop_SLoopGain");
            sLoopParams.SLoopIntegConst.Name = GetCommonString("SLoop_SLoopIntegTime");
            sLoopParams.SLoopDifferConst.Name = GetCommonString("SLoop_SLoopRateTime");
            sLoopParams.SLoopOutput.Name = GetCommonString("SLoop_SLoopOuput");
        }

        string GetCommonString(string stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Redraws only when focus actually changes. Leaving all editable boxes clears focus once,
        /// and moving onto a new box moves focus to it.
        /// </summary>
        private void SLoopPane_MouseMove(object sender, MouseEventArgs e)
        {
            BaseGParam param = SearchFocusedParam(e.Location);

            if (param == null)
            {
                if (FocusedParam != null)
                {
                    ClearFocusedParam();
                    Invalidate();
                }
            }
            else
            {
                if (FocusedParam != null)
                {
                    // While the pointer stays inside the focused box, focus is kept even if
                    // another box also contains the point, and the repaint is skipped.
                    if (FocusedParam.BorderRect.Contains(e.Location)) { return; }
                }
                UpdateFocusedParam(param);
                Invalidate();
            }
        }

        void ClearFocusedParam()
        {
            if (FocusedParam != null)
            {
                FocusedParam.Focused = false;
                FocusedParam = null;
            }
        }

        /// <summary>
        /// Clearing first removes the flag from the old box, so two boxes never show as focused
        /// together.
        /// </summary>
        void UpdateFocusedParam(BaseGParam focusedParam)
        {
            ClearFocusedParam();
            focusedParam.Focused = true;
            FocusedParam = focusedParam;
        }

        /// <summary>
        /// Linear scan that returns the first editable item whose BorderRect contains the point, or
        /// null when none does or every hit is read-only.
        /// </summary>
        BaseGParam SearchFocusedParam(Point mouseLocation)
        {
            BaseGParam param = null;
            BaseGParam[] items = sLoopParams.GetItems();

            foreach (BaseGParam item in items)
            {
                if (item.ReadOnly == true) { continue; }

                if (item.BorderRect.Contains(mouseLocation))
                {
                    param = item;
                    break;
                }
            }

            return param;
        }

        /// <summary>
        /// Selection follows focus. A press with nothing focused clears the selection, and a press
        /// on a focused box selects it, so the event below only fires while the pointer is over an
        /// editable box.
        /// </summary>
        private void SLoopPane_MouseDown(object sender, MouseEventArgs e)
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
                // Compares rectangles rather than references, so pressing the already selected box
                // neither reselects it nor repaints.
                if (SelectedParam == null ||
                    (SelectedParam != null && SelectedParam.BorderRect != FocusedParam.BorderRect))
                {
                    UpdateSelectedParam(FocusedParam);
                    Invalidate();
                }
            }

            // Right and middle presses still change selection but do not raise the event.
            if (SelectedParam != null && ActiveParamSetting != null && e.Button == MouseButtons.Left)
            {
                ActiveParamSetting(SelectedParam, e);
            }
        }

        void ClearSelectedParam()
        {
            if (SelectedParam != null)
            {
                SelectedParam.Selected = false;
                SelectedParam = null;
            }
        }

        void UpdateSelectedParam(BaseGParam selectedParam)
        {
            ClearSelectedParam();
            selectedParam.Selected = true;
            SelectedParam = selectedParam;
        }

        /// <summary>
        /// ResizeRedraw already schedules the repaint; this handler only recomputes geometry so
        /// that repaint uses the new size.
        /// </summary>
        private void SLoopPane_SizeChanged(object sender, EventArgs e)
        {
            if (!initialized) { return; }

            DrawParams_Update();
        }

        /// <summary>
        /// Maps the client area onto a 120 by 60 unit grid inside a 10 pixel horizontal and 20
        /// pixel vertical margin, then places every box and path point in grid units. For the
        /// default 300 by 150 size, backRect is 299 by 149 and the inner area is 279 by 109 at (10,
        /// 20), giving xUnit 2.325 and yUnit about 1.817.
        /// </summary>
        void DrawParams_Update()
        {
            // Shrinking by one pixel keeps the right and bottom edges of DrawRectangle, which
            // spans Width + 1 pixels, inside the client area.
            backRect = this.ClientRectangle;
            backRect.Width--;
            backRect.Height--;

            Rectangle client = backRect;
            // A control smaller than about 20 by 40 pixels makes the inner width or height
            // negative, which turns the units and font size negative.
            client.Inflate(-10, -20);

            int xOrg = client.Left;
            int yOrg = client.Top;

            int xCount = 120;
            int yCount = 60;

            float xUnit = (float)client.Width / (float)xCount;
            float yUnit = (float)client.Height / (float)yCount;

            // The old font is disposed before a new one is made, so repeated resizes do not leak
            // fonts.
            if (font != null) { font.Dispose(); font = null; }
            // Font height is 1.2 grid rows in pixels; with yUnit about 1.817 that is about 2.18
            // px.
            float fontSize = yUnit + yUnit / 5;
            // With zero or negative size no font is created, and DrawParameters then skips drawing
            // the boxes entirely.
            if (fontSize > 0)
            {
                font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            }

            #region Backimage layout. /////////////////////////////////////////////////////

            #region 속도지령
            BaseGParam AnalogInput = sLoopParams.AnalogInput;

            // Grid cell (2, 2) with the default size gives (10 + 4, 20 + 3) = (14, 23), and the 30
            // by 16 size gives 69 by 29 pixels after truncation.
            AnalogInput.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 2);
            AnalogInput.Size = GSize(xUnit, yUnit, 30, 16);

            BaseGParam AnalogSInsMax = sLoopParams.AnalogSInsMax;

            AnalogSInsMax.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 20);
            AnalogSInsMax.Size = GSize(xUnit, yUnit, 30, 4);

            BaseGParam InnerSpeedSet = sLoopParams.InnerSpeedSet;

            InnerSpeedSet.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 33, 5);
            InnerSpeedSet.Size = GSize(xUnit, yUnit, 21, 16);

            BaseGParam CtrlSignalSP = sLoopParams.CtrlSignalSP;

            CtrlSignalSP.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 3);
            CtrlSignalSP.Size = GSize(xUnit, yUnit, 12, 20);

            BaseGParam PlcSpeedSet = sLoopParams.PlcSpeedSet;

            PlcSpeedSet.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 70, 2);
            PlcSpeedSet.Size = GSize(xUnit, yUnit, 22, 8);

            BaseGParam PlcModeCtrl = sLoopParams.PlcModeCtrl;

            PlcModeCtrl.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 3);
            PlcModeCtrl.Size = GSize(xUnit, yUnit, 18, 6);

            BaseGParam SInsSource = sLoopParams.SInsSource;

            SInsSource.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 96, 15);
            SInsSource.Size = GSize(xUnit, yUnit, 16, 6);

            BaseGParam AccDec = sLoopParams.AccDec;

            AccDec.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 28);
            AccDec.Size = GSize(xUnit, yUnit, 24, 20);

            BaseGParam PLoopOutput = sLoopParams.PLoopOutput;

            PLoopOutput.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 4, 56);
            PLoopOutput.Size = GSize(xUnit, yUnit, 10, 3);

            BaseGParam CtrlMode = sLoopParams.CtrlMode;

            CtrlMode.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 30, 36);
            CtrlMode.Size = GSize(xUnit, yUnit, 22, 6);

            BaseGParam Fb1 = sLoopParams.Fb1;

            Fb1.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 60, 37);
            Fb1.Size = GSize(xUnit, yUnit, 4, 4);

            BaseGParam EncoderFBFilterConst = sLoopParams.EncoderFBFilterConst;

            EncoderFBFilterConst.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 53, 46);
            EncoderFBFilterConst.Size = GSize(xUnit, yUnit, 18, 6);

            BaseGParam EncoderFBSpeed = sLoopParams.EncoderFBSpeed;

            EncoderFBSpeed.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 56);
            EncoderFBSpeed.Size = GSize(xUnit, yUnit, 16, 2);

            BaseGParam SInsFFGain = sLoopParams.SInsFFGain;

            SInsFFGain.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 58, 28);
            SInsFFGain.Size = GSize(xUnit, yUnit, 18, 5);

            BaseGParam DCUT = sLoopParams.SInsFFFilterConst;

            DCUT.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 80, 28);
            DCUT.Size = GSize(xUnit, yUnit, 20, 5);

            BaseGParam SLoopGain = sLoopParams.SLoopGain;

            SLoopGain.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 36);
            SLoopGain.Size = GSize(xUnit, yUnit, 20, 6);

            BaseGParam SLoopIntegConst = sLoopParams.SLoopIntegConst;

            SLoopIntegConst.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 46);
            SLoopIntegConst.Size = GSize(xUnit, yUnit, 20, 8);

            BaseGParam SLoopDifferConst = sLoopParams.SLoopDifferConst;

            SLoopDifferConst.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 54);
            SLoopDifferConst.Size = GSize(xUnit, yUnit, 20, 4);

            BaseGParam Fb2 = sLoopParams.Fb2;
            
            Fb2.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 102, 37);
            Fb2.Size = GSize(xUnit, yUnit, 4, 4);

            BaseGParam SLoopOutput = sLoopParams.SLoopOutput;

            SLoopOutput.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 110, 38);
            SLoopOutput.Size = GSize(xUnit, yUnit, 10, 3);
            
            #endregion 속도지령

            #endregion Backimage layout.

            // Each array is filled in path order, so its first point is where a line starts and
            // its last point gets the arrowhead. A Point array entry left unwritten would stay at
            // (0, 0), and DrawLines would draw to it.
            int index = 0;

            index = 0; sLoopParamsPath.AnalogSInsMax[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 17, 18);
                       sLoopParamsPath.AnalogSInsMax[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 17, 20);

            index = 0; sLoopParamsPath.SP_000[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 8);
                       sLoopParamsPath.SP_000[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 8);

            index = 0; sLoopParamsPath.SP_001[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 10);
                       sLoopParamsPath.SP_001[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 10);

            index = 0; sLoopParamsPath.SP_010[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 12);
                       sLoopParamsPath.SP_010[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 12);

            index = 0; sLoopParamsPath.SP_011[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 14);
                       sLoopParamsPath.SP_011[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 14);

            index = 0; sLoopParamsPath.SP_100[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 16);
                       sLoopParamsPath.SP_100[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 16);

            index = 0; sLoopParamsPath.SP_101[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 18);
                       sLoopParamsPath.SP_101[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 18);

            index = 0; sLoopParamsPath.SP_110[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 20);
                       sLoopParamsPath.SP_110[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 20);

            index = 0; sLoopParamsPath.SP_111[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 32, 22);             
                       sLoopParamsPath.SP_111[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 56, 22);
                
            index = 0; sLoopParamsPath.SP_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 68, 19);
                       sLoopParamsPath.SP_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 96, 19);

            index = 0; sLoopParamsPath.PlcSpeedSet_PLCCtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 92, 6);
                       sLoopParamsPath.PlcSpeedSet_PLCCtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 6);

            // A six-point route with two turns in each direction; the final segment ends at the
            // left edge of SInsSource.
            index = 0; sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 112, 6);
                       sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 114, 6);
                       sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 114, 11);
                       sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 11);
                       sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 17);
                       sLoopParamsPath.PlcCtrlMode_SInsSource[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 96, 17);

            // Routes out past the right of the diagram, back across to grid column 0, then down
            // into the AccDec box.
            index = 0; sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 112, 18);
                       sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 114, 18);
                       sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 114, 26);
                       sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 0, 26);
                       sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 0, 39);
                       sLoopParamsPath.AccDec[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 39);

            index = 0; sLoopParamsPath.AccDec_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 26, 38);
                       sLoopParamsPath.AccDec_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 30, 38);

            index = 0; sLoopParamsPath.PLoop_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 14, 57);
                       sLoopParamsPath.PLoop_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 28, 57);
                       sLoopParamsPath.PLoop_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 28, 40);
                       sLoopParamsPath.PLoop_CtrlMode[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 30, 40);

            index = 0; sLoopParamsPath.CtrlMode_Fb1[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 52, 39);
                       sLoopParamsPath.CtrlMode_Fb1[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 60, 39);

            index = 0; sLoopParamsPath.EncoderFbFilterConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 62, 56);
                       sLoopParamsPath.EncoderFbFilterConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 62, 52);

            index = 0; sLoopParamsPath.EncoderFb_Fb1[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 62, 46);
                       sLoopParamsPath.EncoderFb_Fb1[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 62, 41);

            index = 0; sLoopParamsPath.Fb1_sLoopGain[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 64, 39);
                       sLoopParamsPath.Fb1_sLoopGain[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 39);

            index = 0; sLoopParamsPath.SLoopGain_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 95, 39);
                       sLoopParamsPath.SLoopGain_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 102, 39);

            index = 0; sLoopParamsPath.SLoopOuput[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 106, 39);
                       sLoopParamsPath.SLoopOuput[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 110, 39);

            index = 0; sLoopParamsPath.Fb1_SLoopIntegConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 72, 39);
                       sLoopParamsPath.Fb1_SLoopIntegConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 72, 49);
                       sLoopParamsPath.Fb1_SLoopIntegConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 49);

            index = 0; sLoopParamsPath.SLoopIntegConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 95, 49);
                       sLoopParamsPath.SLoopIntegConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 98, 49);
                       sLoopParamsPath.SLoopIntegConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 98, 39);

            index = 0; sLoopParamsPath.Fb1_SLoopDifferConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 72, 49);
                       sLoopParamsPath.Fb1_SLoopDifferConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 72, 56);
                       sLoopParamsPath.Fb1_SLoopDifferConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 75, 56);

            index = 0; sLoopParamsPath.SLoopDifferConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 95, 56);
                       sLoopParamsPath.SLoopDifferConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 98, 56);
                       sLoopParamsPath.SLoopDifferConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 98, 39);

            index = 0; sLoopParamsPath.SInsFFGain[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 39);
                       sLoopParamsPath.SInsFFGain[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 54, 30);
                       sLoopParamsPath.SInsFFGain[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 58, 30);

            index = 0; sLoopParamsPath.SInsFFGain_SInsFFFilterConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 76, 30);
                       sLoopParamsPath.SInsFFGain_SInsFFFilterConst[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 80, 30);

            index = 0; sLoopParamsPath.SInsFFFilterConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 100, 30);
                       sLoopParamsPath.SInsFFFilterConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 104, 30);
                       sLoopParamsPath.SInsFFFilterConst_Fb2[index++] = GLocation(xOrg, yOrg, xUnit, yUnit, 104, 37);

        }

        /// <summary>
        /// Scales grid coordinates by the unit sizes and truncates each product toward zero, so
        /// positions can land up to one pixel left of or above the exact value.
        /// </summary>
        Point GLocation(int xOrg, int yOrg, float xUnit, float yUnit, int x, int y)
        {
            return new Point(xOrg + (int)(xUnit * x), yOrg + (int)(yUnit * y));
        }

        /// <summary>
        /// Truncation is independent of GLocation, so a box's right edge may differ by a pixel from
        /// the next box's computed left edge.
        /// </summary>
        Size GSize(float xUnit, float yUnit, int width, int height)
        {
            return new Size((int)(xUnit * width), (int)(yUnit * height));
        }

        /// <summary>
        /// The junctions' Valid flags use the same rule as the CtrlMode_Fb1 path group in
        /// DrawParametersPath. Drawing order puts the background first, boxes over it, and paths on
        /// top.
        /// </summary>
        private void SLoopPane_Paint(object sender, PaintEventArgs e)
        {
            bool sValid = SIsValid();
            bool pValid = PIsValid();
            bool mcValid = MCIsValid();
            bool plcModeStValid = PLCMODE_ST_IsValid();

            sLoopParams.Fb1.Valid = pValid | sValid | (mcValid && !plcModeStValid);
            sLoopParams.Fb2.Valid = pValid | sValid | (mcValid && !plcModeStValid);

            DrawBackground(e.Graphics);
            DrawParameters(e.Graphics);
            DrawParametersPath(e.Graphics);
        }


        /// <summary>
        /// Allocates and disposes a pen on every paint rather than keeping one in a field.
        /// </summary>
        void DrawBackground(Graphics g)
        {
            Pen pen = new Pen(borderColor);

            g.DrawImage(backImage, backRect);
            g.DrawRectangle(pen, backRect);

            pen.Dispose();
        }

        /// <summary>
        /// One pen, brush and StringFormat are shared across all item Draw calls and disposed
        /// afterward, so items must not keep references to them.
        /// </summary>
        void DrawParameters(Graphics g)
        {
            if (font == null) { return; }

            Color backColor = Color.SteelBlue;
            Pen borderPen = new Pen(borderColor);
            SolidBrush foreBrush = new SolidBrush(backColor);

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            BaseGParam[] items = sLoopParams.GetItems();
            foreach (BaseGParam item in items)
            {
                item.Draw(g, borderPen, foreBrush, font, stringFormat);
            }

            borderPen.Dispose();
            foreBrush.Dispose();
            stringFormat.Dispose();
        }

        /// <summary>
        /// Chooses teal or dark gray for each path group from the control-mode, PLC-mode and source
        /// values. For example, CtrlModeValue 6, PlcModeValue 1 and SInsSourceValue 1 make the PLC
        /// speed, AccDec and feedback groups teal, and the servo-source and position-loop groups
        /// gray.
        /// </summary>
        void DrawParametersPath(Graphics g)
        {
            bool ctrlModePValid = PIsValid();
            bool ctrlModeSValid = SIsValid();
            bool ctrlModeMCValid = MCIsValid();
            bool plcModeSVValid = PLCMODE_SV_IsValid();
            bool plcModeStValid = PLCMODE_ST_IsValid();
            bool plcModePosCamValid = PLCMODE_POS_CAM_IsValid();
            bool vInsSourceIsPLC = VInsSource_IsPLC();
            bool vInsSourceIsServo = VInsSource_IsServo();

            g.SmoothingMode = SmoothingMode.HighQuality;

            Color pathActiveColor = Color.Teal;
            Color pathDectiveColor = Color.DarkGray;
            Pen pen = new Pen(pathActiveColor, 2);
            // The arrow cap is filled and attached as the end cap, so each polyline gets one
            // arrowhead at its last point.
            AdjustableArrowCap cap = new AdjustableArrowCap(4f, 4f, true);
            pen.CustomEndCap = cap;
            // Internal and analog speed paths are active only in a speed mode (1 to 3) with the
            // servo source (0).
            pen.Color = ctrlModeSValid & vInsSourceIsServo ? pathActiveColor : pathDectiveColor;
            g.DrawLines(pen, sLoopParamsPath.AnalogSInsMax);
            g.DrawLines(pen, sLoopParamsPath.SP_000);
            g.DrawLines(pen, sLoopParamsPath.SP_001);
            g.DrawLines(pen, sLoopParamsPath.SP_010);
            g.DrawLines(pen, sLoopParamsPath.SP_011);
            g.DrawLines(pen, sLoopParamsPath.SP_100);
            g.DrawLines(pen, sLoopParamsPath.SP_101);
            g.DrawLines(pen, sLoopParamsPath.SP_110);
            g.DrawLines(pen, sLoopParamsPath.SP_111);
            g.DrawLines(pen, sLoopParamsPath.SP_SInsSource);

            // The PLC speed path is active in a speed mode with PLC source, or in mode 6 with PLC
            // source and PLC mode 1.
            pen.Color = (ctrlModeSValid & vInsSourceIsPLC) || (ctrlModeMCValid & vInsSourceIsPLC & plcModeSVValid) ? pathActiveColor : pathDectiveColor;
            g.DrawLines(pen, sLoopParamsPath.PlcSpeedSet_PLCCtrlMode);
            g.DrawLines(pen, sLoopParamsPath.PlcCtrlMode_SInsSource);
            
            // AccDec paths need only a speed mode, or the same mode 6 combination as the PLC speed
            // path.
            pen.Color = ctrlModeSValid || (ctrlModeMCValid & vInsSourceIsPLC & plcModeSVValid) ? pathActiveColor : pathDectiveColor;
            g.DrawLines(pen, sLoopParamsPath.AccDec);
            g.DrawLines(pen, sLoopParamsPath.AccDec_CtrlMode);

            // The position-loop output path is active for control modes 0, 1 or 5, or for mode 6
            // with PLC mode 0 or 3.
            pen.Color = ctrlModePValid || (ctrlModeMCValid & plcModePosCamValid) ? pathActiveColor : pathDectiveColor;
            g.DrawLines(pen, sLoopParamsPath.PLoop_CtrlMode);

            // The main loop and feedback paths are active for any control mode from 0 to 3 or 5,
            // or for mode 6 unless PLC mode is 2.
            pen.Color = (ctrlModePValid | ctrlModeSValid) || (ctrlModeMCValid && plcModeStValid == false) ? pathActiveColor : pathDectiveColor;
            g.DrawLines(pen, sLoopParamsPath.CtrlMode_Fb1);
            g.DrawLines(pen, sLoopParamsPath.EncoderFbFilterConst);
            g.DrawLines(pen, sLoopParamsPath.EncoderFb_Fb1);
            g.DrawLines(pen, sLoopParamsPath.Fb1_sLoopGain);
            g.DrawLines(pen, sLoopParamsPath.SLoopGain_Fb2);
            g.DrawLines(pen, sLoopParamsPath.SLoopOuput);
            g.DrawLines(pen, sLoopParamsPath.Fb1_SLoopIntegConst);
            g.DrawLines(pen, sLoopParamsPath.SLoopIntegConst_Fb2);
            g.DrawLines(pen, sLoopParamsPath.SInsFFGain);
            g.DrawLines(pen, sLoopParamsPath.SInsFFGain_SInsFFFilterConst);
            g.DrawLines(pen, sLoopParamsPath.SInsFFFilterConst_Fb2);

            pen.Dispose();
        }

        /// <summary>
        /// Modes 1, 2 and 3 count as speed modes; mode 1 also passes PIsValid.
        /// </summary>
        bool SIsValid()
        {
            switch (sLoopParams.CtrlModeValue)
            {
                case 1:
                case 2:
                case 3: return true;
            }
            return false;
        }

        bool PIsValid()
        {
            switch (sLoopParams.CtrlModeValue)
            {
                case 0:
                case 1:
                case 5: return true;
            }
            return false;
        }

        bool MCIsValid()
        {
            return sLoopParams.CtrlModeValue == 6;
        }

        bool PLCMODE_SV_IsValid()
        {
            return sLoopParams.PlcModeValue == 1;
        }

        bool PLCMODE_ST_IsValid()
        {
            return sLoopParams.PlcModeValue == 2;
        }

        /// <summary>
        /// Both 0 and 3 satisfy this check, so it is not exclusive with any other PLC mode value.
        /// </summary>
        bool PLCMODE_POS_CAM_IsValid()
        {
            return (sLoopParams.PlcModeValue == 0 || sLoopParams.PlcModeValue == 3);
        }

        bool VInsSource_IsPLC()
        {
            return sLoopParams.SInsSourceValue == 1;
        }

        bool VInsSource_IsServo()
        {
            return sLoopParams.SInsSourceValue == 0;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The font is released on both disposal paths, before the designer components and the
            // base control are disposed.
            ReleaseResource();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SLoopPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SLoopPane";
            this.Size = new System.Drawing.Size(300, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SLoopPane_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SLoopPane_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SLoopPane_MouseDown);
            this.SizeChanged += new System.EventHandler(this.SLoopPane_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
