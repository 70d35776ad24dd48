/*
 * Draws an interactive diagram of the position-loop parameters on a user control, laid out on a
 * 120-by-60 grid that is scaled to the client area. The constructor builds the parameter items
 * with their addresses, images and localized names, then computes every box and every connecting
 * polyline; each resize recomputes them. Callers push text values through the string-array setters
 * and mode numbers through the UInt16 setters, and the mode numbers decide which paths and
 * feedback symbols are drawn as active. Moving the mouse focuses the editable box under the
 * cursor, a click selects it, and a left click raises ActiveParamSetting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ServoLib.Language;

namespace ServoLib.UI.LoopWizard
{
    public class PLoopPane : UserControl
    {
        /// <summary>
        /// 사용되는 Font는 생성자에서 생성되고, 반환은 소멸자에서 한다.
        /// </summary>
        private Font font;
        /// <summary>
        /// Pane 왼쪽 윗 부분의 먼저 Paint 될 Image;
        /// </summary>
        private Image backImage;
        /// <summary>
        /// 경로 그리는 에유도 하고, border를 그릴 때도 사용.
        /// </summary>
        private Color borderColor;
        /// <summary>
        /// pLoopParam 초기화가 끝났는지.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Focus 된 Gparam
        /// </summary>
        private BaseGParam FocusedParam = null;

        /// <summary>
        /// 현재 Pane에서 선택되어진 파라메터
        /// </summary>
        private BaseGParam SelectedParam = null;

        /// <summary>
        /// Pane 의 border을 포함한 Rect;
        /// </summary>
        private Rectangle backRect = new Rectangle();

        /// <summary>
        /// Holds every diagram item; the order returned by GetItems is used both for drawing and
        /// for hit testing.
        /// </summary>
        private PLoopGParams pLoopParams;
        /// <summary>
        /// Point arrays for the connecting lines, in client coordinates; DrawParams_Update fills
        /// them and DrawParametersPath draws each one as a polyline.
        /// </summary>
        private PLoopGParamsPath pLoopParamsPath;

        /// <summary>
        /// Designer container, disposed only when Dispose is called with disposing set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: InitializeData creates the items that InitializeText names and
        /// DrawParams_Update positions.
        /// </summary>
        public PLoopPane()
        {
            InitializeComponent();
            InitializeStyle();
            InitializeData();
            InitializeText();
            // InitializeComponent sets Size, which raises SizeChanged while pLoopParams is still
            // null; this flag makes that early handler return instead of touching the missing
            // items.
            initialized = true;
            // The first layout is done here explicitly because the SizeChanged raised during
            // construction was skipped.
            DrawParams_Update();
        }

        /// <summary>
        /// Disposes the layout font; called from Dispose on both the disposing and finalizing
        /// paths.
        /// </summary>
        private void ReleaseResource()
        {
            if (font != null)
            {
                font.Dispose();
            }
        }

        #region Public Method
        /// <summary>
        /// 파라메터가 선택되어지면 기존의 파라메터 수정 대화상자가 발생하는 이벤트
        /// </summary>
        public event EventHandler ActiveParamSetting;
        /// <summary>
        /// Control을 다시 그려라
        /// </summary>
        public void RefreshView()
        {
            // The setters below never repaint by themselves, so callers use this after changing
            // values.
            this.Invalidate();
        }

        /// <summary>
        /// Stores the raw mode number used at the next paint: 0 draws the LsPulsePort path as
        /// active, 1 the HsPulsePort path, and any other value neither.
        /// </summary>
        public void InsPulseIPort_Set(UInt16 val)
        {
            this.pLoopParams.InsPulsePortValue = val;
        }

        /// <summary>
        /// At paint time 0 activates the ECam path and 1 the MotorPulseCntPerRotate path; both stay
        /// active only while PIsValid holds.
        /// </summary>
        public void MotorPulseType_Set(UInt16 val)
        {
            this.pLoopParams.MotorPulseTypeValue = val;
        }

        /// <summary>
        /// Read by PIsValid and MCIsValid, so this one value switches between the pulse-input group
        /// of paths and the PLC group.
        /// </summary>
        public void CtrlMode_Set(UInt16 val)
        {
            this.pLoopParams.CtrlModeValue = val;
        }
        
        /// <summary>
        /// Read by PLCMODE_POS_CAM_IsValid, which matters only while CtrlModeValue makes MCIsValid
        /// true.
        /// </summary>
        public void PLCCtrlMode_Set(UInt16 val)
        {
            this.pLoopParams.PlcModeValue = val;
        }
        /// <summary>
        /// 현재 설정에 외부 펄스 입력 포트 방향을 설정한다.
        /// </summary>
        public void InsPulseIPort_Set(string[] valuesString)
        {
            // Like the other string setters, this copies into the array allocated in
            // InitializeData, which has one slot here, so at least one string is needed.
            this.Param_Set(valuesString, pLoopParams.InsPulsePort);
        }

        /// <summary>
        /// 현재 설정에 외부 펄스 입력 형태를 설정한다.
        /// </summary>
        public void InsPulseIType_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.InsPulseType);
        }

        /// <summary>
        /// 현재 설정에 회전 방향을 설정한다.
        /// </summary>
        public void RotateDirecton_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.RotateDirection);
        }

        /// <summary>
        /// 현재 설정에 발생 펄스 형태를 설정한다.
        /// </summary>
        public void MotorPulseType_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.MotorPulseType);
        }

        /// <summary>
        /// 현재 설정에 "발생 펄스 형태"가 ECam 일때 사용될 전자기어비를 설정한다.
        /// </summary>
        public void ECam_Set(string[] valuesString)
        {
            // ECam has five slots, matching its five addresses, so the array passed in needs at
            // least five strings.
            this.Param_Set(valuesString, pLoopParams.ECam);
        }

        /// <summary>
        /// 현재 설정에 "발생 펄스 형태"가 1,2펄스 일때 사용될 펄스 비율을 설정한다.
        /// </summary>
        public void MotorPulseCntPerRotate_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.MotorPulseCntPerRotate);
        }

        /// <summary>
        /// 현재 설정에 정위치 필터를 설정한다.
        /// </summary>
        public void PosInsFilter_Set(string[] valuesString)
        {
            // PosInsFilter has two slots, so two strings are copied.
            this.Param_Set(valuesString, pLoopParams.PosInsFilter);
        }

        /// <summary>
        /// 현재 설정에 PLC 모드 제어를 설정한다.
        /// </summary>
        public void PLCModeCtrl_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.PlcModeCtrl);
        }

        /// <summary>
        /// 현재 설정에 "제어모드"를 설정한다.
        /// </summary>
        public void CtrlMode_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.CtrlMode);
        }

        /// <summary>
        /// 현재 설정에 "정위치 속도 전향 GAIN"을 설정한다.
        /// </summary>
        public void PosInsFFGain_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.PosInsFFGain);
        }

        /// <summary>
        /// 현재 설정에 "정위치 속도 전향 필터"을 설정한다.
        /// </summary>
        public void PosInsFFFilter_Set(string[] valuesString)
        {
            this.Param_Set(valuesString, pLoopParams.PosInsFFFilter);
        }

        /// <summary>
        /// 현재 설정에 "위치 제어 가인"을 설정한다.
        /// </summary>
        public void PLoopGain_Set(string[] valsString)
        {
            // PLoopGain has two slots, so two strings are copied.
            this.Param_Set(valsString, pLoopParams.PLoopGain);
        }

        /// <summary>
        /// Copies exactly param.ValuesString.Length entries from index 0: extra strings are
        /// ignored, a shorter array makes Array.Copy throw, and a null array or parameter is
        /// ignored without notice. Nothing is repainted here.
        /// </summary>
        private void Param_Set(string[] valsString, BaseGParam param)
        {
            if (valsString != null && param != null)
            {
                Array.Copy(valsString, 0, param.ValuesString, 0, param.ValuesString.Length);
            }
        }

        #endregion


        #region Initialize
        private void InitializeStyle()
        {
            // UserPaint with AllPaintingInWmPaint leaves all drawing, background included, to the
            // Paint handler; OptimizedDoubleBuffer avoids flicker and ResizeRedraw repaints the
            // whole pane on every resize.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            borderColor = Color.SteelBlue;
            // Drawn stretched over backRect in DrawBackground.
            backImage = Resource.CustomPaneBackB;
        }
        private void InitializeData()
        {
            // Each value item gets an address array and a string array of the same length;
            // Param_Set copies into that string array, so these lengths fix how many strings each
            // setter needs.
            pLoopParams = new PLoopGParams();
            this.pLoopParams.InsPulsePort.Addresses = new uint[1] { 410 };
            this.pLoopParams.InsPulsePort.ValuesString = new string[1] { "" };
            this.pLoopParams.InsPulseType.Addresses = new uint[1] { 411 };
            this.pLoopParams.InsPulseType.ValuesString = new string[1] { "" };
            this.pLoopParams.RotateDirection.Addresses = new uint[1] { 412 };
            this.pLoopParams.RotateDirection.ValuesString = new string[1] { "" };

            // Five addresses, and five matching empty strings on the next line.
            this.pLoopParams.ECam.Addresses = new uint[5] { 407, 408, 409, 415, 416 };
            this.pLoopParams.ECam.ValuesString = new string[5] { "", "", "", "", "" };
            this.pLoopParams.MotorPulseCntPerRotate.Addresses = new uint[1] { 414 };
            this.pLoopParams.MotorPulseCntPerRotate.ValuesString = new string[1] { "" };
            this.pLoopParams.MotorPulseType.Addresses = new uint[1] { 413 };
            this.pLoopParams.MotorPulseType.ValuesString = new string[1] { "" };

            this.pLoopParams.PosInsFilter.Addresses = new uint[2] { 206, 207 };
            this.pLoopParams.PosInsFilter.ValuesString = new string[2] { "", "" };
            this.pLoopParams.PlcModeCtrl.Addresses = new uint[1] { 800 };
            this.pLoopParams.PlcModeCtrl.ValuesString = new string[1] { "" };
            this.pLoopParams.CtrlMode.Addresses = new uint[1] { 0 };
            this.pLoopParams.CtrlMode.ValuesString = new string[1] { "" };

            this.pLoopParams.PLoopGain.Addresses = new uint[2] { 202, 203 };
            this.pLoopParams.PLoopGain.ValuesString = new string[2] { "", "" };
            this.pLoopParams.PosInsFFGain.Addresses = new uint[1] { 204 };
            this.pLoopParams.PosInsFFGain.ValuesString = new string[1] { "" };
            this.pLoopParams.PosInsFFFilter.Addresses = new uint[1] { 205 };
            this.pLoopParams.PosInsFFFilter.ValuesString = new string[1] { "" };

            // Gives every item the same back image before the feedback symbols get their own
            // images below.
            BaseGParam[] gParam = this.pLoopParams.GetItems();
            foreach (BaseGParam p in gParam)
            {
                p.BackImage = Resource.CustomPaneBackA;
            }

            // These assignments come after the loop, so they take precedence over any back image
            // the loop set on the feedback symbols.
            this.pLoopParams.FeedSymbol1.ReadOnly = true;
            this.pLoopParams.FeedSymbol1.BackImage = Resource.FBSymbolA;
            this.pLoopParams.FeedSymbol1.BackImageHi = Resource.FBSymbolAHi;
            this.pLoopParams.FeedSymbol1.LftSymbol = Resource.PlusSymbol;
            this.pLoopParams.FeedSymbol1.LftSymbolHi = Resource.PlusSymbolHi;
            this.pLoopParams.FeedSymbol1.BtmSymbol = Resource.MinusSymbol;
            this.pLoopParams.FeedSymbol1.BtmSymbolHi = Resource.MinusSymbolHi;

            this.pLoopParams.FeedSymbol2.ReadOnly = true;
            this.pLoopParams.FeedSymbol2.BackImage = Resource.FBSymbolA;
            this.pLoopParams.FeedSymbol2.BackImageHi = Resource.FBSymbolAHi;
            this.pLoopParams.FeedSymbol2.LftSymbol = Resource.PlusSymbol;
            this.pLoopParams.FeedSymbol2.LftSymbolHi = Resource.PlusSymbolHi;
            this.pLoopParams.FeedSymbol2.TopSymbol = Resource.PlusSymbol;
            this.pLoopParams.FeedSymbol2.TopSymbolHi = Resource.PlusSymbolHi;

            // Read-only items are display only: SearchFocusedParam skips them, so the mouse can
            // never focus or select them.
            this.pLoopParams.MotorPulseTypeV.ReadOnly = true;
            this.pLoopParams.PlcPosFunc.ReadOnly = true;
            this.pLoopParams.LsIPort.ReadOnly = true;
            this.pLoopParams.HsIPort.ReadOnly = true;
            this.pLoopParams.EncoderFeedback.ReadOnly = true;
            this.pLoopParams.PLoopOutput.ReadOnly = true;

            // Only allocated here; its point arrays are filled in DrawParams_Update.
            pLoopParamsPath = new PLoopGParamsPath();
        }

        private void InitializeText()
        {
            // Each name is looked up by key through LanguageManager and written into an item that
            // InitializeData already created.
            this.pLoopParams.LsIPort.Name = this.GetCommonString("PLoop_LsPulsePort");
            this.pLoopParams.HsIPort.Name = this.GetCommonString("PLoop_HsPulsePort");
            this.pLoopParams.InsPulsePort.Name = this.GetCommonString("PLoop_InsPulseInputPort");
            this.pLoopParams.InsPulseType.Name = this.GetCommonString("PLoop_InsPulseInputType");
            this.pLoopParams.RotateDirection.Name = this.GetCommonString("PLoop_RotateDirection");
            this.pLoopParams.PlcPosFunc.Name = this.GetCommonString("PLoop_McFunc");
            this.pLoopParams.MotorPulseType.Name = this.GetCommonString("PLoop_MotorPulseType");
            this.pLoopParams.ECam.Name = this.GetCommonString("PLoop_Ecam");
            this.pLoopParams.MotorPulseCntPerRotate.Name = this.GetCommonString("PLoop_MotorPulseCntPerRotate");
            this.pLoopParams.PlcModeCtrl.Name = this.GetCommonString("PLoop_PlcModeCtrl");
            this.pLoopParams.PosInsFilter.Name = this.GetCommonString("PLoop_PosInsFilter");
            this.pLoopParams.CtrlMode.Name = this.GetCommonString("PLoop_CtrlMode");
            this.pLoopParams.EncoderFeedback.Name = this.GetCommonString("PLoop_EncoderFBPos");
            this.pLoopParams.PosInsFFGain.Name = this.GetCommonString("PLoop_PosInsFFGain");
            this.pLoopParams.PLoopGain.Name = this.GetCommonString("PLoop_PosLoopGain");
            this.pLoopParams.PosInsFFFilter.Name = this.GetCommonString("PLoop_PosInsFFFilter");
            this.pLoopParams.PLoopOutput.Name = this.GetCommonString("PLoop_PosLoopOutput");
        }

        /// <summary>
        /// Thin wrapper so every lookup in this pane goes through LanguageManager's common string
        /// table.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Keeps at most one focused item and repaints only when the focus actually changes.
        /// </summary>
        private void PLoopPane_MouseMove(object sender, MouseEventArgs e)
        {
            // Null when the cursor is over empty space or over a read-only item.
            BaseGParam param = this.SearchFocusedParam(e.Location);
            if (param == null)
            {
                // 이전의 focuseparam 을 reset.
                if (this.FocusedParam != null)
                {
                    // Repaints only if something was focused, so moving across empty space does
                    // not repaint on every event.
                    this.ClearFocusedParam();
                    this.Invalidate();
                }
            }
            else
            {
                if (this.FocusedParam != null)
                {
                    // While the cursor stays inside the box already focused, focus is kept and
                    // nothing is repainted, even if another editable box overlaps that spot.
                    if (this.FocusedParam.BorderRect.Contains(e.Location))
                    {
                        return;
                    }
                }
                // 현재의 FocuseParam을 설정하고 Invalidate
                this.UpdateFocusedParam(param);
                this.Invalidate();

            }
        }

        /// <summary>
        /// Clears the item's Focused flag together with the field, so the item and the pane never
        /// disagree.
        /// </summary>
        private void ClearFocusedParam()
        {
            if (this.FocusedParam != null)
            {
                this.FocusedParam.Focused = false;
                this.FocusedParam = null;
            }
        }

        /// <summary>
        /// Clearing first leaves at most one item marked Focused by this pane.
        /// </summary>
        private void UpdateFocusedParam(BaseGParam focusedParam)
        {
            this.ClearFocusedParam();

            focusedParam.Focused = true;
            this.FocusedParam = focusedParam;
        }

        /// <summary>
        /// Returns the first editable item, in GetItems order, whose BorderRect contains the point;
        /// read-only items never match.
        /// </summary>
        private BaseGParam SearchFocusedParam(Point mouseLocation)
        {
            BaseGParam gparam = null;

            BaseGParam[] gparamList = this.pLoopParams.GetItems();
            foreach (BaseGParam p in gparamList)
            {
                if (!p.ReadOnly && p.BorderRect.Contains(mouseLocation))
                {
                    gparam = p;
                    break;
                }
            }

            return gparam;
        }

        /// <summary>
        /// Selection follows focus, so a click can only select an item that MouseMove has already
        /// focused; a click on empty space clears the selection.
        /// </summary>
        private void PLoopPane_MouseDown(object sender, MouseEventArgs e)
        {
            // Selected처리.
            if (this.FocusedParam == null)
            {
                // 만약 선택되었던 것이 있으면                    
                if (this.SelectedParam != null)
                {
                    this.ClearSelectedParam();
                    this.Invalidate();
                }
            }
            else
            {
                // Items are compared by BorderRect rather than by reference; clicking the box
                // already selected neither reselects nor repaints, but the event below still
                // fires.
                if (this.SelectedParam == null
                        || (this.SelectedParam != null && this.SelectedParam.BorderRect != this.FocusedParam.BorderRect))
                {
                    this.UpdateSelectedParam(this.FocusedParam);
                    this.Invalidate();
                }
            }

            // 이벤트 발생.
            if (this.SelectedParam != null && this.ActiveParamSetting != null)
            {
                // Only the left button raises the event; a right click still changes the selection
                // above.
                if (e.Button == MouseButtons.Left)
                {
                    // The selected parameter is passed as sender, not the pane, so handlers read
                    // the item from sender.
                    this.ActiveParamSetting(this.SelectedParam, e);
                }
            }
        }

        /// <summary>
        /// Clears the Selected flag and the field together.
        /// </summary>
        private void ClearSelectedParam()
        {
            if (this.SelectedParam != null)
            {
                this.SelectedParam.Selected = false;
                this.SelectedParam = null;
            }
        }

        /// <summary>
        /// Clearing first leaves at most one item marked Selected by this pane.
        /// </summary>
        private void UpdateSelectedParam(BaseGParam selectedParam)
        {
            this.ClearSelectedParam();

            selectedParam.Selected = true;
            this.SelectedParam = selectedParam;
        }

        /// <summary>
        /// Relayout on resize; the repaint itself comes from ResizeRedraw.
        /// </summary>
        private void PLoopPane_SizeChanged(object sender, EventArgs e)
        {
            if (!initialized)
            {
                return;
            }
            this.DrawParams_Update();
        }

        /// <summary>
        /// Draw할 Param 들의 위치, 크기 set
        /// </summary>
        private void DrawParams_Update()
        {
            // boder을 포함한 Back 크기
            backRect = this.ClientRectangle;
            // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels, so shrinking
            // by one keeps the border inside the client area.
            backRect.Width -= 1;
            backRect.Height -= 1;

            // 기준 좌표.
            Rectangle rect = backRect;
            // Leaves a margin of 10 pixels left and right and 20 top and bottom for the diagram.
            rect.Inflate(-10, -20);
            int xOrg = rect.Left;
            int yOrg = rect.Top;

            // 그림의 전체틀은 가로 x, 세로 y의 크기를 갖는다고 한다.
            int x = 120;
            int y = 60;
            // 가로 비율 및 세로 비율; 
            float xUnit = ((float)rect.Width) / ((float)x);
            // Pixels per grid unit. For a 300x150 client area, backRect is 299x149, rect starts at
            // (10,20) and is 279x109, so xUnit = 279/120 = 2.325 and yUnit = 109/60, about 1.817.
            float yUnit = ((float)rect.Height) / ((float)y);
            #region 폰트 크기 계산
            // The previous font is disposed before it is replaced, because this method runs on
            // every resize.
            if (font != null)
            {
                font.Dispose();
            }
            float fontSize = 12;
            // The size is a fixed 12 pixels, so text does not scale with the pane even though the
            // boxes do.
            font = new Font("Arial", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            #endregion

            #region Word and Value GParam Set
            // Positions and sizes are in grid units: column 0 to 120, row 0 to 60, measured from
            // the inner rect's top left.
            this.pLoopParams.PlcPosFunc.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 0, 5);
            this.pLoopParams.PlcPosFunc.Size = GSize(xUnit, yUnit, 14, 3);
            this.pLoopParams.PlcModeCtrl.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 18, 3);
            this.pLoopParams.PlcModeCtrl.Size = GSize(xUnit, yUnit, 24, 6);
            this.pLoopParams.LsIPort.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 0, 51);
            this.pLoopParams.LsIPort.Size = GSize(xUnit, yUnit, 12, 3);
            this.pLoopParams.HsIPort.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 0, 55);
            // Reuses the size computed just above, so it must follow the LsIPort assignment.
            this.pLoopParams.HsIPort.Size = this.pLoopParams.LsIPort.Size;
            this.pLoopParams.InsPulsePort.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 18, 51);
            this.pLoopParams.InsPulsePort.Size = GSize(xUnit, yUnit, 24, 6);
            this.pLoopParams.InsPulseType.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 52, 51);
            this.pLoopParams.InsPulseType.Size = GSize(xUnit, yUnit, 24, 6);
            this.pLoopParams.RotateDirection.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 86, 51);
            this.pLoopParams.RotateDirection.Size = GSize(xUnit, yUnit, 24, 6);
            // This box spans columns 5 to 61 and rows 27 to 47 and encloses ECam,
            // MotorPulseCntPerRotate and MotorPulseType; because it is read-only, hit testing
            // still reaches the boxes inside it.
            this.pLoopParams.MotorPulseTypeV.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 5, 27);
            this.pLoopParams.MotorPulseTypeV.Size = GSize(xUnit, yUnit, 56, 20);
            this.pLoopParams.ECam.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 6, 28);
            this.pLoopParams.ECam.Size = GSize(xUnit, yUnit, 30, 13);
            this.pLoopParams.MotorPulseCntPerRotate.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 6, 42);
            this.pLoopParams.MotorPulseCntPerRotate.Size = GSize(xUnit, yUnit, 30, 4);
            this.pLoopParams.MotorPulseType.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 40, 34);
            this.pLoopParams.MotorPulseType.Size = GSize(xUnit, yUnit, 20, 6);
            this.pLoopParams.PosInsFilter.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 6, 14);
            this.pLoopParams.PosInsFilter.Size = GSize(xUnit, yUnit, 26, 9);
            this.pLoopParams.CtrlMode.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 46, 15);
            this.pLoopParams.CtrlMode.Size = GSize(xUnit, yUnit, 24, 6);
            this.pLoopParams.EncoderFeedback.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 72, 29);
            this.pLoopParams.EncoderFeedback.Size = GSize(xUnit, yUnit, 14, 3);
            this.pLoopParams.FeedSymbol1.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 77, 16);
            this.pLoopParams.FeedSymbol1.Size = GSize(xUnit, yUnit, 4, 4);
            this.pLoopParams.PLoopGain.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 83, 14);
            this.pLoopParams.PLoopGain.Size = GSize(xUnit, yUnit, 16, 8);
            this.pLoopParams.PosInsFFGain.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 76, 2);
            this.pLoopParams.PosInsFFGain.Size = GSize(xUnit, yUnit, 16, 5);
            this.pLoopParams.PosInsFFFilter.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 2);
            this.pLoopParams.PosInsFFFilter.Size = GSize(xUnit, yUnit, 18, 5);
            this.pLoopParams.FeedSymbol2.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 101, 16);
            this.pLoopParams.FeedSymbol2.Size = this.pLoopParams.FeedSymbol1.Size;
            this.pLoopParams.PLoopOutput.Location = GLocation(xOrg, yOrg, xUnit, yUnit, 110, 17);
            this.pLoopParams.PLoopOutput.Size = GSize(xUnit, yUnit, 10, 3);
            #endregion

            #region Value GParam Path Set
            // Each path is filled from index 0 in drawing order, and count is reset before the
            // next one; the arrow cap lands on the last point. LsPulsePort runs from the right
            // edge of LsIPort (0+12) to the left edge of InsPulsePort (18).
            int count = 0;
            this.pLoopParamsPath.LsPulsePort[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 12, 52);
            this.pLoopParamsPath.LsPulsePort[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 18, 52);
            count = 0;
            this.pLoopParamsPath.HsPulsePort[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 12, 56);
            this.pLoopParamsPath.HsPulsePort[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 18, 56);
            count = 0;
            this.pLoopParamsPath.InsPulseType[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 42, 54);
            this.pLoopParamsPath.InsPulseType[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 52, 54);
            count = 0;
            this.pLoopParamsPath.RotateDirection[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 76, 54);
            this.pLoopParamsPath.RotateDirection[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 86, 54);
            count = 0;
            // Starts at the right edge of RotateDirection (86+24=110), goes right, up to row 49,
            // left to column 2, up to row 37 and ends at the left edge of MotorPulseTypeV (column
            // 5).
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 110, 54);
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 112, 54);
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 112, 49);
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 49);
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 37);
            this.pLoopParamsPath.MotorPulseTypeV[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 5, 37);
            count = 0;
            // Leaves ECam's right edge (6+30=36) and ends on MotorPulseType's left edge (column
            // 40).
            this.pLoopParamsPath.ECam[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 36, 34);
            this.pLoopParamsPath.ECam[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 38, 34);
            this.pLoopParamsPath.ECam[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 38, 36);
            this.pLoopParamsPath.ECam[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 40, 36);
            count = 0;
            this.pLoopParamsPath.MotorPulseCntPerRotate[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 36, 44);
            this.pLoopParamsPath.MotorPulseCntPerRotate[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 38, 44);
            this.pLoopParamsPath.MotorPulseCntPerRotate[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 38, 38);
            this.pLoopParamsPath.MotorPulseCntPerRotate[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 40, 38);
            count = 0;
            // Starts at MotorPulseTypeV's right edge (5+56=61) and loops round to PosInsFilter's
            // left edge at column 6.
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 61, 37);
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 63, 37);
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 63, 25);
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 25);
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 2, 19);
            this.pLoopParamsPath.PosInsFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 6, 19);
            count = 0;
            this.pLoopParamsPath.CtrlMode[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 32, 19);
            this.pLoopParamsPath.CtrlMode[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 46, 19);
            count = 0;
            this.pLoopParamsPath.PlcMc[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 14, 6);
            this.pLoopParamsPath.PlcMc[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 18, 6);
            count = 0;
            this.pLoopParamsPath.PlcModeCtrl[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 42, 6);
            this.pLoopParamsPath.PlcModeCtrl[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 44, 6);
            this.pLoopParamsPath.PlcModeCtrl[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 44, 17);
            this.pLoopParamsPath.PlcModeCtrl[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 46, 17);
            count = 0;
            this.pLoopParamsPath.Fb1[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 70, 18);
            this.pLoopParamsPath.Fb1[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 77, 18);
            count = 0;
            this.pLoopParamsPath.PLoopGain[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 81, 18);
            this.pLoopParamsPath.PLoopGain[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 83, 18);
            count = 0;
            this.pLoopParamsPath.Fb2[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 99, 18);
            this.pLoopParamsPath.Fb2[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 101, 18);
            count = 0;
            this.pLoopParamsPath.PLoopOutput[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 105, 18);
            this.pLoopParamsPath.PLoopOutput[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 110, 18);
            count = 0;
            // Runs up from the top of EncoderFeedback (row 29) to the bottom of FeedSymbol1
            // (16+4=20).
            this.pLoopParamsPath.EncoderFbPos[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 79, 29);
            this.pLoopParamsPath.EncoderFbPos[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 79, 20);
            count = 0;
            this.pLoopParamsPath.PosInsFFGain[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 74, 18);
            this.pLoopParamsPath.PosInsFFGain[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 74, 5);
            this.pLoopParamsPath.PosInsFFGain[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 76, 5);
            count = 0;
            this.pLoopParamsPath.PosInsFFFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 92, 5);
            this.pLoopParamsPath.PosInsFFFilter[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 94, 5);
            count = 0;
            // Runs down from the bottom of PosInsFFFilter (2+5=7) to the top of FeedSymbol2 (row
            // 16).
            this.pLoopParamsPath.Fb2Up[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 103, 7);
            this.pLoopParamsPath.Fb2Up[count++] = GLocation(xOrg, yOrg, xUnit, yUnit, 103, 16);

            #endregion
        }

        /// <summary>
        /// Scales grid coordinates to pixels and truncates toward zero. With the 300x150 example,
        /// (18,51) gives x = 10+(int)41.85 = 51 and y = 20+(int)92.65 = 112.
        /// </summary>
        private Point GLocation(int xOrg, int yOrg, float xUnit, float yUnit, int x, int y)
        {
            return new Point(xOrg + (int)(xUnit * x), yOrg + (int)(yUnit * y));
        }

        /// <summary>
        /// Same scaling for extents: 24x6 grid units with the 300x150 example gives (int)55.8 by
        /// (int)10.9, that is 55x10 pixels.
        /// </summary>
        private Size GSize(float xUnit, float yUnit, int width, int height)
        {
            return new Size((int)(xUnit * width), (int)(yUnit * height));
        }

        /// <summary>
        /// Background first, then boxes, then paths, so the lines are drawn over the boxes.
        /// </summary>
        private void PLoopPane_Paint(object sender, PaintEventArgs e)
        {
            this.DrawBackground(e.Graphics);
            this.DrawParameters(e.Graphics);
            this.DrawParametersPath(e.Graphics);
        }

        /// <summary>
        /// Pane의 윗부분 도해 뒷 그림을 그림.
        /// </summary>
        private void DrawBackground(Graphics g)
        {
            // Stretches the back image over backRect and outlines it in borderColor.
            Pen borderPen = new Pen(borderColor);

            g.DrawImage(backImage, backRect);
            g.DrawRectangle(borderPen, backRect);

            borderPen.Dispose();
        }

        /// <summary>
        /// Uses the font made in DrawParams_Update; it is null only before the first layout.
        /// </summary>
        private void DrawParameters(Graphics g)
        {
            if (font == null)
            {
                return;
            }

            bool PIsValid = this.PIsValid();
            // The PLC-mode check counts only while MCIsValid holds, because of the &&
            // short-circuit.
            bool McIsValidAndPlcPosFuncIsPosIns = this.MCIsValid() && this.PLCMODE_POS_CAM_IsValid();

            // The feedback symbols' Valid flags are recomputed on every paint from the current
            // mode numbers, so they need no update when a mode changes.
            this.pLoopParams.FeedSymbol1.Valid = (PIsValid || McIsValidAndPlcPosFuncIsPosIns);
            this.pLoopParams.FeedSymbol2.Valid = (PIsValid || McIsValidAndPlcPosFuncIsPosIns);

            Color textColor = Color.SteelBlue;
            Pen borderPen = new Pen(borderColor);
            SolidBrush textBrush = new SolidBrush(textColor);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;

            // Each item draws itself with the same pen, brush, font and format; these are disposed
            // once every item is done.
            foreach (BaseGParam p in this.pLoopParams.GetItems())
            {
                p.Draw(g, borderPen, textBrush, font, format);
            }

            borderPen.Dispose();
            textBrush.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// One pen is reused and its colour is switched before each group of polylines: teal for
        /// active, dark gray for inactive.
        /// </summary>
        private void DrawParametersPath(Graphics g)
        {
            bool PIsValid = this.PIsValid();
            bool McIsValidAndPlcPosFuncIsPosIns = this.MCIsValid() && this.PLCMODE_POS_CAM_IsValid();

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Color validLInePathColor = Color.Teal;
            Color invalidLInePathColor = Color.DarkGray;
            Pen pen = new Pen(validLInePathColor, 2);

            // A filled arrowhead, 4 wide and 4 high in pen-width units, is drawn at the last point
            // of every polyline.
            System.Drawing.Drawing2D.AdjustableArrowCap cap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 4, true);
            pen.CustomEndCap = cap;

            // The PLC group is active only when CtrlModeValue is 6 and PlcModeValue is 0 or 3.
            pen.Color = (McIsValidAndPlcPosFuncIsPosIns ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.PlcMc);
            g.DrawLines(pen, this.pLoopParamsPath.PlcModeCtrl);
            // The two input-port lines are mutually exclusive: CtrlModeValue 5 with
            // InsPulsePortValue 1 draws LsPulsePort gray and HsPulsePort teal.
            pen.Color = ((PIsValid && this.pLoopParams.InsPulsePortValue == (UInt16)0) ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.LsPulsePort);
            pen.Color = ((PIsValid && this.pLoopParams.InsPulsePortValue == (UInt16)1) ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.HsPulsePort);
            // These lines depend only on PIsValid.
            pen.Color = (PIsValid ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.InsPulseType);
            g.DrawLines(pen, this.pLoopParamsPath.RotateDirection);
            g.DrawLines(pen, this.pLoopParamsPath.MotorPulseTypeV);
            g.DrawLines(pen, this.pLoopParamsPath.PosInsFilter);
            g.DrawLines(pen, this.pLoopParamsPath.CtrlMode);
            // ECam and MotorPulseCntPerRotate are mutually exclusive, chosen by
            // MotorPulseTypeValue 0 or 1.
            pen.Color = ((PIsValid && this.pLoopParams.MotorPulseTypeValue == (UInt16)0) ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.ECam);
            pen.Color = ((PIsValid && this.pLoopParams.MotorPulseTypeValue == (UInt16)1) ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.MotorPulseCntPerRotate);
            // The feedback chain is active in either group. For example, CtrlModeValue 6 with
            // PlcModeValue 3 makes PIsValid false but the PLC check true, so these lines are teal
            // while the pulse-input lines are gray.
            pen.Color = (PIsValid || McIsValidAndPlcPosFuncIsPosIns ? validLInePathColor : invalidLInePathColor);
            g.DrawLines(pen, this.pLoopParamsPath.Fb1);
            g.DrawLines(pen, this.pLoopParamsPath.PLoopGain);
            g.DrawLines(pen, this.pLoopParamsPath.Fb2);
            g.DrawLines(pen, this.pLoopParamsPath.PLoopOutput);
            g.DrawLines(pen, this.pLoopParamsPath.EncoderFbPos);
            g.DrawLines(pen, this.pLoopParamsPath.PosInsFFGain);
            g.DrawLines(pen, this.pLoopParamsPath.PosInsFFFilter);
            g.DrawLines(pen, this.pLoopParamsPath.Fb2Up);

            pen.Dispose();
        }

        /// <summary>
        /// True for CtrlModeValue 0, 1 or 5, and false for every other value, including 6.
        /// </summary>
        private bool PIsValid()
        {
            switch (this.pLoopParams.CtrlModeValue)
            {
                case (UInt16)0:
                case (UInt16)1:                
                case (UInt16)5:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Since PIsValid is false for 6, this and PIsValid are never both true.
        /// </summary>
        private bool MCIsValid()
        {
            return (this.pLoopParams.CtrlModeValue == (UInt16)6);
        }

        /// <summary>
        /// True for PlcModeValue 0 or 3.
        /// </summary>
        private bool PLCMODE_POS_CAM_IsValid()
        {
            return (this.pLoopParams.PlcModeValue == (UInt16)0
                        || this.pLoopParams.PlcModeValue == (UInt16)3);
        }
        #endregion

        /// <summary>
        /// The font is released on both the disposing and the finalizing paths, while the designer
        /// components are disposed only when disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.ReleaseResource();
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
            // PLoopPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PLoopPane";
            this.Size = new System.Drawing.Size(300, 150);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PLoopPane_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PLoopPane_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PLoopPane_MouseDown);
            this.SizeChanged += new System.EventHandler(this.PLoopPane_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

    }

    
}
