/*
 * Draws an interactive motion-profile chart for one of twelve numbered run modes: a
 * speed-over-time curve, a signal timing strip under it, and labelled value boxes for the mode's
 * parameters. On every paint, a per-mode DrawParams_Update method first rebuilds the layout from
 * the client rectangle. The matching per-mode Draw method then reads those shared point arrays and
 * rectangles, so the update must run before the draw each time. While drawing, each parameter
 * helper stores its name and value rectangles into its ChartParam, and the mouse handlers hit-test
 * those stored value rectangles to set hover and selection and to raise ActiveParamSetting.
 * Callers pass values as strings through the _Set methods and choose the mode with RunMode_Set;
 * neither repaints, so RefreshView is needed afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServoLib.UI
{
	/// <summary>
	/// Summary description for MotionChartPane.
	/// </summary>
	public class MotionChartPane : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds one editable chart parameter: enable, hover and selection flags, display strings,
		/// and the name and value rectangles that the draw helpers store on each paint and
		/// SearchFocusedParam hit-tests. The mouse handlers compare Address rather than object
		/// references, so each instance needs its own Address value.
		/// </summary>
		public class ChartParam
		{
			/// <summary>
			/// Set only by ParamsState_Update; it controls whether SearchFocusedParam may return
			/// this parameter, not whether it is drawn.
			/// </summary>
			bool enabled = false;
			public bool Enabled { get { return enabled;} set { enabled = value;} }
			
			/// <summary>
			/// True while the pointer is over the value box; this flag or Selected makes the draw
			/// helpers use the highlighted label image instead of the normal one.
			/// </summary>
			bool focused = false;
			public bool Focused { get { return focused;} set { focused = value;} }

			bool selected = false;
			public bool Selected { get { return selected;} set { selected = value;} }
			
			/// <summary>
			/// Identity used by MouseMove and MouseDown; Initialize gives all eleven parameters
			/// different values, so two different parameters never compare equal.
			/// </summary>
			uint address = 0;
			public uint Address { get { return address;} set { address = value;} }
			
			int bitAddress = -1;
			public int BitAddress { get { return bitAddress;} set { bitAddress = value;} }
			
			string name = "";
			public string Name { get { return name;} set { name = value;} }

			/// <summary>
			/// Drawn as given inside the value box; the _Set methods replace it without parsing it
			/// or repainting.
			/// </summary>
			string valueText = "";
			public string ValueText { get { return valueText;} set { valueText = value;} }

			/// <summary>
			/// Rewritten by a draw helper on every paint, so it always reflects the layout of the
			/// last paint.
			/// </summary>
			Rectangle nameRect = new Rectangle();
			public Rectangle NameRect { get { return nameRect;} set { nameRect = value;} }

			/// <summary>
			/// Hit-test target for SearchFocusedParam. It is only assigned while drawing, so a
			/// parameter that has never been painted keeps an empty rectangle, which contains no
			/// point and cannot be hovered or clicked.
			/// </summary>
			Rectangle valueRect = new Rectangle();
			public Rectangle ValueRect { get { return valueRect;} set { valueRect = value;} }
 
			public ChartParam() { }
		}
		
		/// <summary>
		/// Mode codes accepted by RunMode_Set. ParamsState_Update, DrawParams_Update and the Paint
		/// handler switch on them, and any value outside 1 to 11, NA_MODE included, falls to the
		/// default branch, which disables every parameter and draws the undefined-mode caption.
		/// </summary>
		public const int NA_MODE = 0;
		public const int FIRST_MODE = 1;
		public const int INT_FIRST_MODE = 2;
		public const int SECOND_MODE = 3;
		public const int INT_SECOND_MODE = 4;
		public const int INT_STOP_MODE = 5;
		public const int VAR_SPEED_MODE = 6;
		public const int RVSVA_MODE = 7;
		public const int RFLI_MODE = 8;
		public const int MIFS_MODE = 9;
		public const int ISYNC_MODE = 10;
		public const int RFLI_SS_MODE = 11;

		/// <summary>
		/// Loaded from the Resource class in InitializeStyle: the pane background and the normal
		/// and highlighted backgrounds for value boxes.
		/// </summary>
		private Image PaneImage;
		private Image LabelImage;
		private Image LabelImageHi;

		private Color LineColor;
		/// <summary>
		/// SteelBlue at alpha 48 and 24, so two differently shaded regions of a profile can be told
		/// apart while the guide lines behind them stay visible.
		/// </summary>
		private Color FillColor1;
		private Color FillColor2;
		private Color TextColor;

		/// <summary>
		/// Shared drawing objects created once in InitializeStyle and released in
		/// GDIObjects_Dispose. Helpers change their width, dash style, colour or alignment before
		/// use instead of creating new ones, so a helper that does not set a property inherits what
		/// the previous helper left.
		/// </summary>
		private StringFormat textFormat;
		private Pen pen;
		private Pen sArrowPenThick;
		private Pen sArrowPenThin;
		private Pen dArrowPen;
		private SolidBrush brush;

		/// <summary>
		/// Set at the end of the constructor; Paint returns early before that, because the pens,
		/// brush and images are not yet assigned.
		/// </summary>
		bool initialized = false;
		/// <summary>
		/// Starts at NA_MODE, so a new control paints the empty axes with the undefined-mode
		/// caption until RunMode_Set is called.
		/// </summary>
		int RunMode = NA_MODE;
		
		/// <summary>
		/// One ChartParam per parameter that can appear on any chart. The mode's Draw method
		/// decides which are drawn, and Enabled decides which respond to the mouse.
		/// </summary>
		ChartParam accTime = new ChartParam();
		ChartParam decTime = new ChartParam();
		ChartParam biasSpeed = new ChartParam();
		ChartParam maxSpeed = new ChartParam();
		ChartParam runSpeed1 = new ChartParam();
		ChartParam targetAddress1 = new ChartParam();
		ChartParam runSpeed2 = new ChartParam();
		ChartParam targetAddress2 = new ChartParam();
		ChartParam varSpeed = new ChartParam();
		ChartParam targetAddress3 = new ChartParam();
		ChartParam intSyncPreset = new ChartParam();
		
		/// <summary>
		/// Localised captions filled by InitializeText for axis titles, timing-strip titles and the
		/// two section headings in the ISYNC chart.
		/// </summary>
		string textUndefinedMode = "";
		string textTime = "";
        string textSpeed = "";
        string textStartup = "";
        string textIntX0 = "";
        string textIntX1 = "";
        string textRunSpeed = "";
        string textGearRatio = "";
        string textAccSection = "";
        string textDecSection = "";

		/// <summary>
		/// backRect is the client area less one pixel each way, coorRect the axis area of the speed
		/// chart, and timingRect the strip of step traces under it; all three are recomputed on
		/// every paint.
		/// </summary>
		Rectangle backRect = new Rectangle();
		Rectangle coorRect = new Rectangle();
		Rectangle timingRect = new Rectangle();

		/// <summary>
		/// Point buffers shared by every mode. Each DrawParams_Update overwrites the entries its
		/// Draw method reads, and entries a mode does not set keep their values from an earlier
		/// layout. RS1Curve holds a six-point single trapezoid and RS2Curve an eight-point profile
		/// with two plateaus.
		/// </summary>
		Point[] RS1Curve_Points = new Point[6];
		Point[] RS2Curve_Points = new Point[8];
		Point[] VARCurve_Points = new Point[10];
		Point[] MSCurve_Points = new Point[4];
		Point[] RFLICurve_Points1 = new Point[9];
		Point[] RFLICurve_Points2 = new Point[3];
		Point[] STTiming_Points = new Point[6];
		Point[] X0Timing_Points = new Point[6];
		Point[] X1Timing_Points = new Point[6];
		Point[] VarsTiming_Points1 = new Point[8];
		Point[] VarsTiming_Points2 = new Point[8];
		Point[] IntSyncCurve_Points = new Point[5];
		Point[] IntSyncX_TopPoints = new Point[5];
		Point[] IntSyncX_BtmPoints = new Point[5];
		Point Curve_StopPoint = new Point();
		Point VarSwitch_Point1 = new Point();
		Point VarSwitch_Point2 = new Point();
		Point MaskIFS_TargetAddress2PointTop = new Point();
		Point MaskIFS_TargetAddress2PointBtm = new Point();
		
		/// <summary>
		/// Each is null or one of the eleven parameter fields, and its Focused or Selected flag is
		/// kept true while it is referenced here.
		/// </summary>
		ChartParam FocusedParam = null;
		ChartParam SelectedParam = null;
		
		/// <summary>
		/// Raised by MouseDown with the clicked ChartParam as the sender rather than this control,
		/// so a handler reads the parameter's Address and ValueText from the sender.
		/// </summary>
		public event System.EventHandler ActiveParamSetting = null;

		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Wires the event handlers, then assigns addresses and default values, creates the drawing
		/// objects and loads captions, and only after all of that sets initialized so Paint starts
		/// drawing.
		/// </summary>
		public MotionChartPane()
		{
			InitializeComponent();
			
			Initialize();
			InitializeStyle();
			InitializeText();
			
			initialized = true;
		}
		
		/// <summary>
		/// Releases the shared pens, brush and string format; the images are not disposed here.
		/// </summary>
		private void GDIObjects_Dispose()
		{
			pen.Dispose();
			sArrowPenThick.Dispose();
			sArrowPenThin.Dispose();
			dArrowPen.Dispose();
			brush.Dispose();
			textFormat.Dispose();
		}

		/// <summary>
		/// Only invalidates; the layout and curve points are rebuilt in the Paint handler, so
		/// calling this after the _Set methods or RunMode_Set is what makes their changes visible.
		/// </summary>
		public void RefreshView()
		{
			this.Invalidate();
		}
				
		/// <summary>
		/// Stores the mode and updates which parameters accept mouse input, but does not repaint;
		/// the drawing changes on the next paint.
		/// </summary>
		public void RunMode_Set(int mode)
		{
			RunMode = mode;
			ParamsState_Update();
		}
		
		/// <summary>
		/// Each setter below replaces the text of one value box without validating it or
		/// invalidating the control.
		/// </summary>
		public void BiasSpeed_Set(string speed)
		{
			biasSpeed.ValueText = speed;
		}

		public void MaxSpeed_Set(string speed)
		{
			maxSpeed.ValueText = speed;
		}

		public void AccTime_Set(string time)
		{
			accTime.ValueText = time;
		}

		public void DecTime_Set(string time)
		{
			decTime.ValueText = time;
		}

		public void TargetAddress1_Set(string address)
		{
			targetAddress1.ValueText = address;
		}

		public void RunSpeed1_Set(string speed)
		{
			runSpeed1.ValueText = speed;
		}

		public void TargetAddress2_Set(string address)
		{
			targetAddress2.ValueText = address;
		}

		public void RunSpeed2_Set(string speed)
		{
			runSpeed2.ValueText = speed;
		}

		public void VarSpeed_Set(string speed)
		{
			varSpeed.ValueText = speed;
		}

		public void TargetAddress3_Set(string address)
		{
			targetAddress3.ValueText = address;
		}

		public void IntSyncPreset_Set(string preset)
		{
			intSyncPreset.ValueText = preset;
		}

		/// <summary>
		/// Gives every parameter a distinct Address, which the mouse handlers use as its identity,
		/// and sets the acceleration, deceleration, bias and max speed texts to 0. The remaining
		/// value texts stay empty until their setters are called.
		/// </summary>
		private void Initialize()
		{
			accTime.Address = 816;
			accTime.ValueText = "0";
			
			decTime.Address = 817;
			decTime.ValueText = "0";
			
			biasSpeed.Address = 810;
			biasSpeed.ValueText = "0";
			
			maxSpeed.Address = 809;
			maxSpeed.ValueText = "0";

			runSpeed1.Address = 820;
			
			targetAddress1.Address = 818;
			
			runSpeed2.Address = 823;
			
			targetAddress2.Address = 821;
			
			varSpeed.Address = 806;
			
			targetAddress3.Address = 893;
			
			intSyncPreset.Address = 877;
		}
		
		private void InitializeStyle()
		{
			// Double-buffered user painting with ResizeRedraw, so each resize repaints the whole
			// control and the layout is rebuilt from the new size.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

			PaneImage = Resource.CustomPaneBackA;
			LabelImage = Resource.CustomLabelBackA;
			LabelImageHi = Resource.IoPortHiA;
			
			LineColor = Color.SteelBlue;
			FillColor1 = Color.FromArgb(48, Color.SteelBlue);
			FillColor2 = Color.FromArgb(24, Color.SteelBlue);
			TextColor = Color.FromKnownColor(KnownColor.ControlText);
			
			// Carries a filled arrowhead at its end; used for the axes and for the direction
			// arrows along curves and timing edges.
			pen = new Pen(LineColor);
			sArrowPenThick = new Pen(LineColor, 2);
			AdjustableArrowCap acap = new AdjustableArrowCap(4, 6, true);
			sArrowPenThick.CustomEndCap = acap;
			
			sArrowPenThin = new Pen(LineColor, 1);
			acap = new AdjustableArrowCap(3, 3, true);
			sArrowPenThin.CustomEndCap = acap;
			
			// Uses the small arrowhead at both ends to draw the double-headed dimension arrows for
			// speeds and times.
			dArrowPen = new Pen(LineColor);
			dArrowPen.CustomStartCap = acap;
			dArrowPen.CustomEndCap = acap;

			brush = new SolidBrush(TextColor);

			// Near is only the starting value: the centred boxes switch it to Center and the speed
			// and target helpers switch it back to Near before drawing.
			textFormat = new StringFormat();
			textFormat.Alignment = StringAlignment.Near;
			textFormat.LineAlignment = StringAlignment.Center;
		}
		
		/// <summary>
		/// Reads captions from the language manager by key; parameter names go into
		/// ChartParam.Name, which the draw helpers print above or beside each value box.
		/// </summary>
		private void InitializeText()
		{
			textUndefinedMode = GetCommonString("MC_UndefinedMode");
			textTime = GetCommonString("MC_Time");
			textSpeed = GetCommonString("MC_Speed");
			textStartup = GetCommonString("MC_Startup");
			textIntX0 = GetCommonString("MC_IntX0");
			textIntX1 = GetCommonString("MC_IntX1");
			textRunSpeed = GetCommonString("MC_RunSpeed");
			textGearRatio = GetCommonString("MC_GearRatio");
			textAccSection = GetCommonString("MC_AccSection");
			textDecSection = GetCommonString("MC_DecSection");
			
			biasSpeed.Name = GetCommonString("MC_BiasSpeed");
			maxSpeed.Name = GetCommonString("MC_MaxSpeed");
			accTime.Name = GetCommonString("MC_AccTime");
			decTime.Name = GetCommonString("MC_DecTime");
			runSpeed1.Name = GetCommonString("MC_RunSpeed1");
			targetAddress1.Name = GetCommonString("MC_TargetAddress1");
			runSpeed2.Name = GetCommonString("MC_RunSpeed2");
			targetAddress2.Name = GetCommonString("MC_TargetAddress2");
			varSpeed.Name = GetCommonString("MC_VarSpeed");
			targetAddress3.Name = GetCommonString("MC_TargetAddress3");
			intSyncPreset.Name = GetCommonString("MC_IntSyncPreset");
		}
		
		private string GetCommonString(string stringName)
		{
			return Language.LanguageManager.GetCommonString(stringName);	
		}
		
		/// <summary>
		/// Sets Enabled for all eleven parameters per mode so that, as far as each case lists, only
		/// parameters the mode draws respond to the mouse. Every case assigns every flag, so
		/// nothing carries over from the previous mode. For example INT_SECOND_MODE enables
		/// runSpeed2 but not targetAddress2, because IntSecondMode_Curves_Draw draws only the first
		/// target box, and ISYNC_MODE disables acceleration, deceleration, bias and max speed,
		/// which ISYNCMode_Draw does not draw.
		/// </summary>
		private void ParamsState_Update()
		{
			switch(RunMode) {
				case FIRST_MODE:
				case INT_FIRST_MODE:
				case RVSVA_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = false;
					targetAddress2.Enabled = false;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case SECOND_MODE:
				case RFLI_MODE:
				case RFLI_SS_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = true;
					targetAddress2.Enabled = true;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case INT_SECOND_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = true;
					targetAddress2.Enabled = false;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case INT_STOP_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = false;
					targetAddress2.Enabled = false;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case VAR_SPEED_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = false;
					targetAddress1.Enabled = false;
					runSpeed2.Enabled = false;
					targetAddress2.Enabled = false;
					varSpeed.Enabled = true;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case MIFS_MODE:
					accTime.Enabled = true;
					decTime.Enabled = true;
					biasSpeed.Enabled = true;
					maxSpeed.Enabled = true;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = false;
					targetAddress2.Enabled = true;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
				case ISYNC_MODE:
					accTime.Enabled = false;
					decTime.Enabled = false;
					biasSpeed.Enabled = false;
					maxSpeed.Enabled = false;
					runSpeed1.Enabled = true;
					targetAddress1.Enabled = true;
					runSpeed2.Enabled = true;
					targetAddress2.Enabled = true;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = true;
					intSyncPreset.Enabled = true;
					break;
				default:
					accTime.Enabled = false;
					decTime.Enabled = false;
					biasSpeed.Enabled = false;
					maxSpeed.Enabled = false;
					runSpeed1.Enabled = false;
					targetAddress1.Enabled = false;
					runSpeed2.Enabled = false;
					targetAddress2.Enabled = false;
					varSpeed.Enabled = false;
					targetAddress3.Enabled = false;
					intSyncPreset.Enabled = false;
					break;
			}
		}

		/// <summary>
		/// Nothing is done here: ResizeRedraw already repaints, and the Paint handler recomputes
		/// every rectangle from ClientRectangle.
		/// </summary>
		private void MotionChartPane_SizeChanged(object sender, System.EventArgs e)
		{
				
		}
		
		/// <summary>
		/// Rebuilds the layout for the current mode. backRect is reduced by one pixel because
		/// DrawRectangle's outline reaches Width and Height, so a 390 by 240 client area gives a
		/// 389 by 239 rectangle whose border stays visible.
		/// </summary>
		private void DrawParams_Update()
		{
			backRect = this.ClientRectangle;
			backRect.Width -= 1;
			backRect.Height -= 1;
			switch(RunMode) {
				case FIRST_MODE:
					FirstMode_DrawParams_Update(backRect);
					break;
				case INT_FIRST_MODE:
					IntFirstMode_DrawParams_Update(backRect);
					break;
				case SECOND_MODE:
					SecondMode_DrawParams_Update(backRect);
					break;
				case INT_SECOND_MODE:
					IntSecondMode_DrawParams_Update(backRect);
					break;
				case INT_STOP_MODE:
					IntStopMode_DrawParams_Update(backRect);
					break;
				case VAR_SPEED_MODE:
					VarSpeedMode_DrawParams_Update(backRect);
					break;
				case RVSVA_MODE:
					RVSVAMode_DrawParams_Update(backRect);
					break;
				case RFLI_MODE:
					RFLIMode_DrawParams_Update(backRect);
					break;
				case MIFS_MODE:
					MIFSMode_DrawParams_Update(backRect);
					break;
				case ISYNC_MODE:
					ISYNCMode_DrawParams_Update(backRect);
					break;
				case RFLI_SS_MODE:
					RFLISSMode_DrawParams_Update(backRect);
					break;
				default:
					UndefinedMode_DrawParams_Update(backRect);
					break;
			}
		}

		/// <summary>
		/// Per paint: rebuild the layout, draw the background, then the mode's chart. The update
		/// must come first because the draw methods, and mouse hit-tests after them, use the points
		/// and rectangles computed there.
		/// </summary>
		private void MotionChartPane_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (!initialized) return;
			
			// Antialiasing smooths the sloped curve segments and arrowheads.
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			
			DrawParams_Update();
			DrawBackgroud(e.Graphics);
			
			switch(RunMode) {
				case FIRST_MODE:
					FirstMode_Draw(e.Graphics);
					break;
				case INT_FIRST_MODE:
					IntFirstMode_Draw(e.Graphics);
					break;
				case SECOND_MODE:
					SecondMode_Draw(e.Graphics);
					break;
				case INT_SECOND_MODE:
					IntSecondMode_Draw(e.Graphics);
					break;
				case INT_STOP_MODE:
					IntStopMode_Draw(e.Graphics);
					break;
				case VAR_SPEED_MODE:
					VarSpeedMode_Draw(e.Graphics);
					break;
				case RVSVA_MODE:
					RVSVAMode_Draw(e.Graphics);
					break;
				case RFLI_MODE:
					RFLIMode_Draw(e.Graphics);
					break;
				case MIFS_MODE:
					MIFSMode_Draw(e.Graphics);
					break;
				case ISYNC_MODE:
					ISYNCMode_Draw(e.Graphics);
					break;
				case RFLI_SS_MODE:
					RFLISSMode_Draw(e.Graphics);
					break;
				default:
					UndefinedMode_Draw(e.Graphics);
					break;
			}
		}
		
		/// <summary>
		/// Stretches the pane image over backRect and outlines it.
		/// </summary>
		private void DrawBackgroud(Graphics g)
		{
			g.DrawImage(PaneImage, backRect);
			g.DrawRectangle(Pens.SteelBlue, backRect);
		}
		
		/// <summary>
		/// Leaves 20 pixels on the left, 40 above for the speed caption, 40 on the right for the
		/// time caption and 20 at the bottom; no timing strip is laid out in this mode.
		/// </summary>
		private void UndefinedMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 60;
			coorRect.Offset(20, 40);
		}

		/// <summary>
		/// Draws empty axes with the undefined-mode caption centred in the axis area. Its own
		/// StringFormat and brush are disposed at the end, so the shared objects keep their
		/// settings.
		/// </summary>
		private void UndefinedMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			StringFormat gsf = new StringFormat();
	        gsf.Alignment = StringAlignment.Center;
	        gsf.LineAlignment = StringAlignment.Center;
	        SolidBrush gBrush = new SolidBrush(TextColor);

	        g.DrawString(textUndefinedMode, this.Font, gBrush, coorRect, gsf);
	        
	        gsf.Dispose();
	        gBrush.Dispose();
		}
		
		/// <summary>
		/// Lays out the single-speed trapezoid on a 10-column, 4-row grid of coorRect. At the
		/// default size coorRect is 329 by 139 at (20, 40), giving xspace 32 and yspace 34, so
		/// RS1Curve runs (52,179), (52,145), (84,111), (285,111), (317,145), (317,179), and MSCurve
		/// goes from (84,111) up to (116,77), across to (253,77) and down to (285,111).
		/// </summary>
		private void FirstMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 100;
			coorRect.Offset(20, 40);

			// Rising-side points are measured from the left edge and falling-side points from the
			// right edge, so the shape stays symmetric whatever the division remainder.
			int xspace = (int)(coorRect.Width / 10);
			int yspace = (int)(coorRect.Height / 4);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			// MSCurve shares its ends with the plateau corners and its peaks continue the ramp
			// slope, one xspace per yspace, one more row up, so the dashed line shows where the
			// ramps would reach the max-speed level.
			MSCurve_Points[0] = RS1Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 3;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 3;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[3] = RS1Curve_Points[3];

			// The 30-pixel strip starts 15 pixels below the chart, since coorRect's top is 40 and
			// the strip is offset by coorRect.Height + 55, and it has the same left edge and
			// width, so its X positions line up with the curve's.
			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 30;
			timingRect.Offset(20, coorRect.Height + 55);
			
			int xspace2 = (int)(timingRect.Width / 10);
			// The start pulse rises at the curve's first column and falls two columns later: 52
			// and 116 at the default size.
			int x1 = timingRect.Left + xspace2;
			int x2 = x1 + xspace2 * 2;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = timingRect.Bottom;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = timingRect.Bottom;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = timingRect.Top;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = timingRect.Top;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = timingRect.Bottom;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = timingRect.Bottom;
		}

		/// <summary>
		/// Axes first, then the filled curve with its labels, then the timing strip, and the
		/// acceleration and deceleration dimensions last so they sit on top.
		/// </summary>
		private void FirstMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			FirstMode_Curve_Draw(g, coorRect);
			FirstMode_SecondMode_RVSVAMode_Timing_Draw(g, timingRect);
			
			// Acceleration time spans from the rising bias corner to the left max-speed peak,
			// deceleration from the right peak to the falling bias corner.
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// The fill is painted before the outline so the translucent colour does not cover the
		/// line. fBrush is the shared brush, so the colour set here stays until a later helper
		/// resets it to TextColor.
		/// </summary>
		private void FirstMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			pen.Color = LineColor;
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.FillPolygon(fBrush, RS1Curve_Points);
			g.DrawLines(pen, RS1Curve_Points);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			// Max-speed dimension: a double arrow from 20 pixels right of the left max-speed peak
			// straight down to the time axis, with its name 15 pixels below the peak.
			Point p1 = MSCurve_Points[1];
			p1.X += 20;
			
			Point p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 15);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			// Dashed horizontal at bias-speed height joining the two bias corners.
			g.DrawLine(pen, RS1Curve_Points[1], RS1Curve_Points[4]);

			p1 = RS1Curve_Points[0];
			p1.X += 20;
			
			p2 = RS1Curve_Points[1];
			p2.X += 20;
			
			BiasSpeed_Draw(g, p1, p2);
			
			// Run-speed arrow at the plateau's midpoint plus 20 pixels, from the plateau down to
			// the axis; at the default size X = 84 + (285 - 84) / 2 + 20 = 204.
			p1 = RS1Curve_Points[2];
			p1.X += (RS1Curve_Points[3].X - p1.X) / 2 + 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);
			
			// Target box 110 pixels left of the falling bias corner, centred vertically between
			// bias height and the axis.
			p1 = RS1Curve_Points[4];
			p1.X -= 110;
			
			p2 = RS1Curve_Points[5];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
			
			// The direction arrows are drawn over the outline along both ramps and the plateau.
			sArrowPenThick.Width = 2;
			g.DrawLine(sArrowPenThick, RS1Curve_Points[1], RS1Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[2], RS1Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[3], RS1Curve_Points[4]);
		}
		
		/// <summary>
		/// Same trapezoid grid as the single-speed layout, but the chart gives up 30 more pixels
		/// for a 60-pixel strip with the start trace in its upper half and the X0 trace in its
		/// lower half. At the default size coorRect's bottom is 149 and the strip spans 164 to 224.
		/// </summary>
		private void IntFirstMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 130;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 10);
			int yspace = (int)(coorRect.Height / 4);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			MSCurve_Points[0] = RS1Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 3;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 3;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[3] = RS1Curve_Points[3];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 60;
			timingRect.Offset(20, coorRect.Height + 55);
			
			int xspace2 = (int)(timingRect.Width / 10);
			int x1 = timingRect.Left + xspace2;
			int x2 = x1 + xspace2 * 2;
			// The X0 pulse rises two columns plus 20 pixels after the start pulse falls: x1 52, x2
			// 116, x3 200, x4 264 at the default size. IntFirstMode_Curve_Draw starts its fill and
			// dashed marker at x3.
			int x3 = x2 + xspace2 * 2 + 20;
			int x4 = x3 + xspace2 * 2;

			int y1 = timingRect.Top;
			// y2 sits 5 pixels above the strip's middle and y3 5 below it, so the traces are 10
			// pixels apart: 189 and 199 at the default size.
			int y2 = timingRect.Top + timingRect.Height / 2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
		}

		private void IntFirstMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			IntFirstMode_Curve_Draw(g, coorRect);
			IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Fills only the part of the profile after the X0 edge. p1 takes plateau height at the X0
		/// rising edge's X and p2 the axis below it, so the polygon covers the rest of the plateau,
		/// the falling ramp and the area down to the axis; the dashed line from p1 joins the curve
		/// to that edge in the strip.
		/// </summary>
		private void IntFirstMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Color = LineColor;
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RS1Curve_Points);
			
			// Point is a value type, so editing p1 and p2 leaves the stored arrays unchanged.
			Point p1 = RS1Curve_Points[2];
			Point p2 = X0Timing_Points[2];
			p1.X = p2.X;
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, p1, p2);
			
			p2.Y = RS1Curve_Points[0].Y;
			Point[] fillpts = new Point[]{p1, RS1Curve_Points[3], RS1Curve_Points[4], RS1Curve_Points[5], p2};
			SolidBrush fillbrush = brush;
			fillbrush.Color = FillColor1;
			g.FillPolygon(fillbrush, fillpts);

			g.DrawLine(sArrowPenThick, RS1Curve_Points[1], RS1Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[2], RS1Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[3], RS1Curve_Points[4]);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = MSCurve_Points[1];
			p1.X += 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 10);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS1Curve_Points[1], RS1Curve_Points[4]);

			p1 = RS1Curve_Points[0];
			p1.X += 20;
			
			p2 = RS1Curve_Points[1];
			p2.X += 20;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS1Curve_Points[2];
			// Run-speed label 40 pixels right of the plateau's midpoint, 20 pixels further than in
			// the single-speed chart.
			p1.X += (RS1Curve_Points[3].X - p1.X) / 2 + 40;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 10);
			
			p1 = RS1Curve_Points[4];
			p1.X -= 100;
			
			p2 = RS1Curve_Points[5];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
		}
		
		/// <summary>
		/// Uses a finer grid, 20 columns by 8 rows. RS1Curve is still filled in, but this mode
		/// reads only its bias corners, as the ends of the acceleration and deceleration
		/// dimensions. The visible line is RS2Curve, which shares RS1Curve's first three and last
		/// two points, holds row 5 from column 5 to 10, steps to row 4 at column 11 from the right
		/// and holds that to column 4 from the right.
		/// </summary>
		private void SecondMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 100;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 20);
			int yspace = (int)(coorRect.Height / 8);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 5;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 5;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 4;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 6;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			RS2Curve_Points[0] = RS1Curve_Points[0];
			RS2Curve_Points[1] = RS1Curve_Points[1];
			RS2Curve_Points[2] = RS1Curve_Points[2];
			
			RS2Curve_Points[3].X = coorRect.Left + xspace * 10;
			RS2Curve_Points[3].Y = coorRect.Bottom - yspace * 5;
			
			RS2Curve_Points[4].X = coorRect.Right - xspace * 9;
			RS2Curve_Points[4].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[5].X = coorRect.Right - xspace * 4;
			RS2Curve_Points[5].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[6] = RS1Curve_Points[4];
			RS2Curve_Points[7] = RS1Curve_Points[5];

			// MSCurve runs from the first plateau's start to the second plateau's end, peaking at
			// row 6.
			MSCurve_Points[0] = RS2Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 6;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 6;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[3] = RS2Curve_Points[5];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 30;
			timingRect.Offset(20, coorRect.Height + 55);

			// Timing X positions reuse the chart's xspace, which matches because the strip has the
			// same width: the start pulse rises under the curve's start column and lasts four
			// columns.
			int x1 = timingRect.Left + xspace * 2;
			int x2 = x1 + xspace * 4;

			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = timingRect.Bottom;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = timingRect.Bottom;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = timingRect.Top;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = timingRect.Top;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = timingRect.Bottom;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = timingRect.Bottom;
		}

		private void SecondMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			SecondMode_Curve_Draw(g, coorRect);
			FirstMode_SecondMode_RVSVAMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Shades the first-speed area in FillColor1 and the second-speed area in FillColor2, split
		/// by a thin vertical line dropped from the end of the first plateau to the axis.
		/// </summary>
		private void SecondMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RS2Curve_Points);

			Point p1 = RS2Curve_Points[3];
			p1.Y = drawRect.Bottom;
			Point[] fillpts = new Point[]{RS2Curve_Points[0], RS2Curve_Points[1], RS2Curve_Points[2], RS2Curve_Points[3], p1};
			SolidBrush fillbrush = brush;
			fillbrush.Color = FillColor1;
			g.FillPolygon(fillbrush, fillpts);
			
			Point[] fillpts2 = new Point[]{RS2Curve_Points[3], RS2Curve_Points[4], RS2Curve_Points[5], RS2Curve_Points[6], RS2Curve_Points[7], p1};
			fillbrush.Color = FillColor2;
			g.FillPolygon(fillbrush, fillpts2);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLine(pen, RS2Curve_Points[3], p1);
			
			g.DrawLine(sArrowPenThick, RS2Curve_Points[1], RS2Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[2], RS2Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[3], RS2Curve_Points[4]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[4], RS2Curve_Points[5]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[5], RS2Curve_Points[6]);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			// Max-speed arrow 20 pixels right of the first plateau's end, starting at max-speed
			// height.
			p1 = RS2Curve_Points[3];
			p1.X += 20;
			p1.Y = MSCurve_Points[2].Y;
			
			Point p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 5);

			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS2Curve_Points[1], RS2Curve_Points[6]);

			p1 = RS2Curve_Points[1];
			p1.X += 10;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS2Curve_Points[2];
			p1.X = MSCurve_Points[1].X + 5;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);
			
			// First target box 98 pixels left of the first plateau's end, centred between bias
			// height and the axis; its 90-pixel box at X + 3 ends 5 pixels before the split line.
			p1 = RS2Curve_Points[1];
			p1.X = RS2Curve_Points[3].X - 98;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
			
			// Second run-speed arrow 30 pixels right of the step down to the second plateau.
			p1 = RS2Curve_Points[4];
			p1.X += 30;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed2_Draw(g, p1, p2, 15);
			
			// Second target box 98 pixels left of the falling bias corner, in the second-speed
			// area.
			p1 = RS2Curve_Points[6];
			p1.X -= 98;
			
			p2 = RS2Curve_Points[7];
			p2.X = p1.X;
			
			TargetAddress2_Draw(g, p1, p2);
		}

		/// <summary>
		/// Same two-speed grid as SecondMode except that the speed step comes one column earlier.
		/// The chart gives up 150 pixels of height for an 80-pixel strip with three traces: start,
		/// X0 and X1.
		/// </summary>
		private void IntSecondMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 150;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 20);
			int yspace = (int)(coorRect.Height / 8);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 5;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 5;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 4;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 6;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			RS2Curve_Points[0] = RS1Curve_Points[0];
			RS2Curve_Points[1] = RS1Curve_Points[1];
			RS2Curve_Points[2] = RS1Curve_Points[2];
			
			RS2Curve_Points[3].X = coorRect.Left + xspace * 9;
			RS2Curve_Points[3].Y = coorRect.Bottom - yspace * 5;
			
			RS2Curve_Points[4].X = coorRect.Right - xspace * 10;
			RS2Curve_Points[4].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[5].X = coorRect.Right - xspace * 4;
			RS2Curve_Points[5].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[6] = RS1Curve_Points[4];
			RS2Curve_Points[7] = RS1Curve_Points[5];

			MSCurve_Points[0] = RS2Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 6;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 6;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[3] = RS2Curve_Points[5];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 80;
			timingRect.Offset(20, coorRect.Height + 55);

			// The strip is divided into thirds, each trace 10 pixels lower in its high level than
			// the band above. With yspace2 = 26, the levels measured from the strip top are 0 and
			// 21 for start, 31 and 52 for X0, 62 and 80 for X1.
			int yspace2 = (int)(timingRect.Height / 3);

			int x1 = timingRect.Left + xspace * 2;
			int x2 = x1 + xspace * 4;
			
			// The X0 pulse begins three columns after the start pulse ends and lasts four columns.
			int x3 = x2 + xspace * 3;
			int x4 = x3 + xspace * 4;

			// y5 and y6 are X positions: the X1 pulse begins one column plus 10 pixels after the
			// X0 pulse ends and lasts four columns. Its vertical levels are y5_1 and y6_1.
			int y5 = x4 + xspace + 10;
			int y6 = y5 + xspace * 4;

			int y1 = timingRect.Top;
			int y2 = timingRect.Top + yspace2 - 5;
			int y3 = y2 + 10;
			int y4 = y3 + yspace2 - 5;
			int y5_1 = y4 + 10;
			int y6_1 = timingRect.Bottom;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;

			X1Timing_Points[0].X = timingRect.Left;
			X1Timing_Points[0].Y = y6_1;
			
			X1Timing_Points[1].X = y5;
			X1Timing_Points[1].Y = y6_1;
			
			X1Timing_Points[2].X = y5;
			X1Timing_Points[2].Y = y5_1;
			
			X1Timing_Points[3].X = y6;
			X1Timing_Points[3].Y = y5_1;
			
			X1Timing_Points[4].X = y6;
			X1Timing_Points[4].Y = y6_1;
			
			X1Timing_Points[5].X = timingRect.Right;
			X1Timing_Points[5].Y = y6_1;
		}

		private void IntSecondMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			IntSecondMode_Curves_Draw(g, coorRect);
			IntSecondMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Draws the two-speed outline with a dashed line from the speed step to the X0 rising
		/// edge, and a dashed vertical marker from the second plateau down to the X1 rising edge.
		/// Only the area after the X1 edge is filled.
		/// </summary>
		private void IntSecondMode_Curves_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RS2Curve_Points);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			Point p1 = RS2Curve_Points[3];
			Point p2 = X0Timing_Points[2];
			g.DrawLine(pen, p1, p2);
			
			p1 = RS2Curve_Points[5];
			p2 = X1Timing_Points[2];
			p1.X = p2.X;
			g.DrawLine(pen, p1, p2);
			
			// p2 is moved to axis height, so the polygon runs from the marker on the second
			// plateau along the plateau end, the falling ramp and the axis back under the marker.
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			p2.Y = RS2Curve_Points[7].Y;
			Point[] fillpts = new Point[]{p1, RS2Curve_Points[5], RS2Curve_Points[6], RS2Curve_Points[7], p2};
			g.FillPolygon(fBrush, fillpts);

			g.DrawLine(sArrowPenThick, RS2Curve_Points[1], RS2Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[2], RS2Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[3], RS2Curve_Points[4]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[4], RS2Curve_Points[5]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[5], RS2Curve_Points[6]);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = RS2Curve_Points[3];
			p1.X += 30;
			p1.Y = MSCurve_Points[2].Y;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 5);

			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS2Curve_Points[1], RS2Curve_Points[6]);

			p1 = RS2Curve_Points[1];
			p1.X += 10;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS2Curve_Points[2];
			p1.X = MSCurve_Points[1].X + 5;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);
			
			p1 = RS2Curve_Points[4];
			p1.X += 40;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed2_Draw(g, p1, p2, 5);
			
			// Only targetAddress1 is drawn in this mode, placed 98 pixels left of the falling bias
			// corner.
			p1 = RS2Curve_Points[6];
			p1.X -= 98;
			
			p2 = RS2Curve_Points[7];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
		}

		/// <summary>
		/// Draws three step traces with arrows on their rising edges and a caption above each
		/// trace's low level at the strip's left edge. DrawString is called without the shared
		/// StringFormat, so these captions lay out from the top-left of each 18-pixel rectangle.
		/// </summary>
		private void IntSecondMode_Timing_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, STTiming_Points);
			g.DrawLines(pen, X0Timing_Points);
			g.DrawLines(pen, X1Timing_Points);

			g.DrawLine(sArrowPenThick, STTiming_Points[1], STTiming_Points[2]);
			g.DrawLine(sArrowPenThick, X0Timing_Points[1], X0Timing_Points[2]);
			g.DrawLine(sArrowPenThick, X1Timing_Points[1], X1Timing_Points[2]);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = TextColor;
			
			Rectangle rect1 = new Rectangle(drawRect.Left, STTiming_Points[0].Y - 18, 40, 18);
			g.DrawString(textStartup, this.Font, fBrush, rect1);
			
			Rectangle rect2 = new Rectangle(drawRect.Left, X0Timing_Points[0].Y - 18, 120, 18);
			g.DrawString(textIntX0, this.Font, fBrush, rect2);
			
			Rectangle rect3 = new Rectangle(drawRect.Left, X1Timing_Points[0].Y - 18, 120, 18);
			g.DrawString(textIntX1, this.Font, fBrush, rect3);
		}
		
		/// <summary>
		/// Single-speed grid with a two-trace strip. Curve_StopPoint is one column after the X0
		/// rising edge at bias height; at the default size x3 is 232 and the stop point is (264,
		/// 122).
		/// </summary>
		private void IntStopMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 130;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 10);
			int yspace = (int)(coorRect.Height / 4);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			MSCurve_Points[0] = RS1Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 3;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 3;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[3] = RS1Curve_Points[3];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 60;
			timingRect.Offset(20, coorRect.Height + 55);

			// Strip X positions reuse the chart's xspace; the X0 pulse rises three columns plus 20
			// pixels after the start pulse falls.
			int x1 = timingRect.Left + xspace;
			int x2 = x1 + xspace * 2;
			int x3 = x2 + xspace * 3 + 20;
			int x4 = x3 + xspace * 2;
			
			int y1 = timingRect.Top;
			int y2 = timingRect.Top + timingRect.Height / 2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;

			Curve_StopPoint.X = x3 + xspace;
			Curve_StopPoint.Y = RS1Curve_Points[1].Y;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
		}

		private void IntStopMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			IntStopMode_Curve_Draw(g, coorRect);
			IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Fills the whole trapezoid, then draws a dashed marker at the X0 edge's X from the
		/// plateau down to the X0 trace, and a thick arrow from that plateau point to
		/// Curve_StopPoint.
		/// </summary>
		private void IntStopMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			g.DrawLines(pen, RS1Curve_Points);
			g.FillPolygon(fBrush, RS1Curve_Points);
			
			g.DrawLine(sArrowPenThick, RS1Curve_Points[1], RS1Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[2], RS1Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[3], RS1Curve_Points[4]);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			
			Point p1 = RS1Curve_Points[3];
			Point p2 = X0Timing_Points[2];
			p1.X = p2.X;
			g.DrawLine(pen, p1, p2);
			
			g.DrawLine(sArrowPenThick, p1, Curve_StopPoint);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = MSCurve_Points[1];
			p1.X += 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 10);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS1Curve_Points[1], RS1Curve_Points[4]);

			p1 = RS1Curve_Points[0];
			p1.X += 20;
			
			p2 = RS1Curve_Points[1];
			p2.X += 20;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS1Curve_Points[2];
			// Run-speed arrow a third of the way along the plateau plus 20 pixels.
			p1.X += (int)((RS1Curve_Points[3].X - p1.X) / 3) + 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 10);
			
			p1 = Curve_StopPoint;
			p1.X -= 30;
			
			p2 = p1;
			p2.Y += 50;
			
			TargetAddress1_Draw(g, p1, p2);
		}
		
		/// <summary>
		/// Lays out the timing strip first because the curve takes its X positions from it. xspace
		/// divides the full drawing width, not coorRect, by 20, so it is 19 at the default width of
		/// 389. The two traces are complementary, switching level with sloped edges between columns
		/// 1 and 2, 6 and 7, and 11 and 12.
		/// </summary>
		private void VarSpeedMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 100;
			coorRect.Offset(20, 40);

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 30;
			timingRect.Offset(20, coorRect.Height + 55);
			
			int xspace = (int)(drawRect.Width / 20);
			
			VarsTiming_Points1[0].X = timingRect.Left;
			VarsTiming_Points1[0].Y = timingRect.Top;
			
			VarsTiming_Points1[1].X = timingRect.Left + xspace;
			VarsTiming_Points1[1].Y = timingRect.Top;
			
			VarsTiming_Points1[2].X = timingRect.Left + xspace * 2;
			VarsTiming_Points1[2].Y = timingRect.Bottom;
			
			VarsTiming_Points1[3].X = timingRect.Left + xspace * 6;
			VarsTiming_Points1[3].Y = timingRect.Bottom;

			VarsTiming_Points1[4].X = timingRect.Left + xspace * 7;
			VarsTiming_Points1[4].Y = timingRect.Top;
			
			VarsTiming_Points1[5].X = timingRect.Left + xspace * 11;
			VarsTiming_Points1[5].Y = timingRect.Top;
			
			VarsTiming_Points1[6].X = timingRect.Left + xspace * 12;
			VarsTiming_Points1[6].Y = timingRect.Bottom;
						
			VarsTiming_Points1[7].X = timingRect.Right;
			VarsTiming_Points1[7].Y = timingRect.Bottom;

			VarsTiming_Points2[0].X = timingRect.Left;
			VarsTiming_Points2[0].Y = timingRect.Bottom;
			
			VarsTiming_Points2[1].X = timingRect.Left + xspace;
			VarsTiming_Points2[1].Y = timingRect.Bottom;
			
			VarsTiming_Points2[2].X = timingRect.Left + xspace * 2;
			VarsTiming_Points2[2].Y = timingRect.Top;
			
			VarsTiming_Points2[3].X = timingRect.Left + xspace * 6;
			VarsTiming_Points2[3].Y = timingRect.Top;

			VarsTiming_Points2[4].X = timingRect.Left + xspace * 7;
			VarsTiming_Points2[4].Y = timingRect.Bottom;
			
			VarsTiming_Points2[5].X = timingRect.Left + xspace * 11;
			VarsTiming_Points2[5].Y = timingRect.Bottom;
			
			VarsTiming_Points2[6].X = timingRect.Left + xspace * 12;
			VarsTiming_Points2[6].Y = timingRect.Top;
						
			VarsTiming_Points2[7].X = timingRect.Right;
			VarsTiming_Points2[7].Y = timingRect.Top;
			
			// The switch points lie halfway through the second and third transitions at the
			// strip's middle height, and the curve's speed changes are placed at the same X so
			// vertical dashed markers can join them.
			int x = (int)(xspace / 2);
			int y = (int)(timingRect.Height / 2);
			VarSwitch_Point1.X = VarsTiming_Points1[3].X + x;
			VarSwitch_Point1.Y = timingRect.Top + y;

			VarSwitch_Point2.X = VarsTiming_Points1[5].X + x;
			VarSwitch_Point2.Y = VarSwitch_Point1.Y;
			
			// Curve rows are eighths of coorRect's height. The curve starts halfway through the
			// first transition, jumps to bias height, ramps up two rows over two columns, holds to
			// the first switch, ramps one row higher, holds to the second switch, ramps down two
			// rows, holds to two columns from the right, then falls to the bias corner and the
			// axis.
			int yspace = (int)(coorRect.Height / 8);
			
			VARCurve_Points[0].X = VarsTiming_Points1[1].X + x;
			VARCurve_Points[0].Y = coorRect.Bottom;
			
			VARCurve_Points[1].X = VARCurve_Points[0].X;
			VARCurve_Points[1].Y = coorRect.Bottom - yspace * 2;
			
			VARCurve_Points[2].X = VARCurve_Points[1].X + xspace * 2;
			VARCurve_Points[2].Y = VARCurve_Points[1].Y - yspace * 2;
			
			VARCurve_Points[3].X = VarSwitch_Point1.X;
			VARCurve_Points[3].Y = VARCurve_Points[2].Y;
			
			VARCurve_Points[4].X = VARCurve_Points[3].X + xspace;
			VARCurve_Points[4].Y = VARCurve_Points[3].Y - yspace;
			
			VARCurve_Points[5].X = VarSwitch_Point2.X;
			VARCurve_Points[5].Y = VARCurve_Points[4].Y;
			
			VARCurve_Points[6].X = VARCurve_Points[5].X + xspace * 2;
			VARCurve_Points[6].Y = VARCurve_Points[5].Y + yspace * 2;
			
			VARCurve_Points[7].X = coorRect.Right - xspace * 2;
			VARCurve_Points[7].Y = coorRect.Bottom - yspace * 3;
			
			VARCurve_Points[8].X = coorRect.Right - xspace;
			VARCurve_Points[8].Y = coorRect.Bottom - yspace * 2;
			
			VARCurve_Points[9].X = VARCurve_Points[8].X;
			VARCurve_Points[9].Y = coorRect.Bottom;

			// MSCurve continues the first ramp up two more rows, then comes down three rows over
			// three columns to the start of the final ramp.
			MSCurve_Points[0] = VARCurve_Points[2];
			
			MSCurve_Points[1].X = VARCurve_Points[2].X + xspace * 2;
			MSCurve_Points[1].Y = VARCurve_Points[2].Y - yspace * 2;
			
			MSCurve_Points[2].X = VARCurve_Points[7].X - xspace * 3;
			MSCurve_Points[2].Y = VARCurve_Points[7].Y - yspace * 3;
			
			MSCurve_Points[3] = VARCurve_Points[7];
		}

		private void VarSpeedMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			VarSpeed_Curve_Draw(g, coorRect);
			VarSpeedMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, VARCurve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], VARCurve_Points[8]);
		}

		/// <summary>
		/// Fills the outline as a polygon closed along the axis, and draws direction arrows on
		/// every segment up to the end of the last ramp down and on the final ramp, leaving the
		/// last hold without one.
		/// </summary>
		private void VarSpeed_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, VARCurve_Points);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			g.FillPolygon(fBrush, VARCurve_Points);
			
			g.DrawLine(sArrowPenThick, VARCurve_Points[1], VARCurve_Points[2]);
			g.DrawLine(sArrowPenThick, VARCurve_Points[2], VARCurve_Points[3]);
			g.DrawLine(sArrowPenThick, VARCurve_Points[3], VARCurve_Points[4]);
			g.DrawLine(sArrowPenThick, VARCurve_Points[4], VARCurve_Points[5]);
			g.DrawLine(sArrowPenThick, VARCurve_Points[5], VARCurve_Points[6]);
			g.DrawLine(sArrowPenThick, VARCurve_Points[7], VARCurve_Points[8]);

			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;

			// VARCurve_Points[3] already sits at the first switch point's X, so the dashed marker
			// is vertical down to the strip.
			Point p1 = VARCurve_Points[3];
			p1.X = VarSwitch_Point1.X;
			
			Point p2 = VarSwitch_Point1;
			
			g.DrawLine(pen, p1, p2);
			
			p1 = VARCurve_Points[5];
			p1.X = VarSwitch_Point2.X;
			
			p2 = VarSwitch_Point2;
			g.DrawLine(pen, p1, p2);
			
			g.DrawLine(pen, VARCurve_Points[1], VARCurve_Points[8]);

			p1 = VARCurve_Points[1];
			p1.X += 20;
			
			p2 = VARCurve_Points[0];
			p2.X = p1.X;
			
			BiasSpeed_Draw(g, p1, p2);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = MSCurve_Points[1];
			p1.X += 15;
			
			p2 = VARCurve_Points[0];
			p2.X = p1.X;
			
			// yOffset of half the arrow length minus 18 centres the 36-pixel name and value pair
			// on the arrow's midpoint.
			MaxSpeed_Draw(g, p1, p2, (int)((p2.Y-p1.Y)/2f-18));

			// Variable-speed arrow 50 pixels left of the end of the second hold.
			p1 = VARCurve_Points[5];
			p1.X -= 50;
			
			p2 = VARCurve_Points[0];
			p2.X = p1.X;
				
			VarSpeed_Draw(g, p1, p2, (int)((p2.Y-p1.Y)/2f-18));
		}
		
		/// <summary>
		/// Draws both traces, the run-speed caption at the strip's left end, and three fixed
		/// numeric labels centred in high stretches of the traces; those labels are literal text,
		/// not parameter values.
		/// </summary>
		private void VarSpeedMode_Timing_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, VarsTiming_Points1);
			g.DrawLines(pen, VarsTiming_Points2);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = TextColor;
			// Switches the shared format to centred; the later helpers that need Near set it again
			// themselves.
			textFormat.Alignment = StringAlignment.Center;
			
			Rectangle rect = new Rectangle(VarsTiming_Points1[0], new Size(80, drawRect.Height));
			rect.Offset(-25, 1);
			g.DrawString(textRunSpeed, this.Font, fBrush, rect, textFormat);
			
			rect = new Rectangle(VarsTiming_Points2[2], new Size(VarsTiming_Points2[3].X - VarsTiming_Points2[2].X, drawRect.Height));
			rect.Offset(0, 1);
			g.DrawString("1200", this.Font, fBrush, rect, textFormat);
			
			rect = new Rectangle(VarsTiming_Points1[4], new Size(VarsTiming_Points1[5].X - VarsTiming_Points1[4].X, drawRect.Height));
			rect.Offset(0, 1);
			g.DrawString("2000", this.Font, fBrush, rect, textFormat);

			rect = new Rectangle(VarsTiming_Points2[6], new Size(VarsTiming_Points2[7].X - VarsTiming_Points2[6].X, drawRect.Height));
			rect.Offset(0, 1);
			g.DrawString("500", this.Font, fBrush, rect, textFormat);
		}
		
		/// <summary>
		/// Same layout as the single-speed mode: identical trapezoid grid, max-speed guide and
		/// 30-pixel single-trace strip.
		/// </summary>
		private void RVSVAMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 100;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 10);
			int yspace = (int)(coorRect.Height / 4);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			MSCurve_Points[0] = RS1Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 3;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 3;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[3] = RS1Curve_Points[3];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 30;
			timingRect.Offset(20, coorRect.Height + 55);
			
			int xspace2 = (int)(timingRect.Width / 10);
			int x1 = timingRect.Left + xspace2;
			int x2 = x1 + xspace2 * 2;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = timingRect.Bottom;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = timingRect.Bottom;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = timingRect.Top;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = timingRect.Top;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = timingRect.Bottom;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = timingRect.Bottom;
		}

		private void RVSVAMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			RVSVAMode_Curve_Draw(g, coorRect);
			FirstMode_SecondMode_RVSVAMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Same steps, offsets and order as FirstMode_Curve_Draw.
		/// </summary>
		private void RVSVAMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			pen.Color = LineColor;
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.FillPolygon(fBrush, RS1Curve_Points);
			g.DrawLines(pen, RS1Curve_Points);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			Point p1 = MSCurve_Points[1];
			p1.X += 20;
			
			Point p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 15);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS1Curve_Points[1], RS1Curve_Points[4]);

			p1 = RS1Curve_Points[0];
			p1.X += 20;
			
			p2 = RS1Curve_Points[1];
			p2.X += 20;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS1Curve_Points[2];
			p1.X += (RS1Curve_Points[3].X - p1.X) / 2 + 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);
			
			p1 = RS1Curve_Points[4];
			p1.X -= 110;
			
			p2 = RS1Curve_Points[5];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
			
			sArrowPenThick.Width = 2;
			g.DrawLine(sArrowPenThick, RS1Curve_Points[1], RS1Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[2], RS1Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[3], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Lays out, on the 20 by 8 grid, a profile that climbs to row 4, holds, dips to row 3 at
		/// column 10, then climbs to a higher hold at row 5 before ramping down. RFLICurve_Points2
		/// branches from the dip down to the axis at column 11.
		/// </summary>
		private void RFLIMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 130;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 20);
			int yspace = (int)(coorRect.Height / 8);
			
			RFLICurve_Points1[0].X = coorRect.Left + xspace * 2;
			RFLICurve_Points1[0].Y = coorRect.Bottom;
			
			RFLICurve_Points1[1].X = coorRect.Left + xspace * 2;
			RFLICurve_Points1[1].Y = coorRect.Bottom - yspace * 2;

			RFLICurve_Points1[2].X = coorRect.Left + xspace * 4;
			RFLICurve_Points1[2].Y = coorRect.Bottom - yspace * 4;

			RFLICurve_Points1[3].X = coorRect.Left + xspace * 9;
			RFLICurve_Points1[3].Y = coorRect.Bottom - yspace * 4;

			RFLICurve_Points1[4].X = coorRect.Left + xspace * 10;
			RFLICurve_Points1[4].Y = coorRect.Bottom - yspace * 3;

			RFLICurve_Points1[5].X = coorRect.Left + xspace * 12;
			RFLICurve_Points1[5].Y = coorRect.Bottom - yspace * 5;

			RFLICurve_Points1[6].X = coorRect.Right - xspace * 5;
			RFLICurve_Points1[6].Y = coorRect.Bottom - yspace * 5;

			RFLICurve_Points1[7].X = coorRect.Right - xspace * 2;
			RFLICurve_Points1[7].Y = coorRect.Bottom - yspace * 2;

			RFLICurve_Points1[8].X = coorRect.Right - xspace * 2;
			RFLICurve_Points1[8].Y = coorRect.Bottom;

			RFLICurve_Points2[0] = RFLICurve_Points1[4];

			RFLICurve_Points2[1].X = coorRect.Left + xspace * 11;
			RFLICurve_Points2[1].Y = coorRect.Bottom - yspace * 2;

			RFLICurve_Points2[2].X = coorRect.Left + xspace * 11;
			RFLICurve_Points2[2].Y = coorRect.Bottom;
			
			MSCurve_Points[0] = RFLICurve_Points1[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 6;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 6;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[3] = RFLICurve_Points1[6];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 60;
			timingRect.Offset(20, coorRect.Height + 55);
			
			int xspace2 = (int)(timingRect.Width / 10);
			int x1 = timingRect.Left + xspace2;
			int x2 = x1 + xspace2 * 2;
			// X0's rising edge is taken from the dip point rather than the strip's grid, so the
			// dashed connector drawn from the dip to that edge is vertical.
			int x3 = RFLICurve_Points1[4].X;
			int x4 = x3 + xspace2 * 2;

			int y1 = timingRect.Top;
			int y2 = timingRect.Top + timingRect.Height / 2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
		}

		private void RFLIMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			RFLIMode_Curve_Draw(g, coorRect);
			IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RFLICurve_Points1[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RFLICurve_Points1[7]);
		}

		/// <summary>
		/// Fills the whole profile, draws the branch to the axis as a thick dashed line, and joins
		/// the dip to the X0 rising edge with a thin dashed line.
		/// </summary>
		private void RFLIMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RFLICurve_Points1);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			g.FillPolygon(fBrush, RFLICurve_Points1);
			
			pen.Width = 2;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, RFLICurve_Points2);
			
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[1], RFLICurve_Points1[2]);
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[2], RFLICurve_Points1[3]);
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[3], RFLICurve_Points1[4]);
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[4], RFLICurve_Points1[5]);
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[5], RFLICurve_Points1[6]);
			g.DrawLine(sArrowPenThick, RFLICurve_Points1[6], RFLICurve_Points1[7]);

			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			
			g.DrawLine(pen, RFLICurve_Points1[4], X0Timing_Points[2]);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			Point p1 = RFLICurve_Points1[3];
			p1.X = MSCurve_Points[1].X + 5;
			p1.Y = MSCurve_Points[1].Y;
			
			Point p2 = RFLICurve_Points1[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 5);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RFLICurve_Points1[1], RFLICurve_Points1[7]);

			p1 = RFLICurve_Points1[1];
			p1.X += 20;
			
			p2 = RFLICurve_Points1[0];
			p2.X = p1.X;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RFLICurve_Points1[2];
			p1.X = MSCurve_Points[1].X + 25;
			
			p2 = RFLICurve_Points1[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);

			// First target box 98 pixels left of the branch, centred between bias height and the
			// axis.
			p1 = RFLICurve_Points2[1];
			p1.X = RFLICurve_Points2[1].X - 98;
			
			p2 = RFLICurve_Points2[2];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);

			p1 = RFLICurve_Points1[5];
			p1.X += 30;
			
			p2 = RFLICurve_Points1[8];
			p2.X = p1.X;
			
			RunSpeed2_Draw(g, p1, p2, 15);

			p1 = RFLICurve_Points1[7];
			p1.X -= 98;
			
			p2 = RFLICurve_Points1[8];
			p2.X = p1.X;
			
			TargetAddress2_Draw(g, p1, p2);
		}

		/// <summary>
		/// Single-speed grid with a two-trace strip, plus a dashed divider a quarter column before
		/// the X0 rising edge, running from plateau height to the axis. At the default size the
		/// edge is at 200 and the divider at 192.
		/// </summary>
		private void MIFSMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 130;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 10);
			int yspace = (int)(coorRect.Height / 4);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			MSCurve_Points[0] = RS1Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 3;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 3;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			MSCurve_Points[3] = RS1Curve_Points[3];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 60;
			timingRect.Offset(20, coorRect.Height + 55);

			int xspace2 = (int)(timingRect.Width / 10);
			int x1 = timingRect.Left + xspace2;
			int x2 = x1 + xspace2 * 2;
			int x3 = x2 + xspace2 * 2 + 20;
			int x4 = x3 + xspace2 * 2;

			int y1 = timingRect.Top;
			int y2 = timingRect.Top + timingRect.Height / 2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
			
			MaskIFS_TargetAddress2PointTop.X = X0Timing_Points[2].X - xspace / 4;
			MaskIFS_TargetAddress2PointTop.Y = RS1Curve_Points[2].Y;
			
			MaskIFS_TargetAddress2PointBtm = MaskIFS_TargetAddress2PointTop;
			MaskIFS_TargetAddress2PointBtm.Y = RS1Curve_Points[0].Y;
		}

		private void MIFSMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			MaskIntFirstMode_Curve_Draw(g, coorRect);
			IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Fills the area after the X0 edge in FillColor1 and the area from the start to the
		/// divider in FillColor2; the strip between divider and edge gets no fill.
		/// </summary>
		private void MaskIntFirstMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Color = LineColor;
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RS1Curve_Points);
			
			Point p1 = RS1Curve_Points[2];
			Point p2 = X0Timing_Points[2];
			p1.X = p2.X;
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, p1, p2);
			
			p2.Y = RS1Curve_Points[0].Y;
			Point[] fillpts = new Point[]{p1, RS1Curve_Points[3], RS1Curve_Points[4], RS1Curve_Points[5], p2};
			SolidBrush fillbrush = brush;
			fillbrush.Color = FillColor1;
			g.FillPolygon(fillbrush, fillpts);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, MaskIFS_TargetAddress2PointTop, MaskIFS_TargetAddress2PointBtm);
			
			Point[] fillpts2 = new Point[]{RS1Curve_Points[0], RS1Curve_Points[1], RS1Curve_Points[2], MaskIFS_TargetAddress2PointTop, MaskIFS_TargetAddress2PointBtm};
			fillbrush.Color = FillColor2;
			g.FillPolygon(fillbrush, fillpts2);
			
			g.DrawLine(sArrowPenThick, RS1Curve_Points[1], RS1Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[2], RS1Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS1Curve_Points[3], RS1Curve_Points[4]);
			
			pen.Width = 1f;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = MSCurve_Points[1];
			p1.X += 20;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 10);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS1Curve_Points[1], RS1Curve_Points[4]);

			p1 = RS1Curve_Points[0];
			p1.X += 20;
			
			p2 = RS1Curve_Points[1];
			p2.X += 20;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS1Curve_Points[2];
			p1.X += (RS1Curve_Points[3].X - p1.X) / 2 + 40;
			
			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 10);
			
			p1 = RS1Curve_Points[4];
			p1.X -= 100;
			
			p2 = RS1Curve_Points[5];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
			
			// Second target box 100 pixels left of the divider, centred between bias height and
			// the axis, inside the FillColor2 area.
			p1 = RS1Curve_Points[1];
			p1.X = MaskIFS_TargetAddress2PointTop.X;
			p1.X -= 100;

			p2 = RS1Curve_Points[0];
			p2.X = p1.X;
			TargetAddress2_Draw(g, p1, p2);
		}
		
		/// <summary>
		/// Lays out a profile without ramps: the line stays on the axis to column 6, rises to three
		/// quarters of the height at column 9, holds to five columns from the right and returns to
		/// the axis two columns from the right. The strip starts 45 pixels below the chart, since
		/// coorRect's top is 40 and the strip's offset is coorRect.Height + 85, leaving room for
		/// the ticks and boxes under the axis.
		/// </summary>
		private void ISYNCMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 160;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 20);
			int yspace = (int)(coorRect.Height / 4);
			
			IntSyncCurve_Points[0].X = coorRect.Left + xspace * 2;
			IntSyncCurve_Points[0].Y = coorRect.Bottom;
			
			IntSyncCurve_Points[1].X = coorRect.Left + xspace * 6;
			IntSyncCurve_Points[1].Y = coorRect.Bottom;
			
			IntSyncCurve_Points[2].X = coorRect.Left + xspace * 9;
			IntSyncCurve_Points[2].Y = coorRect.Bottom - yspace * 3;
			
			IntSyncCurve_Points[3].X = coorRect.Right - xspace * 5;
			IntSyncCurve_Points[3].Y = coorRect.Bottom - yspace * 3;
			
			IntSyncCurve_Points[4].X = coorRect.Right - xspace * 2;
			IntSyncCurve_Points[4].Y = coorRect.Bottom;

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 60;
			timingRect.Offset(20, coorRect.Height + 85);

			int xspace2 = (int)(timingRect.Width / 20);
			int x1 = timingRect.Left + xspace2 * 2;
			int x2 = x1 + xspace2 * 2;
			// The X0 pulse rises eight columns plus 20 pixels after the start pulse falls;
			// ISYNCMode_Curve_Draw fills from this edge on.
			int x3 = x2 + xspace2 * 8 + 20;
			int x4 = x3 + xspace2 * 2;

			int y1 = timingRect.Top;
			int y2 = timingRect.Top + timingRect.Height / 2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;
			
			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
		}
		
		/// <summary>
		/// Uses its own axes, with a gear-ratio caption, and draws no acceleration, deceleration,
		/// bias or max-speed dimensions.
		/// </summary>
		private void ISYNCMode_Draw(Graphics g)
		{
			IntSync_Coordinate_Draw(g, coorRect);
			ISYNCMode_Curve_Draw(g, coorRect);
			IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(g, timingRect);
		}

		/// <summary>
		/// Draws the line, its fill after the X0 edge, vertical edges at the rise and fall, five
		/// 30-pixel ticks below the axis at the curve's corner columns, and the value boxes placed
		/// relative to those ticks.
		/// </summary>
		private void ISYNCMode_Curve_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Color = LineColor;
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, IntSyncCurve_Points);
			
			Point p1 = IntSyncCurve_Points[2];
			Point p2 = X0Timing_Points[2];
			p1.X = p2.X;
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, p1, p2);
			
			p2.Y = IntSyncCurve_Points[0].Y;
			Point[] fillpts = new Point[]{p1, IntSyncCurve_Points[3], IntSyncCurve_Points[4], p2};
			SolidBrush fillbrush = brush;
			fillbrush.Color = FillColor1;
			g.FillPolygon(fillbrush, fillpts);
			
			g.DrawLine(sArrowPenThick, IntSyncCurve_Points[0], IntSyncCurve_Points[1]);
			g.DrawLine(sArrowPenThick, IntSyncCurve_Points[2], IntSyncCurve_Points[3]);

			Point p3 = IntSyncCurve_Points[2];
			Point p4 = IntSyncCurve_Points[1];
			p4.X = p3.X;
			g.DrawLine(pen, p3, p4);
			
			p3 = IntSyncCurve_Points[3];
			p4 = IntSyncCurve_Points[4];
			p4.X = p3.X;
			g.DrawLine(pen, p3, p4);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Solid;
			// Every tick starts at axis height: ticks 2 and 3 take their X from the raised corners
			// but their Y from point 0, which lies on the axis.
			IntSyncX_TopPoints[0] = IntSyncCurve_Points[0];
			IntSyncX_BtmPoints[0] = IntSyncX_TopPoints[0];
			IntSyncX_BtmPoints[0].Y += 30;
			g.DrawLine(pen, IntSyncX_TopPoints[0], IntSyncX_BtmPoints[0]);
			
			IntSyncX_TopPoints[1] = IntSyncCurve_Points[1];
			IntSyncX_BtmPoints[1] = IntSyncX_TopPoints[1];
			IntSyncX_BtmPoints[1].Y += 30;
			g.DrawLine(pen, IntSyncX_TopPoints[1], IntSyncX_BtmPoints[1]);
 
			IntSyncX_TopPoints[2] = IntSyncCurve_Points[2];
			IntSyncX_TopPoints[2].Y = IntSyncX_TopPoints[0].Y;
			IntSyncX_BtmPoints[2] = IntSyncX_TopPoints[2];
			IntSyncX_BtmPoints[2].Y += 30;
			g.DrawLine(pen, IntSyncX_TopPoints[2], IntSyncX_BtmPoints[2]);
			
			IntSyncX_TopPoints[3] = IntSyncCurve_Points[3];
			IntSyncX_TopPoints[3].Y = IntSyncX_TopPoints[0].Y;
			IntSyncX_BtmPoints[3] = IntSyncX_TopPoints[3];
			IntSyncX_BtmPoints[3].Y += 30;
			g.DrawLine(pen, IntSyncX_TopPoints[3], IntSyncX_BtmPoints[3]);

			IntSyncX_TopPoints[4] = IntSyncCurve_Points[4];
			IntSyncX_BtmPoints[4] = IntSyncX_TopPoints[4];
			IntSyncX_BtmPoints[4].Y += 30;
			g.DrawLine(pen, IntSyncX_TopPoints[4], IntSyncX_BtmPoints[4]);
			
			// A 200-pixel horizontal line at the raised height ends 10 pixels before the rise and
			// separates the two run-speed boxes drawn above and below it.
			p3 = IntSyncCurve_Points[2];
			p4 = IntSyncCurve_Points[3];
			p4.Y = p3.Y;
			p3.X = IntSyncCurve_Points[2].X - 210;
			p4.X = p3.X + 200;
			g.DrawLine(pen, p3, p4);

            // rect starts 23 pixels above that line; the 28-pixel offset puts the second box's top
            // 5 pixels below it.
            Rectangle rect = new Rectangle(p3.X, p3.Y-23, 200, 18);
            IntSync_RunSpeed1_Draw(g, rect);
            rect.Offset(0, 28);
            IntSync_RunSpeed2_Draw(g, rect);

            // Preset, first target and second target boxes go in the gaps between ticks 0 and 1, 1
            // and 2, and 3 and 4.
            rect = new Rectangle(IntSyncX_TopPoints[0].X, IntSyncX_TopPoints[0].Y - 23, IntSyncX_TopPoints[1].X - IntSyncX_TopPoints[0].X, 18);
			IntSync_Preset_Draw(g, rect);

            rect = new Rectangle(IntSyncX_TopPoints[1].X, IntSyncX_TopPoints[0].Y - 23, IntSyncX_TopPoints[2].X - IntSyncX_TopPoints[1].X, 18);
			IntSync_TargetAddress1_Draw(g, rect);

			rect = new Rectangle(IntSyncX_TopPoints[3].X, IntSyncX_TopPoints[0].Y - 23, IntSyncX_TopPoints[4].X - IntSyncX_TopPoints[3].X, 18);
			IntSync_TargetAddress2_Draw(g, rect);

			// Third target box 15 pixels right of the X0 marker, with its name ending at the
			// marker's midpoint height.
			rect = new Rectangle(p1.X + 15, p1.Y + (p2.Y - p1.Y)/2 - 18, 100, 18);
			IntSync_TargetAddress3_Draw(g, rect);
		}

        /// <summary>
        /// Same axes as Coordinate_Draw, with the gear-ratio caption in a 60-pixel box instead of
        /// the 40-pixel speed caption. It uses the shared brush without setting its colour, relying
        /// on earlier helpers to have left TextColor.
        /// </summary>
        private void IntSync_Coordinate_Draw(Graphics g, Rectangle drawRect)
        {
            Point p1 = new Point(drawRect.Left, drawRect.Bottom);
            Point p2 = new Point(drawRect.Left, drawRect.Top + 10);
            Point p3 = new Point(drawRect.Right, drawRect.Bottom);
            g.DrawLine(sArrowPenThick, p1, p2);
            g.DrawLine(sArrowPenThick, p1, p3);
            
            textFormat.Alignment = StringAlignment.Center;
            Rectangle rect = new Rectangle(drawRect.Right, drawRect.Bottom - 8, 40, 18);
	        g.DrawString(textTime, this.Font, brush, rect, textFormat);
	        
	        rect = new Rectangle(p2.X - 20, p2.Y - 18, 60, 18);
	        g.DrawString(textGearRatio, this.Font, brush, rect, textFormat);
        }

        /// <summary>
        /// Splits the given rectangle: the first third holds the name and the rest, less 10 pixels,
        /// the value box. With a 200-pixel rectangle the name takes 66 pixels and the value box
        /// starts 66 pixels in and is 124 wide.
        /// </summary>
        private void IntSync_RunSpeed1_Draw(Graphics g, Rectangle rect)
        {

            Rectangle nameRect = rect;
            nameRect.Width = rect.Width / 3;
            runSpeed1.NameRect = nameRect;

            nameRect.Offset(nameRect.Width, 0);
            nameRect.Width = rect.Width - nameRect.Width - 10;
            runSpeed1.ValueRect = nameRect;

            brush.Color = TextColor;
            pen.DashStyle = DashStyle.Solid;
            textFormat.Alignment = StringAlignment.Center;

            nameRect = runSpeed1.NameRect;
            nameRect.Offset(0, 2);
            g.DrawString(runSpeed1.Name, this.Font, brush, nameRect, textFormat);

            // Non-short-circuit OR on two bools; either flag selects the highlighted image.
            if (runSpeed1.Focused | runSpeed1.Selected)
            {
                g.DrawImage(LabelImageHi, runSpeed1.ValueRect);
            }
            else
            {
                g.DrawImage(LabelImage, runSpeed1.ValueRect);
            }
            g.DrawRectangle(pen, runSpeed1.ValueRect);

            nameRect = runSpeed1.ValueRect;
            nameRect.Offset(0, 2);
            g.DrawString(runSpeed1.ValueText, this.Font, brush, nameRect, textFormat);
        }

        /// <summary>
        /// Same split as IntSync_RunSpeed1_Draw, stored into runSpeed2.
        /// </summary>
        private void IntSync_RunSpeed2_Draw(Graphics g, Rectangle rect)
        {

            Rectangle nameRect = rect;
            nameRect.Width = rect.Width / 3;
            runSpeed2.NameRect = nameRect;

            nameRect.Offset(nameRect.Width, 0);
            nameRect.Width = rect.Width - nameRect.Width - 10;
            runSpeed2.ValueRect = nameRect;

            brush.Color = TextColor;
            pen.DashStyle = DashStyle.Solid;
            textFormat.Alignment = StringAlignment.Center;

            nameRect = runSpeed2.NameRect;
            nameRect.Offset(0, 2);
            g.DrawString(runSpeed2.Name, this.Font, brush, nameRect, textFormat);

            if (runSpeed2.Focused | runSpeed2.Selected)
            {
                g.DrawImage(LabelImageHi, runSpeed2.ValueRect);
            }
            else
            {
                g.DrawImage(LabelImage, runSpeed2.ValueRect);
            }
            g.DrawRectangle(pen, runSpeed2.ValueRect);

            nameRect = runSpeed2.ValueRect;
            nameRect.Offset(0, 2);
            g.DrawString(runSpeed2.ValueText, this.Font, brush, nameRect, textFormat);
        }
        
        /// <summary>
        /// The name fills the given rectangle; the value box is 20 pixels narrower, centred, and 31
        /// pixels lower. Because the rectangle starts 23 pixels above the axis, the value box sits
        /// 8 pixels below the axis, between the 30-pixel ticks.
        /// </summary>
        private void IntSync_Preset_Draw(Graphics g, Rectangle rect)
        {
			Rectangle nameRect = rect;
			intSyncPreset.NameRect = nameRect;
			
			nameRect.Width -= 20;
			nameRect.Offset(10, 31);
			intSyncPreset.ValueRect = nameRect;

			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			nameRect = intSyncPreset.NameRect;
			nameRect.Offset(0, 2);
			g.DrawString(intSyncPreset.Name, this.Font, brush, nameRect, textFormat);
			
			if(intSyncPreset.Focused | intSyncPreset.Selected) {
				g.DrawImage(LabelImageHi, intSyncPreset.ValueRect);
			} else {
				g.DrawImage(LabelImage, intSyncPreset.ValueRect);
			}
			g.DrawRectangle(pen, intSyncPreset.ValueRect);

			nameRect = intSyncPreset.ValueRect;
			nameRect.Offset(0, 2);
			g.DrawString(intSyncPreset.ValueText, this.Font, brush, nameRect, textFormat);
        }
        
        private void IntSync_TargetAddress1_Draw(Graphics g, Rectangle rect)
        {
			Rectangle nameRect = rect;
			targetAddress1.NameRect = nameRect;
			
			nameRect.Width -= 20;
			nameRect.Offset(10, 31);
			targetAddress1.ValueRect = nameRect;

			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			nameRect = targetAddress1.NameRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress1.Name, this.Font, brush, nameRect, textFormat);
			
			// A section heading is drawn 20 pixels above the name.
			nameRect.Offset(0, -20);
			g.DrawString(textAccSection, this.Font, brush, nameRect, textFormat);

			if(targetAddress1.Focused | targetAddress1.Selected) {
				g.DrawImage(LabelImageHi, targetAddress1.ValueRect);
			} else {
				g.DrawImage(LabelImage, targetAddress1.ValueRect);
			}
			g.DrawRectangle(pen, targetAddress1.ValueRect);

			nameRect = targetAddress1.ValueRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress1.ValueText, this.Font, brush, nameRect, textFormat);
        }
        
        private void IntSync_TargetAddress2_Draw(Graphics g, Rectangle rect)
        {
			Rectangle nameRect = rect;
			targetAddress2.NameRect = nameRect;
			
			nameRect.Width -= 20;
			nameRect.Offset(10, 31);
			targetAddress2.ValueRect = nameRect;

			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			nameRect = targetAddress2.NameRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress2.Name, this.Font, brush, nameRect, textFormat);
			
			nameRect.Offset(0, -20);
			g.DrawString(textDecSection, this.Font, brush, nameRect, textFormat);

			if(targetAddress2.Focused | targetAddress2.Selected) {
				g.DrawImage(LabelImageHi, targetAddress2.ValueRect);
			} else {
				g.DrawImage(LabelImage, targetAddress2.ValueRect);
			}
			g.DrawRectangle(pen, targetAddress2.ValueRect);

			nameRect = targetAddress2.ValueRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress2.ValueText, this.Font, brush, nameRect, textFormat);
        }
        
        /// <summary>
        /// Value box directly under the name, 20 pixels lower, with the same width.
        /// </summary>
        private void IntSync_TargetAddress3_Draw(Graphics g, Rectangle rect)
        {
			Rectangle nameRect = rect;
			targetAddress3.NameRect = nameRect;
			
			nameRect.Offset(0, 20);
			targetAddress3.ValueRect = nameRect;

			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			nameRect = targetAddress3.NameRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress3.Name, this.Font, brush, nameRect, textFormat);
			
			if(targetAddress3.Focused | targetAddress3.Selected) {
				g.DrawImage(LabelImageHi, targetAddress3.ValueRect);
			} else {
				g.DrawImage(LabelImage, targetAddress3.ValueRect);
			}
			g.DrawRectangle(pen, targetAddress3.ValueRect);

			nameRect = targetAddress3.ValueRect;
			nameRect.Offset(0, 2);
			g.DrawString(targetAddress3.ValueText, this.Font, brush, nameRect, textFormat);
        }

		/// <summary>
		/// Uses the same two-speed points as the interrupt two-speed layout, a chart 120 pixels
		/// shorter, and a 50-pixel strip with start and X0 traces. The X0 pulse starts ten columns
		/// plus 10 pixels after the start pulse ends.
		/// </summary>
		private void RFLISSMode_DrawParams_Update(Rectangle drawRect)
		{
			coorRect = drawRect;
			coorRect.Width -= 60;
			coorRect.Height -= 120;
			coorRect.Offset(20, 40);

			int xspace = (int)(coorRect.Width / 20);
			int yspace = (int)(coorRect.Height / 8);
			
			RS1Curve_Points[0].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[0].Y = coorRect.Bottom;
			
			RS1Curve_Points[1].X = coorRect.Left + xspace * 2;
			RS1Curve_Points[1].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[2].X = coorRect.Left + xspace * 5;
			RS1Curve_Points[2].Y = coorRect.Bottom - yspace * 5;
			
			RS1Curve_Points[3].X = coorRect.Right - xspace * 4;
			RS1Curve_Points[3].Y = coorRect.Bottom - yspace * 6;
			
			RS1Curve_Points[4].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[4].Y = coorRect.Bottom - yspace * 2;
			
			RS1Curve_Points[5].X = coorRect.Right - xspace * 2;
			RS1Curve_Points[5].Y = coorRect.Bottom;

			RS2Curve_Points[0] = RS1Curve_Points[0];
			RS2Curve_Points[1] = RS1Curve_Points[1];
			RS2Curve_Points[2] = RS1Curve_Points[2];
			
			RS2Curve_Points[3].X = coorRect.Left + xspace * 9;
			RS2Curve_Points[3].Y = coorRect.Bottom - yspace * 5;
			
			RS2Curve_Points[4].X = coorRect.Right - xspace * 10;
			RS2Curve_Points[4].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[5].X = coorRect.Right - xspace * 4;
			RS2Curve_Points[5].Y = coorRect.Bottom - yspace * 4;

			RS2Curve_Points[6] = RS1Curve_Points[4];
			RS2Curve_Points[7] = RS1Curve_Points[5];

			MSCurve_Points[0] = RS2Curve_Points[2];
			
			MSCurve_Points[1].X = coorRect.Left + xspace * 6;
			MSCurve_Points[1].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[2].X = coorRect.Right - xspace * 6;
			MSCurve_Points[2].Y = coorRect.Bottom - yspace * 6;
			
			MSCurve_Points[3] = RS2Curve_Points[5];

			timingRect = drawRect;
			timingRect.Width -= 60;
			timingRect.Height = 50;
			timingRect.Offset(20, coorRect.Height + 55);

			// With the strip 50 pixels high, the start trace lies between the top and 20 pixels
			// down, and the X0 trace between 30 and 50 pixels down.
			int yspace2 = (int)(timingRect.Height / 2);
			
			int x1 = timingRect.Left + xspace * 2;
			int x2 = x1 + xspace * 2;
			
			int x3 = x2 + xspace * 10 + 10;
			int x4 = x3 + xspace * 2;

			int y1 = timingRect.Top;
			int y2 = timingRect.Top + yspace2 - 5;
			int y3 = y2 + 10;
			int y4 = timingRect.Bottom;

			STTiming_Points[0].X = timingRect.Left;
			STTiming_Points[0].Y = y2;
			
			STTiming_Points[1].X = x1;
			STTiming_Points[1].Y = y2;
			
			STTiming_Points[2].X = x1;
			STTiming_Points[2].Y = y1;
			
			STTiming_Points[3].X = x2;
			STTiming_Points[3].Y = y1;
			
			STTiming_Points[4].X = x2;
			STTiming_Points[4].Y = y2;
			
			STTiming_Points[5].X = timingRect.Right;
			STTiming_Points[5].Y = y2;

			X0Timing_Points[0].X = timingRect.Left;
			X0Timing_Points[0].Y = y4;
			
			X0Timing_Points[1].X = x3;
			X0Timing_Points[1].Y = y4;
			
			X0Timing_Points[2].X = x3;
			X0Timing_Points[2].Y = y3;
			
			X0Timing_Points[3].X = x4;
			X0Timing_Points[3].Y = y3;
			
			X0Timing_Points[4].X = x4;
			X0Timing_Points[4].Y = y4;
			
			X0Timing_Points[5].X = timingRect.Right;
			X0Timing_Points[5].Y = y4;
		}

		private void RFLISSMode_Draw(Graphics g)
		{
			Coordinate_Draw(g, coorRect);
			
			RFLISSMode_Curves_Draw(g, coorRect);
			RFLISSMode_Timing_Draw(g, timingRect);
			
			AccTime_Draw(g, RS1Curve_Points[1], MSCurve_Points[1]);
			DecTime_Draw(g, MSCurve_Points[2], RS1Curve_Points[4]);
		}

		/// <summary>
		/// Fills the region after the X0 edge in FillColor1, and the first-speed region, bounded by
		/// a dashed vertical line from the speed step to the axis, in FillColor2.
		/// </summary>
		private void RFLISSMode_Curves_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, RS2Curve_Points);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			Point p1 = RS2Curve_Points[5];
			Point p2 = X0Timing_Points[2];
			p1.X = p2.X;
			g.DrawLine(pen, p1, p2);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = FillColor1;
			p2.Y = RS2Curve_Points[7].Y;
			Point[] fillpts = new Point[]{p1, RS2Curve_Points[5], RS2Curve_Points[6], RS2Curve_Points[7], p2};
			g.FillPolygon(fBrush, fillpts);
			
			p1 = RS2Curve_Points[3];
			p2 = p1;
			p2.Y = RS2Curve_Points[0].Y;
			g.DrawLine(pen, p1, p2);
			
			fBrush.Color = FillColor2;
			// p1 equals RS2Curve_Points[3] here, so that point appears twice in a row, which
			// leaves the filled shape unchanged.
			Point[] fillpts2 = new Point[]{RS2Curve_Points[0], RS2Curve_Points[1], RS2Curve_Points[2], RS2Curve_Points[3], p1, p2};
			g.FillPolygon(fBrush, fillpts2);

			g.DrawLine(sArrowPenThick, RS2Curve_Points[1], RS2Curve_Points[2]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[2], RS2Curve_Points[3]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[3], RS2Curve_Points[4]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[4], RS2Curve_Points[5]);
			g.DrawLine(sArrowPenThick, RS2Curve_Points[5], RS2Curve_Points[6]);
			
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLines(pen, MSCurve_Points);
			
			p1 = RS2Curve_Points[3];
			p1.X += 30;
			p1.Y = MSCurve_Points[2].Y;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			MaxSpeed_Draw(g, p1, p2, 5);

			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			g.DrawLine(pen, RS2Curve_Points[1], RS2Curve_Points[6]);

			p1 = RS2Curve_Points[1];
			p1.X += 10;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			BiasSpeed_Draw(g, p1, p2);
			
			p1 = RS2Curve_Points[2];
			p1.X = MSCurve_Points[1].X + 5;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed1_Draw(g, p1, p2, 15);
			
			p1 = RS2Curve_Points[4];
			p1.X += 40;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			RunSpeed2_Draw(g, p1, p2, 5);
			
			// First target box 70 pixels left of the speed step, centred between bias height and
			// the axis.
			p1 = RS2Curve_Points[3];
			p1.Y = RS2Curve_Points[1].Y;
			p1.X -= 70;
			
			p2 = RS2Curve_Points[0];
			p2.X = p1.X;
			
			TargetAddress1_Draw(g, p1, p2);
			
			p1 = RS2Curve_Points[6];
			p1.X -= 98;
			
			p2 = RS2Curve_Points[7];
			p2.X = p1.X;
			
			TargetAddress2_Draw(g, p1, p2);
		}

		/// <summary>
		/// Same drawing as the two-trace strip used by the interrupt single-speed modes.
		/// </summary>
		private void RFLISSMode_Timing_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, STTiming_Points);
			g.DrawLines(pen, X0Timing_Points);

			g.DrawLine(sArrowPenThick, STTiming_Points[1], STTiming_Points[2]);
			g.DrawLine(sArrowPenThick, X0Timing_Points[1], X0Timing_Points[2]);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = TextColor;
			
			Rectangle rect1 = new Rectangle(drawRect.Left, STTiming_Points[0].Y - 18, 40, 18);
			g.DrawString(textStartup, this.Font, fBrush, rect1);
			
			Rectangle rect2 = new Rectangle(drawRect.Left, X0Timing_Points[0].Y - 18, 120, 18);
			g.DrawString(textIntX0, this.Font, fBrush, rect2);
		}
		
		/// <summary>
		/// Draws the speed and time axes with arrowheads. The vertical axis stops 10 pixels below
		/// coorRect's top so the speed caption fits above it, and the time caption's 40 by 18 box
		/// starts at the end of the horizontal axis, inside the 40-pixel right margin the layouts
		/// leave.
		/// </summary>
		private void Coordinate_Draw(Graphics g, Rectangle drawRect)
		{
			Point p1 = new Point(drawRect.Left, drawRect.Bottom);
			Point p2 = new Point(drawRect.Left, drawRect.Top + 10);
			Point p3 = new Point(drawRect.Right, drawRect.Bottom);
			g.DrawLine(sArrowPenThick, p1, p2);
			g.DrawLine(sArrowPenThick, p1, p3);
			
			textFormat.Alignment = StringAlignment.Center;
			Rectangle rect = new Rectangle(drawRect.Right, drawRect.Bottom - 8, 40, 18);
	        g.DrawString(textTime, this.Font, brush, rect, textFormat);
	        
	        rect = new Rectangle(p2.X - 20, p2.Y - 18, 40, 18);
	        g.DrawString(textSpeed, this.Font, brush, rect, textFormat);
		}

		/// <summary>
		/// Draws the single start trace with an arrow on its rising edge and the start caption at
		/// the strip's lower left.
		/// </summary>
		private void FirstMode_SecondMode_RVSVAMode_Timing_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, STTiming_Points);

			g.DrawLine(sArrowPenThick, STTiming_Points[1], STTiming_Points[2]);
			Rectangle rect = new Rectangle(drawRect.Left, drawRect.Bottom - 18, 40, 18);
	        
	        SolidBrush fBrush = brush;
			fBrush.Color = TextColor;
	        
	        g.DrawString(textStartup, this.Font, fBrush, rect);
		}

		/// <summary>
		/// Draws the start and X0 traces, arrows on both rising edges, and a caption above each
		/// trace's low level.
		/// </summary>
		private void IntFirstMode_IntStopMode_RFLIMode_Timing_Draw(Graphics g, Rectangle drawRect)
		{
			pen.Width = 2;
			pen.DashStyle = DashStyle.Solid;
			g.DrawLines(pen, STTiming_Points);
			g.DrawLines(pen, X0Timing_Points);

			g.DrawLine(sArrowPenThick, STTiming_Points[1], STTiming_Points[2]);
			g.DrawLine(sArrowPenThick, X0Timing_Points[1], X0Timing_Points[2]);
			
			SolidBrush	fBrush = brush;
			fBrush.Color = TextColor;
			
			Rectangle rect1 = new Rectangle(drawRect.Left, STTiming_Points[0].Y - 18, 40, 18);
			g.DrawString(textStartup, this.Font, fBrush, rect1);
			
			Rectangle rect2 = new Rectangle(drawRect.Left, X0Timing_Points[0].Y - 18, 120, 18);
			g.DrawString(textIntX0, this.Font, fBrush, rect2);
		}
		
		/// <summary>
		/// Dashed verticals from the two given points up to coorRect's top bound an 18-pixel name
		/// band. A double arrow 18 pixels below the top spans them, and a 90-pixel value box is
		/// centred under it 3 pixels lower. In the single-speed default layout the points are at X
		/// 52 and 116, so the value box spans 39 to 129 with its top at 61.
		/// </summary>
		private void AccTime_Draw(Graphics g, Point ptLeft, Point ptRight)
		{
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			
			Point p1 = new Point(ptLeft.X, coorRect.Top);
			g.DrawLine(pen, ptLeft, p1);
			
			Point p2 = new Point(ptRight.X, coorRect.Top);
			g.DrawLine(pen, ptRight, p2);

			accTime.NameRect = new Rectangle(p1.X, p1.Y, (p2.X-p1.X), 18);
			
			// Midpoint measured from p1.X, which equals ptLeft.X.
			int p3 = p1.X + (ptRight.X - ptLeft.X) / 2;
			Rectangle rect = accTime.NameRect;
			accTime.ValueRect = new Rectangle(p3-45, rect.Bottom+3, 90, rect.Height);
			
			p1.Offset(0, rect.Height);
			p2.Offset(0, rect.Height);
			g.DrawLine(dArrowPen, p1, p2);
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			g.DrawString(accTime.Name, this.Font, brush, accTime.NameRect, textFormat);
			
			if(accTime.Focused | accTime.Selected) {
				g.DrawImage(LabelImageHi, accTime.ValueRect);
			} else {
				g.DrawImage(LabelImage, accTime.ValueRect);
			}
			g.DrawRectangle(pen, accTime.ValueRect);

			rect = accTime.ValueRect;
			rect.Offset(0, 2);
			g.DrawString(accTime.ValueText, this.Font, brush, rect, textFormat);
		}

		/// <summary>
		/// Same steps as AccTime_Draw for the deceleration interval, storing into decTime.
		/// </summary>
		private void DecTime_Draw(Graphics g, Point ptLeft, Point ptRight)
		{
			pen.Width = 1;
			pen.DashStyle = DashStyle.Dash;
			
			Point p1 = new Point(ptLeft.X, coorRect.Top);
			g.DrawLine(pen, ptLeft, p1);
			
			Point p2 = new Point(ptRight.X, coorRect.Top);
			g.DrawLine(pen, ptRight, p2);

			decTime.NameRect = new Rectangle(p1.X, p1.Y, (p2.X-p1.X), 18);
			
			int p3 = p1.X + (ptRight.X - ptLeft.X) / 2;
			Rectangle rect = decTime.NameRect;
			decTime.ValueRect = new Rectangle(p3-45, rect.Bottom+3, 90, rect.Height);
			
			p1.Offset(0, rect.Height);
			p2.Offset(0, rect.Height);
			g.DrawLine(dArrowPen, p1, p2);
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Center;

			g.DrawString(decTime.Name, this.Font, brush, decTime.NameRect, textFormat);
			
			if(decTime.Focused | decTime.Selected) {
				g.DrawImage(LabelImageHi, decTime.ValueRect);
			} else {
				g.DrawImage(LabelImage, decTime.ValueRect);
			}
			g.DrawRectangle(pen, decTime.ValueRect);

			rect = decTime.ValueRect;
			rect.Offset(0, 2);
			g.DrawString(decTime.ValueText, this.Font, brush, rect, textFormat);
		}

		/// <summary>
		/// Draws a double arrow between the points and stacks 90 by 18 name and value boxes 3
		/// pixels to its right, meeting at the arrow's midpoint. The value text is drawn without
		/// the 2-pixel drop used by the centred boxes.
		/// </summary>
		private void BiasSpeed_Draw(Graphics g, Point ptTop, Point ptBtm)
		{
			g.DrawLine(dArrowPen, ptTop, ptBtm);
			
			int p1 = ptTop.Y + (ptBtm.Y - ptTop.Y) / 2;
			Rectangle rect = new Rectangle(ptTop.X + 3, p1 - 18, 90, 18);
			biasSpeed.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			biasSpeed.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(biasSpeed.Name, this.Font, brush, biasSpeed.NameRect, textFormat);
			
			if(biasSpeed.Focused | biasSpeed.Selected) {
				g.DrawImage(LabelImageHi, biasSpeed.ValueRect);
			} else {
				g.DrawImage(LabelImage, biasSpeed.ValueRect);
			}
			g.DrawRectangle(pen, biasSpeed.ValueRect);

			rect = biasSpeed.ValueRect;
			g.DrawString(biasSpeed.ValueText, this.Font, brush, rect, textFormat);
		}

		/// <summary>
		/// Like BiasSpeed_Draw, but the name box starts yOffset pixels below ptTop instead of at
		/// the midpoint, so each mode sets the label height.
		/// </summary>
		private void MaxSpeed_Draw(Graphics g, Point ptTop, Point ptBtm, int yOffset)
		{
			g.DrawLine(dArrowPen, ptTop, ptBtm);

			Rectangle rect = new Rectangle(ptTop.X + 3, ptTop.Y + yOffset, 90, 18);
			maxSpeed.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			maxSpeed.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(maxSpeed.Name, this.Font, brush, maxSpeed.NameRect, textFormat);
			
			if(maxSpeed.Focused | maxSpeed.Selected) {
				g.DrawImage(LabelImageHi, maxSpeed.ValueRect);
			} else {
				g.DrawImage(LabelImage, maxSpeed.ValueRect);
			}
			g.DrawRectangle(pen, maxSpeed.ValueRect);

			rect = maxSpeed.ValueRect;
			g.DrawString(maxSpeed.ValueText, this.Font, brush, rect, textFormat);
		}

		private void RunSpeed1_Draw(Graphics g, Point ptTop, Point ptBtm, int yOffset)
		{
			g.DrawLine(dArrowPen, ptTop, ptBtm);

			Rectangle rect = new Rectangle(ptTop.X + 3, ptTop.Y + yOffset, 90, 18);
			runSpeed1.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			runSpeed1.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(runSpeed1.Name, this.Font, brush, runSpeed1.NameRect, textFormat);
			
			if(runSpeed1.Focused | runSpeed1.Selected) {
				g.DrawImage(LabelImageHi, runSpeed1.ValueRect);
			} else {
				g.DrawImage(LabelImage, runSpeed1.ValueRect);
			}
			g.DrawRectangle(pen, runSpeed1.ValueRect);

			rect = runSpeed1.ValueRect;
			g.DrawString(runSpeed1.ValueText, this.Font, brush, rect, textFormat);
		}
		
		/// <summary>
		/// Centres the name and value boxes on the midpoint like BiasSpeed_Draw but draws no arrow;
		/// the points fix only the X position and the vertical centre.
		/// </summary>
		private void TargetAddress1_Draw(Graphics g, Point ptTop, Point ptBtm)
		{
			int p1 = ptTop.Y + (ptBtm.Y - ptTop.Y) / 2;
			Rectangle rect = new Rectangle(ptTop.X + 3, p1 - 18, 90, 18);
			targetAddress1.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			targetAddress1.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(targetAddress1.Name, this.Font, brush, targetAddress1.NameRect, textFormat);
			
			if(targetAddress1.Focused | targetAddress1.Selected) {
				g.DrawImage(LabelImageHi, targetAddress1.ValueRect);
			} else {
				g.DrawImage(LabelImage, targetAddress1.ValueRect);
			}
			g.DrawRectangle(pen, targetAddress1.ValueRect);

			rect = targetAddress1.ValueRect;
			g.DrawString(targetAddress1.ValueText, this.Font, brush, rect, textFormat);
		}

		private void RunSpeed2_Draw(Graphics g, Point ptTop, Point ptBtm, int yOffset)
		{
			g.DrawLine(dArrowPen, ptTop, ptBtm);

			Rectangle rect = new Rectangle(ptTop.X + 3, ptTop.Y + yOffset, 90, 18);
			runSpeed2.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			runSpeed2.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(runSpeed2.Name, this.Font, brush, runSpeed2.NameRect, textFormat);
			
			if(runSpeed2.Focused | runSpeed2.Selected) {
				g.DrawImage(LabelImageHi, runSpeed2.ValueRect);
			} else {
				g.DrawImage(LabelImage, runSpeed2.ValueRect);
			}
			g.DrawRectangle(pen, runSpeed2.ValueRect);

			rect = runSpeed2.ValueRect;
			g.DrawString(runSpeed2.ValueText, this.Font, brush, rect, textFormat);
		}
		
		private void TargetAddress2_Draw(Graphics g, Point ptTop, Point ptBtm)
		{
			int p1 = ptTop.Y + (ptBtm.Y - ptTop.Y) / 2;
			Rectangle rect = new Rectangle(ptTop.X + 3, p1 - 18, 90, 18);
			targetAddress2.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			targetAddress2.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(targetAddress2.Name, this.Font, brush, targetAddress2.NameRect, textFormat);
			
			if(targetAddress2.Focused | targetAddress2.Selected) {
				g.DrawImage(LabelImageHi, targetAddress2.ValueRect);
			} else {
				g.DrawImage(LabelImage, targetAddress2.ValueRect);
			}
			g.DrawRectangle(pen, targetAddress2.ValueRect);

			rect = targetAddress2.ValueRect;
			g.DrawString(targetAddress2.ValueText, this.Font, brush, rect, textFormat);
		}

		/// <summary>
		/// Like MaxSpeed_Draw for varSpeed; rect is already the value box here, so the 2-pixel
		/// offset lowers only the text.
		/// </summary>
		private void VarSpeed_Draw(Graphics g, Point ptTop, Point ptBtm, int yOffset)
		{
			g.DrawLine(dArrowPen, ptTop, ptBtm);

			Rectangle rect = new Rectangle(ptTop.X + 3, ptTop.Y + yOffset, 90, 18);
			varSpeed.NameRect = rect;
			
			rect.Offset(0, rect.Height);
			varSpeed.ValueRect = rect;
			
			brush.Color = TextColor;
			pen.DashStyle = DashStyle.Solid;
			textFormat.Alignment = StringAlignment.Near;

			g.DrawString(varSpeed.Name, this.Font, brush, varSpeed.NameRect, textFormat);
			
			if(varSpeed.Focused | varSpeed.Selected) {
				g.DrawImage(LabelImageHi, varSpeed.ValueRect);
			} else {
				g.DrawImage(LabelImage, varSpeed.ValueRect);
			}
			g.DrawRectangle(pen, varSpeed.ValueRect);

			rect.Offset(0, 2);
			g.DrawString(varSpeed.ValueText, this.Font, brush, rect, textFormat);
		}
		
		/// <summary>
		/// Repaints only when the hovered parameter changes: leaving every box clears the old one,
		/// entering a box sets it, and moving between boxes swaps them. Parameters are compared by
		/// Address, so moving within the same box does nothing.
		/// </summary>
		private void MotionChartPane_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ChartParam focusedParam = SearchFocusedParam(e.Location);
			
			if(focusedParam == null) {
				if(FocusedParam != null) {
					ClearFocusedParam();
					this.Invalidate();
				} 
				return;
			}
			if(FocusedParam != null) {
				if(focusedParam.Address != FocusedParam.Address) {
					ClearFocusedParam();
					UpdateFocusedParam(focusedParam);
					this.Invalidate();
				}
			} else {
				UpdateFocusedParam(focusedParam);
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Requires FocusedParam to be non-null; MouseMove checks this before calling.
		/// </summary>
		private void ClearFocusedParam()
		{
			FocusedParam.Focused = false;
			FocusedParam = null;
		}
		
		private void UpdateFocusedParam(ChartParam focusedParam)
		{
			focusedParam.Focused = true;
			FocusedParam = focusedParam;
		}
		
		/// <summary>
		/// Returns the first enabled parameter, in the order below, whose stored value box contains
		/// the point, or null. The boxes come from the last paint, so after a mode or size change,
		/// hit-testing follows the previous layout until the control repaints.
		/// </summary>
		private ChartParam SearchFocusedParam(Point mouseLocation)
		{
			if(accTime.Enabled == true && accTime.ValueRect.Contains(mouseLocation)) {
				return accTime;
			} else if(decTime.Enabled == true && decTime.ValueRect.Contains(mouseLocation)) {
				return decTime;
			} else if(maxSpeed.Enabled == true && maxSpeed.ValueRect.Contains(mouseLocation)) {
				return maxSpeed;
			} else if(biasSpeed.Enabled == true && biasSpeed.ValueRect.Contains(mouseLocation)) {
				return biasSpeed;
			} else if(runSpeed1.Enabled == true && runSpeed1.ValueRect.Contains(mouseLocation)) {
				return runSpeed1;
			} else if(targetAddress1.Enabled == true && targetAddress1.ValueRect.Contains(mouseLocation)) {
				return targetAddress1;
			} else if(runSpeed2.Enabled == true && runSpeed2.ValueRect.Contains(mouseLocation)) {
				return runSpeed2;
			} else if(targetAddress2.Enabled == true && targetAddress2.ValueRect.Contains(mouseLocation)) {
				return targetAddress2;
			} else if(varSpeed.Enabled == true && varSpeed.ValueRect.Contains(mouseLocation)) {
				return varSpeed;
			} else if(targetAddress3.Enabled == true && targetAddress3.ValueRect.Contains(mouseLocation)) {
				return targetAddress3;
			} else if(intSyncPreset.Enabled == true && intSyncPreset.ValueRect.Contains(mouseLocation)) {
				return intSyncPreset;
			}
			return null;	
		}

		/// <summary>
		/// Selects the parameter under the click and clears a different previous selection; a click
		/// outside every box clears the selection. The new parameter's flag is set without
		/// invalidating, so its highlight appears on the next repaint. ActiveParamSetting fires on
		/// every click that lands on a box, including repeated clicks on the same one.
		/// </summary>
		private void MotionChartPane_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ChartParam p = SearchFocusedParam(e.Location);
			if(p != null) {
				p.Selected = true;
			}
			
			if(p != null) {
				if(SelectedParam != null && p.Address != SelectedParam.Address) {
					SelectedParam.Selected = false;
					this.Invalidate();
				}
			} else {
				if(SelectedParam != null) {
					SelectedParam.Selected = false;
					this.Invalidate();
				}
			}
			
			SelectedParam = p;
			
			if(SelectedParam != null && ActiveParamSetting != null) {
				ActiveParamSetting(SelectedParam, new EventArgs());
			}
		}

		#region Component Designer generated code
        /// <summary>
        /// Releases the shared drawing objects whether or not disposing is true, and the designer
        /// container only when it is.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			GDIObjects_Dispose();
			
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup: a default 390 by 240 size and handlers for painting, mouse movement,
		/// clicks and resizing.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MotionChartPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MotionChartPane";
			this.Size = new System.Drawing.Size(390, 240);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MotionChartPane_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MotionChartPane_MouseMove);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MotionChartPane_MouseDown);
			this.SizeChanged += new System.EventHandler(this.MotionChartPane_SizeChanged);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
