/*
 * Draws a monitor panel of a servo drive's digital and analog I/O: a central device box lists the
 * input and output ports with on/off lights, and a column on each side shows each port's assigned
 * function. Callers fill per-group PortInfo arrays (DI, POS/LOW, EDI, AIN, DO, EDO) through the
 * public setters, which only store values; RefreshPorts must then be called to repaint.
 * DrawParams_Update computes every rectangle once at construction and again on each resize, and
 * the Paint handler only reads those stored rectangles and the port state. The port arrays must
 * exist before any layout or paint runs, which the initialized flag enforces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ServoLib.Language;

namespace ServoLib.UI
{
	public partial class DigitalIoMonitorPane : UserControl
	{
		#region PortInfo class

		/// <summary>
		/// Per-port state shared by layout and painting: NameRect is the row inside the device box,
		/// FuncRect is the matching row in the side column at the same vertical position.
		/// </summary>
		private class PortInfo
		{
			public bool Enabled
			{
				get
				{
					return enabled;
				}
				set
				{
					enabled = value;
				}
			}

			public bool On
			{
				get
				{
					return on;
				}
				set
				{
					on = value;
				}
			}

			public string Name
			{
				get
				{
					return name;
				}
				set
				{
					name = value;
				}
			}

			public Rectangle NameRect
			{
				get
				{
					return nameRect;
				}
				set
				{
					nameRect = value;
				}
			}

			public string Func
			{
				get
				{
					return func;
				}
				set
				{
					func = value;
				}
			}

			public Rectangle FuncRect
			{
				get
				{
					return funcRect;
				}
				set
				{
					funcRect = value;
				}
			}

			private bool enabled = true;
			private bool on = false;

			private string name = "";
			private Rectangle nameRect = new Rectangle();
			private string func = "";
			private Rectangle funcRect = new Rectangle();
		}

		#endregion
		
		/// <summary>
		/// The order matters: InitializeComponent sets Size, which raises SizeChanged before the
		/// port arrays exist, so the initialized guard makes that first layout a no-op and the
		/// explicit DrawParams_Update at the end does the real layout. EDI and EDO ports start
		/// disabled and are drawn greyed with the "not available" light.
		/// </summary>
		public DigitalIoMonitorPane()
		{
			InitializeComponent();

			Initialize();

			EDI_EnablePorts(false);
			EDO_EnablePorts(false);

			DrawParams_Update();
		}
		
		/// <summary>
		/// None of the setters invalidate, so this is the only way new names, functions, values or
		/// mode text reach the screen.
		/// </summary>
		public void RefreshPorts()
		{
			this.Invalidate();
		}

		public void SetCurrentServoMode(string modeName)
		{
			textCurrentServoMode = modeName;
		}
		
		public void DI_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(diPortsInfo, funcs);
		}
		public void POS_LOW_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(posPortsInfo, funcs);
		}
		public void EDI_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(ediPortsInfo, funcs);
		}
		public void AIN_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(ainPortsInfo, funcs);
		}
		public void DO_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(doPortsInfo, funcs);
		}
		public void EDO_SetPortFuncs(string[] funcs)
		{
			SetPortFuncs(edoPortsInfo, funcs);
		}

		/// <summary>
		/// Loops over the port count, not funcs.Length, so funcs needs at least as many entries as
		/// the group has ports (12 for DI); a shorter array throws IndexOutOfRangeException, and
		/// extra entries are ignored.
		/// </summary>
		private void SetPortFuncs(PortInfo[] portsInfo, string[] funcs)
		{
			int portCount = portsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				portsInfo[i].Func = funcs[i];
			}
		}
		
		public void DI_SetPortValue(bool[] values)
		{
			SetPortValues(diPortsInfo, values);
		}
		public void POS_LOW_SetPortValue(bool[] values)
		{
			SetPortValues(posPortsInfo, values);
		}
		public void EDI_SetPortValue(bool[] values)
		{
			SetPortValues(ediPortsInfo, values);
		}
		/// <summary>
		/// AIN values are display strings rather than bools and go into ainValues, not PortInfo.On.
		/// Array.Copy throws if more than two values are passed; fewer overwrite only the leading
		/// slots and leave the rest as before.
		/// </summary>
		public void AIN_SetPortValue(string[] values)
		{
			Array.Copy(values, ainValues, values.Length);
		}
		public void DO_SetPortValue(bool[] values)
		{
			SetPortValues(doPortsInfo, values);
		}
		public void EDO_SetPortValue(bool[] values)
		{
			SetPortValues(edoPortsInfo, values);
		}

		/// <summary>
		/// Loops over values.Length, so a shorter array updates only the leading ports, while a
		/// longer one than the group throws IndexOutOfRangeException.
		/// </summary>
		private void SetPortValues(PortInfo[] portsInfo, bool[] values)
		{
			int portCount = values.Length;
			for (int i = 0; i < portCount; i++)
			{
				portsInfo[i].On = values[i];
			}
		}
		
		public void DI_SetPortNames(string[] names)
		{
			SetPortNames(diPortsInfo, names);
		}
		public void POS_LOW_SetPortsName(string[] names)
		{
			SetPortNames(posPortsInfo, names);
		}
		public void EDI_SetPortNames(string[] names)
		{
			SetPortNames(ediPortsInfo, names);
		}
		public void AIN_SetPortNames(string[] names)
		{
			SetPortNames(ainPortsInfo, names);
		}
		public void DO_SetPortNames(string[] names)
		{
			SetPortNames(doPortsInfo, names);
		}
		public void EDO_SetPortNames(string[] names)
		{
			SetPortNames(edoPortsInfo, names);
		}

		/// <summary>
		/// Like SetPortValues, the input length drives the loop: fewer names leave later ports
		/// unchanged, more names than ports throws.
		/// </summary>
		private void SetPortNames(PortInfo[] portsInfo, string[] names)
		{
			int portCount = names.Length;
			for (int i = 0; i < portCount; i++)
			{
				portsInfo[i].Name = names[i];
			}
		}

		private void Initialize()
		{
			InitializeStyle();
			InitializeText();

			InitializePortInfo();

			initialized = true;
		}
		
		/// <summary>
		/// OptimizedDoubleBuffer with AllPaintingInWmPaint and UserPaint avoids flicker, and
		/// ResizeRedraw repaints the whole control on every resize because all positions depend on
		/// the client size.
		/// </summary>
		private void InitializeStyle()
		{
			// control style

			SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer,
				true);

			// paint parameters

			textColor = Color.SteelBlue;
			disabledTextColor = Color.DarkGray;
			// Alpha 255 makes the background fully opaque.
			bkColor = Color.FromArgb(255, Color.WhiteSmoke);
			bkBorderColor = Color.SteelBlue;

			// images

			deviceImage = Resource.ServoDevice;
			portImage = Resource.IoPortA;

			portOffImage = Resource.BlueLight_16x16;
			portOnImage = Resource.BlueLightHi_16x16;
			portNaImage = Resource.BlueLightNa_16x16;
		}

		private void InitializeText()
		{
			textDeviceName = "SERVO";
			textInput = GetCommonString("Input");
			textOutput = GetCommonString("Output");
		}

		private static string GetCommonString(string stringName)
		{
			return LanguageManager.GetCommonString(stringName);
		}
		
		private void InitializePortInfo()
		{
			// DI

			diPortsInfo = new PortInfo[diPortsCount];
			InitializePortInfo(diPortsInfo);

			// POS/LOW

			posPortsInfo = new PortInfo[posPortsCount];
			InitializePortInfo(posPortsInfo);

			// EDI

			ediPortsInfo = new PortInfo[ediPortsCount];
			InitializePortInfo(ediPortsInfo);

			// AIN

			ainPortsInfo = new PortInfo[ainPortsCount];
			InitializePortInfo(ainPortsInfo);
			// Two empty slots, one per AIN port; an empty string means no voltage suffix is drawn,
			// and DrawDevice indexes this array in step with ainPortsInfo.
			ainValues = new string[] { "", "" };
			
			// DO

			doPortsInfo = new PortInfo[doPortsCount];
			InitializePortInfo(doPortsInfo);

			// EDO

			edoPortsInfo = new PortInfo[edoPortsCount];
			InitializePortInfo(edoPortsInfo);
		}

		private void InitializePortInfo(PortInfo[] portsInfo)
		{
			int portCount = portsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				portsInfo[i] = new PortInfo();
			}
		}

		private void EDI_EnablePorts(bool enable)
		{
			foreach (PortInfo portInfo in ediPortsInfo)
			{
				portInfo.Enabled = enable;
			}
		}

		private void EDO_EnablePorts(bool enable)
		{
			foreach (PortInfo portInfo in edoPortsInfo)
			{
				portInfo.Enabled = enable;
			}
		}
		
		private void DigitalIoMonitorPane_SizeChanged(object sender, EventArgs e)
		{
			DrawParams_Update();
		}

		/// <summary>
		/// The device box is 300 pixels wide, centred, with 20-pixel top and bottom margins, and
		/// its height is split into 30 equal rows. Example: a 600x400 client gives bkRect 599x399,
		/// centre x 299, deviceRect (149, 20, 300, 359) and portHeight 359/30 = 11 after
		/// truncation. The left column uses rows 3-14 for DI, 16-17 for POS/LOW, 19-24 for EDI and
		/// 26-27 for AIN, with a blank row between groups. The right column uses rows 3-10 for DO
		/// and 19-24 for EDO.
		/// </summary>
		private void DrawParams_Update()
		{
			if (!initialized)
				return;

			bkRect = ClientRectangle;
			// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by one keeps the
			// border inside the client area.
			bkRect.Width--;
			bkRect.Height--;

			int bkRectCenterX = bkRect.Left + bkRect.Width / 2;
			
			int devWidth = 300;
			int devTopMargin = 20;
			int devBottomMargin = 20;

			deviceRect = new Rectangle(bkRectCenterX - devWidth / 2, bkRect.Top + devTopMargin, devWidth, bkRect.Height - devTopMargin - devBottomMargin);
			
			deviceNameRect = new Rectangle(bkRectCenterX - 40, deviceRect.Top + 15, 80, 20);

			int portHeight = (int)(deviceRect.Height / 30f);

			Rectangle rect=deviceRect;
			rect.Height = portHeight;
			// Rows 0-2 are left free for the device name drawn at Top+15.
			rect.Offset(0, portHeight*3);

			// DI
			
			rect.Width = 100;
			int portCount = diPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				diPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}

			// POS/LOW

			rect.Width = 140;
			rect.Offset(0, portHeight);
			portCount = posPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				posPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}

			// EDI

			rect.Width = 100;
			rect.Offset(0, portHeight);
			portCount = ediPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				ediPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}

			// AIN

			rect.Width = 190;
			rect.Offset(0, portHeight);
			portCount = ainPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				ainPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}
			
			// DO

			rect = new Rectangle(deviceRect.Right - 100, deviceRect.Top, 100, portHeight);
			rect.Offset(0, portHeight*3);
			
			portCount = doPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				doPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}

			// EDO
			
			rect.Offset(0, portHeight*8);

			portCount = edoPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				edoPortsInfo[i].NameRect = rect;
				rect.Offset(0, portHeight);
			}

			// iPorts Rect

			int iPortsWidth = 120;
			// The input function column sits 5 pixels left of the device box and spans its full
			// height. Its header holds the "Input" title in one row and the current servo mode in
			// the next, each portHeight+3 tall.
			iPortsRect = new Rectangle(deviceRect.Left - iPortsWidth - 5, deviceRect.Top, iPortsWidth, deviceRect.Height);
			iPortsNameRect = iPortsRect;
			iPortsNameRect.Height = portHeight + 3;
			iPortsModeRect = iPortsNameRect;
			iPortsModeRect.Offset(0, portHeight + 3);

			// iPorts Rect

			rect = iPortsRect;
			rect.Height = portHeight;
			// Function rows repeat the name-row offsets (start row 3, one blank row between
			// groups), so each function lines up with its port inside the device box. They keep
			// the full 120-pixel column width.
			rect.Offset(0, portHeight * 3);

			// DI

			portCount = diPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				diPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}

			// POS/LOW

			rect.Offset(0, portHeight);
			portCount = posPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				posPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}

			// EDI
			
			rect.Offset(0, portHeight);
			portCount = ediPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				ediPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}

			// AIN

			rect.Offset(0, portHeight);
			portCount = ainPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				ainPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}

			// oPorts Rect

			oPortsRect = new Rectangle(deviceRect.Right + 5, deviceRect.Top, iPortsWidth, deviceRect.Height);
			oPortsNameRect = oPortsRect;
			oPortsNameRect.Height = portHeight + 3;
			oPortsModeRect = oPortsNameRect;
			oPortsModeRect.Offset(0, portHeight + 3);

			// oPorts Rect

			rect = oPortsRect;
			rect.Height = portHeight;
			rect.Offset(0, portHeight * 3);

			// DO
			
			portCount = doPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				doPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}

			// EDO

			rect.Offset(0, portHeight * 8);

			portCount = edoPortsInfo.Length;
			for (int i = 0; i < portCount; i++)
			{
				edoPortsInfo[i].FuncRect = rect;
				rect.Offset(0, portHeight);
			}
		}

		/// <summary>
		/// Background first so the later layers draw over it; each helper reads only rectangles
		/// cached by DrawParams_Update.
		/// </summary>
		private void DigitalIoMonitorPane_Paint(object sender, PaintEventArgs e)
		{
			DrawBackground(e.Graphics);
			DrawDevice(e.Graphics);
			DrawIPorts(e.Graphics);
			DrawOPorts(e.Graphics);
		}

		private void DrawBackground(Graphics g)
		{
			SolidBrush bkBrush = new SolidBrush(bkColor);
			Pen bkPen = new Pen(bkBorderColor);

			g.FillRectangle(bkBrush, bkRect);
			g.DrawRectangle(bkPen, bkRect);

			bkBrush.Dispose();
			bkPen.Dispose();
		}

		private void DrawDevice(Graphics g)
		{
			// Pens.SteelBlue is a stock pen owned by the framework, which is why only the brush
			// and format are disposed at the end.
			Pen pen = Pens.SteelBlue;
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;
			SolidBrush brush = new SolidBrush(textColor);

			// Device

			g.DrawImage(deviceImage, deviceRect);
			g.DrawRectangle(pen, deviceRect);

			g.DrawString(textDeviceName, Font, brush, deviceNameRect, format);

			// Ports

			format.Alignment = StringAlignment.Near;

			// DI

			foreach (PortInfo portInfo in diPortsInfo)
			{
				DrawDeviceIPort(g, brush, pen, format, portInfo);
			}

			// POS/LOW

			foreach (PortInfo portInfo in posPortsInfo)
			{
				DrawDeviceIPort(g, brush, pen, format, portInfo);
			}

			// EDI

			foreach (PortInfo portInfo in ediPortsInfo)
			{
				DrawDeviceIPort(g, brush, pen, format, portInfo);
			}

			// AIN

			int portCount = ainPortsInfo.Length;
			// An index loop rather than foreach pairs each AIN port with ainValues[i]; both arrays
			// hold two entries.
			for(int i=0; i < portCount; i++)
			{
				DrawDeviceAINPort(g, brush, pen, format, ainPortsInfo[i], ainValues[i]);
			}

			// DO

			foreach (PortInfo portInfo in doPortsInfo)
			{
				DrawDeviceOPort(g, brush, pen, format, portInfo);
			}

			// EDO

			foreach (PortInfo portInfo in edoPortsInfo)
			{
				DrawDeviceOPort(g, brush, pen, format, portInfo);
			}

			brush.Dispose();
			format.Dispose();
		}

		/// <summary>
		/// Analog ports get no on/off light, only the name with the voltage appended.
		/// </summary>
		void DrawDeviceAINPort(Graphics g, Brush brush, Pen pen, StringFormat format, PortInfo portInfo, string ainValue)
		{
			if (portInfo == null)
				return;

			// port

			g.DrawImage(portImage, portInfo.NameRect);
			g.DrawRectangle(pen, portInfo.NameRect);

			// name

			string text = portInfo.Name;
			if (ainValue != "")
			{
				// Example: name "AI1" with value "3.25" is drawn as "AI1 【3.25V】".
				text = text + " 【" + ainValue + "V】";
			}
			
			Rectangle rect = portInfo.NameRect;
			rect.Offset(2, 2);

			g.DrawString(text, Font, brush, rect, format);
		}

		private void DrawDeviceIPort(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
		{
			if (portInfo == null)
				return;

			// port

			g.DrawImage(portImage, portInfo.NameRect);
			g.DrawRectangle(pen, portInfo.NameRect);

			//   independent light indicator

			Rectangle rect = portInfo.NameRect;
			// The light is a square the row's height on its left edge, inset 2 pixels per side.
			// Example: an 11-pixel row gives a 7x7 light.
			rect.Width = rect.Height;
			rect.Inflate(-2, -2);
			if (portInfo.Enabled)
			{
				g.DrawImage(portInfo.On ? portOnImage : portOffImage, rect);
			}
			else
			{
				g.DrawImage(portNaImage, rect);
			}

			//   port name

			rect = portInfo.NameRect;
			// The text starts one row-height to the right so it clears the light.
			rect.Offset(rect.Height, 1);

			// The brush is shared across all ports in DrawDevice, so the colour is put back after
			// each disabled port to keep the next label from inheriting grey.
			brush.Color = portInfo.Enabled ? textColor : disabledTextColor;
			g.DrawString(portInfo.Name, Font, brush, rect, format);
			brush.Color = textColor;
		}

		private void DrawDeviceOPort(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
		{
			if (portInfo == null)
				return;

			// port

			g.DrawImage(portImage, portInfo.NameRect);
			g.DrawRectangle(pen, portInfo.NameRect);

			//   independent light indicator

			Rectangle rect = portInfo.NameRect;
			rect.Width = rect.Height;
			// Output lights sit at the right end of the row, because output rows hug the device
			// box's right edge next to the output column.
			rect.Offset(portInfo.NameRect.Width - rect.Width, 0);
			rect.Inflate(-2, -2);
			if (portInfo.Enabled)
			{
				g.DrawImage(portInfo.On ? portOnImage : portOffImage, rect);
			}
			else
			{
				g.DrawImage(portNaImage, rect);
			}

			//   port name

			rect = portInfo.NameRect;
			rect.Offset(5, 1);

			brush.Color = portInfo.Enabled ? textColor : disabledTextColor;
			g.DrawString(portInfo.Name, Font, brush, rect, format);
			brush.Color = textColor;
		}

		private void DrawIPorts(Graphics g)
		{
			Pen pen = Pens.SteelBlue;
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;
			SolidBrush brush = new SolidBrush(textColor);

			// Device

			g.DrawImage(deviceImage, iPortsRect);
			g.DrawRectangle(pen, iPortsRect);

			// input name

			g.DrawImage(portImage, iPortsNameRect);
			g.DrawRectangle(pen, iPortsNameRect);

			Rectangle rect = iPortsNameRect;
			rect.Offset(0, 1);

			g.DrawString(textInput, Font, brush, rect, format);

			// servo mode

			g.DrawImage(portImage, iPortsModeRect);
			g.DrawRectangle(pen, iPortsModeRect);

			rect = iPortsModeRect;
			rect.Offset(0, 1);

			// The same mode text appears under both the Input and Output titles; it only changes
			// on the next repaint after SetCurrentServoMode.
			g.DrawString(textCurrentServoMode, Font, brush, rect, format);

			// Ports

			foreach (PortInfo portInfo in diPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}

			foreach (PortInfo portInfo in posPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}

			foreach (PortInfo portInfo in ediPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}

			// AIN ports are never disabled, so their functions always use the normal text colour.
			foreach (PortInfo portInfo in ainPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}
			
			brush.Dispose();
			format.Dispose();
		}

		private void DrawOPorts(Graphics g)
		{
			Pen pen = Pens.SteelBlue;
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;
			SolidBrush brush = new SolidBrush(textColor);

			// Device

			g.DrawImage(deviceImage, oPortsRect);
			g.DrawRectangle(pen, oPortsRect);

			// output name

			g.DrawImage(portImage, oPortsNameRect);
			g.DrawRectangle(pen, oPortsNameRect);

			Rectangle rect = oPortsNameRect;
			rect.Offset(0, 1);

			g.DrawString(textOutput, Font, brush, rect, format);

			// servo mode

			g.DrawImage(portImage, oPortsModeRect);
			g.DrawRectangle(pen, oPortsModeRect);

			rect = oPortsModeRect;
			rect.Offset(0, 1);

			g.DrawString(textCurrentServoMode, Font, brush, rect, format);

			// Ports

			foreach (PortInfo portInfo in doPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}

			foreach (PortInfo portInfo in edoPortsInfo)
			{
				DrawPortFunc(g, brush, pen, format, portInfo);
			}

			brush.Dispose();
			format.Dispose();
		}

		private void DrawPortFunc(Graphics g, SolidBrush brush, Pen pen, StringFormat format, PortInfo portInfo)
		{
			g.DrawImage(portImage, portInfo.FuncRect);
			g.DrawRectangle(pen, portInfo.FuncRect);

			//   port function
			
			Rectangle rect = portInfo.FuncRect;
			rect.Offset(0, 1);

			// Disabled ports (EDI and EDO after construction) also grey out their function text,
			// matching their greyed name in the device box.
			brush.Color = portInfo.Enabled ? textColor : disabledTextColor;
			g.DrawString(portInfo.Func, Font, brush, rect, format);
			brush.Color = textColor;
		}

		/// <summary>
		/// Stays false until Initialize has created the port arrays; DrawParams_Update checks it to
		/// skip layout during InitializeComponent.
		/// </summary>
		private bool initialized = false;

		// Paint Params

		Rectangle bkRect = new Rectangle();
		Rectangle deviceRect = new Rectangle();
		Rectangle deviceNameRect = new Rectangle();
		Rectangle iPortsRect = new Rectangle();
		Rectangle iPortsNameRect = new Rectangle();
		Rectangle iPortsModeRect = new Rectangle();
		Rectangle oPortsRect = new Rectangle();
		Rectangle oPortsNameRect = new Rectangle();
		Rectangle oPortsModeRect = new Rectangle();

		// Text Params

		string textDeviceName = "";
		string textInput = "";
		string textOutput = "";
		/// <summary>
		/// Set by SetCurrentServoMode and shown in the mode row of both side columns.
		/// </summary>
		string textCurrentServoMode = "";

		// Port Info

		PortInfo[] diPortsInfo = null;
		PortInfo[] ediPortsInfo = null;
		PortInfo[] posPortsInfo = null;
		PortInfo[] ainPortsInfo = null;
		PortInfo[] doPortsInfo = null;
		PortInfo[] edoPortsInfo = null;

		/// <summary>
		/// Voltage strings per AIN port; its length must stay equal to ainPortsCount because
		/// DrawDevice indexes it by port.
		/// </summary>
		string[] ainValues = null;

		/// <summary>
		/// These counts size the port arrays once in InitializePortInfo. The layout reserves 30
		/// rows, of which the left side already uses 28, so larger counts push rows past the device
		/// box.
		/// </summary>
		int diPortsCount = 12;
		int ediPortsCount = 6;
		int posPortsCount = 2;
		int ainPortsCount = 2;
		int doPortsCount = 8;
		int edoPortsCount = 6;

		Color textColor;
		Color disabledTextColor;

		Color bkColor;
		Color bkBorderColor;

		Image deviceImage = null;
		Image portImage = null;

		/// <summary>
		/// Port lights: off and on for enabled ports, and a separate "not available" image for
		/// disabled ones.
		/// </summary>
		Image portOffImage = null;
		Image portOnImage = null;
		Image portNaImage = null;
	}
}
