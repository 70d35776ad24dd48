/*
 * Models a Dbus network as one PC device, one master drive and an array of slave drives, all
 * created and numbered at construction, and draws a slave drive with GDI+. The slave drawing
 * always draws the frame and the name box, and adds the detail panes only when the drive is
 * enabled.
 */
using System;
using System.Drawing;

namespace ServoLib.UI
{
	#region DbusNetwork

	/// <summary>
	/// 表示一個伺服軸用來間接連線至 "控制計算機" 的 "Dbus網路"。<br/>
	/// 包含一個 "控制計算機", 一個 "主機" 驅動器和 15 個 "軸" 驅動器
	/// </summary>
	public class DbusNetworks
	{
		private PcDevice pc;
		private MasterDrive master;
		private SlaveDrive[] slaves;
		private int slaveCount = 15;
		/// <summary>
		/// -1 means no row break position has been set.
		/// </summary>
		private int rowBreakIndex = -1; // 需要換行的軸位置

		// Construction
		public DbusNetworks()
		{
			Initialize();
		}

		// Public
		/// <summary>
		/// 表示計算機的 PC
		/// </summary>
		public PcDevice PC
		{
			get { return pc; }
			set { pc = value; }
		}
		/// <summary>
		/// 主驅動程式
		/// </summary>
		public MasterDrive Master
		{
			get { return master; }
			set { master = value; }
		}
		/// <summary>
		/// 軸驅動程式
		/// </summary>
		public SlaveDrive[] Slaves
		{
			get { return slaves; }
			set { slaves = value; }
		}
		/// <summary>
		/// 需要換行的軸位置
		/// </summary>
		public int RowBreakIndex
		{
			get { return rowBreakIndex; }
			set { rowBreakIndex = value; }
		}

		// Method
		private void Initialize()
		{
			pc = new PcDevice();

			// One serial counter runs across the master and the slaves, so the master gets 0 and
			// slaves 0 to 14 get 1 to 15.
			uint sn = 0;

			// 主控軸
			master = new MasterDrive();
			master.Sn = sn;
			sn++;

			// 軸
			slaves = new SlaveDrive[slaveCount];
			for (int i = 0; i < slaveCount; i++)
			{
				slaves[i] = new SlaveDrive();
				// Index is the array position, while Sn is shifted by one for the master; for
				// example, slaves[3] has Index 3 and Sn 4.
				slaves[i].Index = i;
				slaves[i].Sn = sn;
				sn++;
			}
		}
	}

	#endregion

	#region SlaveDrive

	/// <summary>
	/// 表示 Dbus 網路的伺服軸
	/// </summary>
	public class SlaveDrive : DriveBase
	{
		/// <summary>
		/// 繪製此軸的設備
		/// </summary>
		/// <param name="g"></param>
		/// <param name="font"></param>
		public void Draw(Graphics g, Font font)
		{
			if (Enabled) g.DrawImage(deviceImage, drawRect);
			g.DrawRectangle(Pens.SteelBlue, drawRect);

			g.FillRectangle(Brushes.LightSteelBlue, snRect);
			g.DrawRectangle(Pens.SteelBlue, snRect);

			// One format centers the name, then switches to near alignment for the detail texts,
			// and it is disposed on both exit paths.
			StringFormat format = new StringFormat();
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = StringAlignment.Center;

			Rectangle rct = snRect;
			rct.Offset(0, 1);
			g.DrawString(name, font, Brushes.SteelBlue, rct, format);

			DrawFocus(g);

			// When enabled is false, drawing stops after the frame, name box and focus.
			if (!enabled) { format.Dispose(); return; }

			g.FillRectangle(Brushes.Black, paneRect);
			g.DrawRectangle(Pens.SteelBlue, paneRect);

			g.FillRectangle(Brushes.LightSteelBlue, btmRect);
			g.DrawRectangle(Pens.SteelBlue, btmRect);

			format.Alignment = StringAlignment.Near;
			g.DrawString(visibleModel, font, Brushes.White, modelRect, format);
			g.DrawString(firmwareVersion, font, Brushes.White, firmVersionRect, format);
			g.DrawString(alias, font, Brushes.SteelBlue, aliasRect, format);

			format.Dispose();
		}
	}

	#endregion
}
