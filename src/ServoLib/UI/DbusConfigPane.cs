/*
 * Draws a bus layout of a PC, one master drive and slave drives in two rows, and turns mouse input
 * on that drawing into hover, selection, context-menu and double-click actions. The host fills in
 * device data through the public MasterDevice_ and SlaveDevice_ methods and then calls
 * RefreshView, while the pane keeps one DbusNetworks instance as the shared model.
 * DrawParams_Update places every device's DrawRect from the client size, and SearchDevice
 * hit-tests those rectangles for each mouse handler. Menu and double-click actions change nothing
 * here: they raise events carrying a DeviceConfigEventArgs built from SelectedDevice. DriveBase
 * holds per-device state and works out its sub-rectangles each time DrawRect is assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ServoLib.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// User control that owns the layout and the interaction state (focused and selected device)
    /// for the drawn network, and forwards user requests to subscribers through events.
    /// </summary>
    public class DbusConfigPane : System.Windows.Forms.UserControl
	{
		#region private field
		//
		// 网络
		//
		DbusNetworks networks = null;

		//
		// 图标
		//
		Image DataDownImage = null;
		Image DataDownHiImage = null;
		Image DataUpImage = null;
		Image DataUpHiImage = null;

		//
		// 右键菜单contextMenu
		//
		private DevComponents.DotNetBar.Bar barContextMenu;
		/// <summary>
		/// Root item whose SubItems form the slave right-click menu; SelectedDevice_ShowContextMenu
		/// calls Popup on it.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem buttonItemSlaveDeviceMenu;

		/// <summary>
		/// Gets one submenu per drive series, each filled with model entries, in
		/// InitializeContextMenu.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem buttonItemSlaveModel;
		private DevComponents.DotNetBar.ButtonItem buttonItemSetupAxisName;
		private DevComponents.DotNetBar.ButtonItem buttonItemDeleteSlaveDevice;

		//
		// 右键菜单contextMenuMaster
		//
		private DevComponents.DotNetBar.Bar barContextMenuMaster;
		/// <summary>
		/// Root item of the master right-click menu, shown by calling Popup on it rather than
		/// through a control's ContextMenu property.
		/// </summary>
		private DevComponents.DotNetBar.ButtonItem buttonItemMasterDeviceContextMenu;
		private DevComponents.DotNetBar.ButtonItem buttonItemChangeMasterModel;
		private DevComponents.DotNetBar.ButtonItem buttonItemSetupMasterAxisName;

		// 初始化状态
		bool initialized = false;

		// 当前焦点设备
		DriveBase FocusedDevice = null;

		// 当前选择的设备
		DriveBase SelectedDevice = null;

		// 绘图区域
		Rectangle backRect = new Rectangle();

		// 边框距离空间
		int hBorderSpace = 15;
		/// <summary>
		/// Margins between backRect and the area where devices are laid out, in pixels, applied on
		/// both sides.
		/// </summary>
		int vBorderSpace = 10;
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The order matters: the menu items exist only after InitializeComponent, and
		/// InitializeContextMenu sets their texts and handlers.
		/// </summary>
		public DbusConfigPane()
		{
			// Setting Size here raises SizeChanged before networks exists, which is why
			// SystemConfigPane_SizeChanged checks the initialized flag.
			InitializeComponent();

			Initialize();
			InitializeStyle();
			InitializeContextMenu();

			// From here on, resizes recompute the layout.
			initialized = true;

			// Explicit first layout, because the SizeChanged raised during InitializeComponent was
			// ignored.
			DrawParams_Update();
		}

		#region public event
		/// <summary>
		/// Raised by a menu click with the selected device as sender and a DeviceConfigEventArgs
		/// holding its Index and Sn; the subscriber performs the change.
		/// </summary>
		public event EventHandler SetMasterInternalModel;
		public event EventHandler SetMasterAlias;
		public event EventHandler SetSlaveAlias;
		public event EventHandler SetSlaveInternalModel;
		public event EventHandler DeleteSlaveDevice;

		// 双击伺服单元打开相关驱动器面板
		public event EventHandler DebugDevice;
		#endregion

		#region public interface
		/// <summary>
		/// 刷新界面
		/// </summary>
		public void RefreshView()
		{
			// Only schedules a repaint; the layout is not recomputed, so data changes that affect
			// geometry need a resize to be placed again.
			Invalidate();
		}

		/// <summary>
		/// 使能主站设备
		/// </summary>
		/// <param name="enable"></param>
		public void MasterDevice_Enable(bool enable)
		{
			// The master setters write straight to the model without any check and show up only
			// after RefreshView.
			networks.Master.Enabled = enable;
		}

		/// <summary>
		/// 设置主站设备序列号
		/// </summary>
		/// <param name="sn"></param>
		public void MasterDevice_SetSn(uint sn)
		{
			// Name was built from Sn in Initialize and is not rebuilt here, so a new Sn does not
			// change the displayed Name.
			networks.Master.Sn = sn;
		}

		/// <summary>
		/// 设置主站设备内部型号
		/// </summary>
		/// <param name="internalModel"></param>
		public void MasterDevice_SetInternalModel(string internalModel)
		{
			networks.Master.InternalModel = internalModel;
		}

		/// <summary>
		/// 设置主站设备可见型号
		/// </summary>
		/// <param name="visibleModel"></param>
		public void MasterDevice_SetVisibleModel(string visibleModel)
		{
			networks.Master.VisibleModel = visibleModel;
		}

		/// <summary>
		/// 设置主站别名
		/// </summary>
		/// <param name="axisAlias"></param>
		public void MasterDevice_SetAxisAlias(string axisAlias)
		{
			networks.Master.Alias = axisAlias;
		}

		/// <summary>
		/// 设置主站固件版本
		/// </summary>
		/// <param name="version"></param>
		public void MasterDevice_SetFirmwareVersion(string version)
		{
			networks.Master.FirmwareVersion = version;
		}

		/// <summary>
		/// 使能从站设备
		/// </summary>
		/// <param name="enable"></param>
		public void SlaveDevice_Enable(int index, bool enable)
		{
			// An out-of-range index is ignored silently; every SlaveDevice_ setter uses the same
			// guard, so bad indexes never throw.
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].Enabled = enable;
			}
		}

		/// <summary>
		/// 设置从站设备序列号
		/// </summary>
		/// <param name="sn"></param>
		public void SlaveDevice_SetSn(int index, uint sn)
		{
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].Sn = sn;
			}
		}

		/// <summary>
		/// 设置从站设备内部型号
		/// </summary>
		/// <param name="internalModel"></param>
		public void SlaveDevice_SetInternalModel(int index, string internalModel)
		{
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].InternalModel = internalModel;
			}
		}

		/// <summary>
		/// 设置从站设备可见型号
		/// </summary>
		/// <param name="visibleModel"></param>
		public void SlaveDevice_SetVisibleModel(int index, string visibleModel)
		{
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].VisibleModel = visibleModel;
			}
		}

		/// <summary>
		/// 设置从站别名
		/// </summary>
		/// <param name="axisAlias"></param>
		public void SlaveDevice_SetAxisAlias(int index, string axisAlias)
		{
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].Alias = axisAlias;
			}
		}

		/// <summary>
		/// 设置从站固件版本
		/// </summary>
		/// <param name="version"></param>
		public void SlaveDevice_SetFirmwareVersion(int index, string version)
		{
			if(index >= 0 && index < networks.Slaves.Length)
			{
				networks.Slaves[index].FirmwareVersion = version;
			}
		}

		/// <summary>
		/// 锁定或解锁所有从站设备
		/// </summary>
		/// <param name="isLocked"></param>
		public void AllSlaveDevices_Lock(bool isLocked)
		{
			// A locked device shows no context menu and ignores double-clicks, so locking every
			// slave freezes slave interaction while the master stays usable.
			foreach(SlaveDrive sldrv in networks.Slaves)
			{
				sldrv.Locked = isLocked;
			}
		}
		#endregion

		#region private initialize
		/// <summary>
		/// 系统初始化
		/// </summary>
		private void Initialize()
		{
			// 创建网络拓扑
			networks = new DbusNetworks();

			// 设置名称
			string strAxis = GetCommonString("Axis");
			// With "Axis" localised as A and Sn 3, the master name becomes A3(M), where M is the
			// localised "MasterStation" text.
			networks.Master.Name = strAxis + networks.Master.Sn.ToString() + "(" + GetCommonString("MasterStation") + ")";
			foreach(SlaveDrive sld in networks.Slaves)
			{
				// Uses whatever Sn each slave has at construction time.
				sld.Name = strAxis + sld.Sn.ToString();
			}
		}
		#endregion

		#region private method
		/// <summary>
		/// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together let
		/// SystemConfigPane_Paint draw everything into one buffer, and ResizeRedraw repaints after
		/// each resize.
		/// </summary>
		private void InitializeStyle()
		{
			// 定制绘图模型
            SetStyle(ControlStyles.UserPaint
					| ControlStyles.ResizeRedraw
					| ControlStyles.AllPaintingInWmPaint
					| ControlStyles.OptimizedDoubleBuffer,
					true);

			DataDownImage = Resource.DataDown;
			DataDownHiImage = Resource.DataDownHi;
			DataUpImage = Resource.DataUp;
			DataUpHiImage = Resource.DataUpHi;
		}

		/// <summary>
		/// 初始化右键菜单
		/// </summary>
		private void InitializeContextMenu()
		{
			// 更改主站型号
			buttonItemChangeMasterModel.Text = GetCommonString("ChangeModel");
			buttonItemChangeMasterModel.Click += new EventHandler(this.buttonItemChangeMasterModel_Click);

			// 设置主站别名
			buttonItemSetupMasterAxisName.Text = GetCommonString("SetAlias");
			buttonItemSetupMasterAxisName.Click += new EventHandler(this.buttonItemSetupMasterAxisName_Click);

			// 设置从站型号
			buttonItemSlaveModel.Text = GetCommonString("SetModel");
			
			// 所有型号系列
            IXRANEX.ProductInfo.Drive.DriveInfoManager modelManager = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager();
			// Builds a two-level menu: one entry per series, and under it one entry per drive
			// model found by ID.
			string[] modelSeries = modelManager.GetDbusDriveSeriesItems();
			foreach(string strSeries in modelSeries)
			{
				// 创建驱动器系列菜单
				DevComponents.DotNetBar.ButtonItem menu1 = new DevComponents.DotNetBar.ButtonItem();
				menu1.Text = modelManager.GetDriveSeriesText(strSeries);
				buttonItemSlaveModel.SubItems.Add(menu1);

				// 具体驱动器型号子菜单
				uint[] driveIDs = modelManager.GetDriveSeriesInternalIDs(strSeries);
				foreach(uint id in driveIDs)
				{
					DriveInfo drvInfo = modelManager.GetDriveInfo(id);
					// IDs with no DriveInfo get no menu entry; a series whose IDs all fail is left
					// as an empty submenu.
					if(drvInfo != null)
					{
						DevComponents.DotNetBar.ButtonItem menu2 = new DevComponents.DotNetBar.ButtonItem();
						// The DriveInfo is kept in Tag, and buttonItemSlaveModel_Click reads the
						// chosen model back from it.
						menu2.Tag = drvInfo;
						menu2.Text = drvInfo.VisibleModel + ", " + drvInfo.BusType;
						// Labels for 300-series entries also show the firmware version.
						if(drvInfo.Is300Series())
						{
							menu2.Text += ", " + drvInfo.FirmwareVersion;
						}
						menu2.Click += new EventHandler(this.buttonItemSlaveModel_Click);
						menu1.SubItems.Add(menu2);
					}
				}
			}
			
			// 设置别名...
            buttonItemSetupAxisName.Text = GetCommonString("SetAlias");
			buttonItemSetupAxisName.Click += new EventHandler(this.buttonItemSetupAxisName_Click);
			
			// 删除设备
			buttonItemDeleteSlaveDevice.Text = GetCommonString("DeleteDevice");
			buttonItemDeleteSlaveDevice.Click += new EventHandler(this.buttonItemDeleteSlaveDevice_Click);
		}

		private string GetCommonString(string stringName)
		{
			return LanguageManager.GetCommonString(stringName);
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// 鼠标移动： 改变焦点设备
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SystemConfigPane_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 设备的当前焦点矩形
			DriveBase currFocus = SearchDevice(e.Location);
			// Each mouse move updates both the drive hover state and the PC hover state on their
			// own, since SearchDevice never returns the PC.
			if(currFocus == null)
			{
				ClearFocusedDevive();
			}
			else
			{
				UpdateFocusedDevice(currFocus, e.Location);
			}

			// 更改PC专家的焦点
			UpdatePCFocus(networks.PC.DrawRect.Contains(e.Location));
		}

		/// <summary>
		/// Repaints only when there was a focused device, so moving over empty space does not keep
		/// invalidating.
		/// </summary>
		private void ClearFocusedDevive()
		{
			if(FocusedDevice != null)
			{
				FocusedDevice.Focused = false;
				FocusedDevice = null;
				this.Invalidate();
			}
		}

		private void UpdateFocusedDevice(DriveBase focusedDevice, Point mouseLocation)
		{
			if(FocusedDevice != null)
			{
				// 如果鼠标在上一次的焦点设备矩形中
				if(FocusedDevice.DrawRect.Contains(mouseLocation))
				{
					return;
				}

				FocusedDevice.Focused = false;
			}

			FocusedDevice = focusedDevice;
			FocusedDevice.Focused = true;

			this.Invalidate();
		}

		private void UpdatePCFocus(bool focused)
		{
			// Repaints only when the PC focus state actually flips.
			if((focused && !networks.PC.Focused)
				|| (!focused && networks.PC.Focused))
			{
				networks.PC.Focused = focused;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 鼠标按下： 选择设备
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SystemConfigPane_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 设备的当前焦点矩形
			DriveBase currSelect = SearchDevice(e.Location);
			if(currSelect == null)
			{
				// Clicking empty space clears the selection.
				ClearSelectedDevice();
			}
			else
			{
				UpdateSelectedDevice(currSelect, e.Location);
			}
		}

		private void ClearSelectedDevice()
		{
			if(SelectedDevice != null)
			{
				SelectedDevice.Selected = false;
				SelectedDevice = null;
				this.Invalidate();
			}
		}

		private void UpdateSelectedDevice(DriveBase selectedDevice, Point mouseLocation)
		{
			if(SelectedDevice != null)
			{
				// 如果鼠标在上一次的选择设备
				if(SelectedDevice.DrawRect.Contains(mouseLocation))
				{
					return;
				}

				SelectedDevice.Selected = false;
			}

			SelectedDevice = selectedDevice;
			SelectedDevice.Selected = true;

			this.Invalidate();
		}

		/// <summary>
		/// 鼠标右键点击显示右键菜单
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SystemConfigPane_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				SelectedDevice_ShowContextMenu(e.Location);
			}
		}

		/// <summary>
		/// Hit-tests again at the click point, so the menu type follows what is under the cursor:
		/// master menu, slave menu, or none for empty space or a locked device.
		/// </summary>
		private void SelectedDevice_ShowContextMenu(Point mouseLocation)
		{
			DriveBase nowSelectedDevice = SearchDevice(mouseLocation);

			if(nowSelectedDevice == null)
			{
				return;
			}

			if(nowSelectedDevice.Locked)
			{
				return;
			}

			if(nowSelectedDevice is MasterDrive)
			{
				MasterDeviceContextMenu_Update(nowSelectedDevice as MasterDrive);

				buttonItemMasterDeviceContextMenu.Popup(this.PointToScreen(mouseLocation));
			}
			else if(nowSelectedDevice is SlaveDrive)
			{
				SlaveDeviceContextMenu_Update(nowSelectedDevice as SlaveDrive);

				buttonItemSlaveDeviceMenu.Popup(this.PointToScreen(mouseLocation));
			}
		}

		private void MasterDeviceContextMenu_Update(MasterDrive masterDevice)
		{
			if(masterDevice == null)
			{
				return;
			}
		}

		private void SlaveDeviceContextMenu_Update(SlaveDrive slaveDevice)
		{
			if(slaveDevice == null)
			{
				return;
			}

			// Alias and delete are disabled for a disabled slave, while the model submenu stays
			// available.
			buttonItemDeleteSlaveDevice.Enabled = slaveDevice.Enabled;
			buttonItemSetupAxisName.Enabled = slaveDevice.Enabled;
		}

		private void DbusConfigPane_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// Uses SelectedDevice, already set by the MouseDown of the same clicks; nothing is
				// raised when no handler is attached.
				if(SelectedDevice != null && DebugDevice != null)
				{
					// 设备可用才能进入相关界面
					if(!SelectedDevice.Enabled)
					{
						return;
					}

					// 设备锁定后不能进入
					if(SelectedDevice.Locked)
					{
						return;
					}

					// 打开驱动器相关面板
					DeviceConfigEventArgs newValue = new DeviceConfigEventArgs(SelectedDevice.Index);
					newValue.NewSn = SelectedDevice.Sn;
					newValue.NewInternalModel = SelectedDevice.InternalModel;
					// The device, not the pane, is passed as sender.
					DebugDevice.Invoke(SelectedDevice, newValue);
				}
			}
		}

		/// <summary>
		/// 搜索鼠标所在设备
		/// </summary>
		/// <param name="mouseLocation"></param>
		/// <returns></returns>
		private DriveBase SearchDevice(Point mouseLocation)
		{
			DriveBase currDevice = null;
			// 在主站中
			if(networks.Master.DrawRect.Contains(mouseLocation))
			{
				currDevice = networks.Master as DriveBase;
			}
			//在驱动器中
			else
			{
				foreach(SlaveDrive slv in networks.Slaves)
				{
					if(slv.DrawRect.Contains(mouseLocation))
					{
						currDevice = slv as DriveBase;
						break;
					}
				}
			}

			return currDevice;
		}

		private void buttonItemChangeMasterModel_Click(object sender, EventArgs e)
		{
			if(SelectedDevice != null && SetMasterInternalModel != null)
			{
				// 显示窗口选择型号
				DeviceConfigEventArgs newValue = new DeviceConfigEventArgs(SelectedDevice.Index);
				newValue.NewSn = SelectedDevice.Sn;
				SetMasterInternalModel(this.SelectedDevice, newValue);
			}
		}

		private void buttonItemSetupMasterAxisName_Click(object sender, EventArgs e)
		{
			if(SelectedDevice != null && SetMasterAlias != null)
			{
				DeviceConfigEventArgs newValue = new DeviceConfigEventArgs(SelectedDevice.Index);
				newValue.NewSn = SelectedDevice.Sn;
				SetMasterAlias(this.SelectedDevice, newValue);
			}
		}

		/// <summary>
		/// Runs for every model entry built in InitializeContextMenu; the sender's Tag gives the
		/// chosen DriveInfo.
		/// </summary>
		private void buttonItemSlaveModel_Click(object sender, EventArgs e)
		{
			DevComponents.DotNetBar.ButtonItem menu = sender as DevComponents.DotNetBar.ButtonItem;
			if(menu == null)
			{
				return;
			}

			if(menu.Tag == null)
			{
				return;
			}

			DriveInfo newValue = menu.Tag as DriveInfo;
			if(newValue == null)
			{
				return;
			}

			// 从站设备
			if(SelectedDevice != null && SetSlaveInternalModel != null)
			{
				DeviceConfigEventArgs addValue = new DeviceConfigEventArgs(SelectedDevice.Index);
				addValue.NewSn = SelectedDevice.Sn;
				// The new InternalModel comes from the chosen menu entry, while Index and Sn
				// identify the selected slave.
				addValue.NewInternalModel = newValue.InternalModel;
				SetSlaveInternalModel(this.SelectedDevice, addValue);
			}
		}

		private void buttonItemSetupAxisName_Click(object sender, EventArgs e)
		{
			if(SelectedDevice != null && SetSlaveAlias != null)
			{
				DeviceConfigEventArgs newValue = new DeviceConfigEventArgs(SelectedDevice.Index);
				newValue.NewSn = SelectedDevice.Sn;
				SetSlaveAlias(this.SelectedDevice, newValue);
			}
		}

		private void buttonItemDeleteSlaveDevice_Click(object sender, EventArgs e)
		{
			if(SelectedDevice != null && DeleteSlaveDevice != null)
			{
				DeviceConfigEventArgs newValue = new DeviceConfigEventArgs(SelectedDevice.Index);
				newValue.NewSn = SelectedDevice.Sn;
				newValue.NewInternalModel = SelectedDevice.InternalModel;
				DeleteSlaveDevice(this.SelectedDevice, newValue);
			}
		}

		/// <summary>
		/// Guards against the SizeChanged raised inside InitializeComponent, which runs before
		/// networks is created.
		/// </summary>
		private void SystemConfigPane_SizeChanged(object sender, EventArgs e)
		{
			// 在初始化之前
			if(!initialized)
			{
				return;
			}

			DrawParams_Update();
		}

		/// <summary>
		/// With the default 600x400 size: backRect is 599x399 and panelRect is (15,10,569,379);
		/// moduleHeight is (379-110)/2=134; the PC sits at (15,10) at 80x80; the master is at
		/// (15,120) at 70x200; each row fits (569-90)/80=5 slaves, starting at x=135 and stepping
		/// 75 px.
		/// </summary>
		private void DrawParams_Update()
		{
			// 背景尺寸
			backRect = this.ClientRectangle;
			// Leaves room for the right and bottom border line that DrawRectangle draws at Width
			// and Height.
			backRect.Width -= 1;
			backRect.Height -= 1;

			#region 设备绘图坐标
			Rectangle panelRect = backRect;
			panelRect.Width -= this.hBorderSpace * 2;
			panelRect.Height -= this.vBorderSpace * 2;
			panelRect.Offset(this.hBorderSpace, this.vBorderSpace);

			// 每个（主站和从站）设备的高度
			int moduleHeight = (int)((panelRect.Height - 110) / 2f);

			// PC专家
			Rectangle pcRect = panelRect;
			pcRect.Height = 110;
			int pcWidth = 80;
			int pcHeight = 80;
			// The PC gets a fixed 80x80 box in a 110-pixel band, and that band height also pushes
			// the master row down.
			networks.PC.DrawRect = new Rectangle(pcRect.Left, pcRect.Top, pcWidth, pcHeight);

			int driveWidth = 70;
			int driveHeight = 200;

			// 从站设备下标
			int slvIndex = 0;
			int slvCount = networks.Slaves.Length;

			// 主站
			Rectangle masterRect = panelRect;
			masterRect.Height = moduleHeight;
			masterRect.Offset(0, pcRect.Height);
			networks.Master.DrawRect = new Rectangle(masterRect.Left, masterRect.Top, driveWidth, driveHeight);

			// 从站第一行
			Rectangle slvRect = networks.Master.DrawRect;
			slvRect.Offset(driveWidth + 50, 0);
			// The width left after the master column is divided by 80 px per slave and truncated,
			// so a narrow control can yield zero or a negative count, and then the loop places
			// nothing.
			int firstRowCountSlaveDrives = (int)((float)(masterRect.Width - (driveWidth + 20)) / (float)(driveWidth + 10));
			for(int i=0; i<firstRowCountSlaveDrives; i++)
			{
				// Columns with no slave left stay empty.
				if(slvIndex < slvCount)
				{
					networks.Slaves[slvIndex].Row = 0;
					networks.Slaves[slvIndex].Column = i;
					networks.Slaves[slvIndex].DrawRect = slvRect;
					slvRect.Offset(driveWidth + 5, 0);
					slvIndex++;
				}
			}

			// 从站第二行
			Rectangle restSlaveRect = panelRect;
			restSlaveRect.Height = moduleHeight;
			// Second row top = 110 + moduleHeight + 20; with the defaults it is at y=274, and
			// slaves again start 120 px right of the left edge.
			restSlaveRect.Offset(0, pcRect.Height + masterRect.Height + 20);
			// Records how many slaves went into the first row.
			this.networks.RowBreakIndex = slvIndex;
			slvRect = new Rectangle(restSlaveRect.Left, restSlaveRect.Top, driveWidth, driveHeight);
			slvRect.Offset(driveWidth + 50, 0);
			firstRowCountSlaveDrives = (int)((float)(restSlaveRect.Width - (driveWidth + 20)) / (float)(driveWidth + 10));
			// Slaves beyond the two rows get no new DrawRect in this pass and keep their previous
			// rectangle.
			for(int i=0; i<firstRowCountSlaveDrives; i++)
			{
				if(slvIndex < slvCount)
				{
					networks.Slaves[slvIndex].Row = 0;
					networks.Slaves[slvIndex].Column = i;
					networks.Slaves[slvIndex].DrawRect = slvRect;
					slvRect.Offset(driveWidth + 5, 0);
					slvIndex++;
				}
			}
			#endregion
		}

        /// <summary>
        /// Later draws cover earlier ones: background, then PC, then master, then slaves in array
        /// order.
        /// </summary>
        private void SystemConfigPane_Paint(object sender, PaintEventArgs e)
		{
			#region 绘制背景
			this.DrawBackground(e.Graphics);
			#endregion

			// PC专家
			networks.PC.Draw(e.Graphics);

			// A new 13-pixel font is made for each paint and disposed when the using block ends.
			using(Font myfont = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel))
			{
				// 主站
				networks.Master.Draw(e.Graphics, myfont);

				// 从站设备
				foreach(SlaveDrive slv in networks.Slaves)
				{
					slv.Draw(e.Graphics, myfont);
				}
			}
		}

		/// <summary>
		/// 绘制模块背景
		/// </summary>
		/// <param name="g"></param>
		private void DrawBackground(Graphics g)
		{
			// backRect is one pixel smaller than the client area, so the outline stays inside the
			// control.
			g.FillRectangle(Brushes.WhiteSmoke, this.backRect);
			g.DrawRectangle(Pens.SteelBlue, this.backRect);
		}
		#endregion

		#region Dispose方法
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
			this.barContextMenu = new DevComponents.DotNetBar.Bar();
			this.buttonItemSlaveDeviceMenu = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSlaveModel = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSetupAxisName = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemDeleteSlaveDevice = new DevComponents.DotNetBar.ButtonItem();
			this.barContextMenuMaster = new DevComponents.DotNetBar.Bar();
			this.buttonItemMasterDeviceContextMenu = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemChangeMasterModel = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItemSetupMasterAxisName = new DevComponents.DotNetBar.ButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barContextMenuMaster)).BeginInit();
			this.SuspendLayout();
			// 
			// barContextMenu
			// 
			this.barContextMenu.AntiAlias = true;
			this.barContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSlaveDeviceMenu});
			this.barContextMenu.Location = new System.Drawing.Point(3, 3);
			this.barContextMenu.Name = "barContextMenu";
			this.barContextMenu.Size = new System.Drawing.Size(146, 27);
			this.barContextMenu.Stretch = true;
			this.barContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.barContextMenu.TabIndex = 0;
			this.barContextMenu.TabStop = false;
			this.barContextMenu.Text = "Context Menu";
			this.barContextMenu.Visible = false;
			// 
			// buttonItemSlaveDeviceMenu
			// 
			this.buttonItemSlaveDeviceMenu.Name = "buttonItemSlaveDeviceMenu";
			this.buttonItemSlaveDeviceMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSlaveModel,
            this.buttonItemSetupAxisName,
            this.buttonItemDeleteSlaveDevice});
			this.buttonItemSlaveDeviceMenu.Text = "Slave Device Menu";
			// 
			// buttonItemSlaveModel
			// 
			this.buttonItemSlaveModel.Name = "buttonItemSlaveModel";
			this.buttonItemSlaveModel.Text = "设置型号";
			// 
			// buttonItemSetupAxisName
			// 
			this.buttonItemSetupAxisName.Name = "buttonItemSetupAxisName";
			this.buttonItemSetupAxisName.Text = "设置别名...";
			// 
			// buttonItemDeleteSlaveDevice
			// 
			this.buttonItemDeleteSlaveDevice.BeginGroup = true;
			this.buttonItemDeleteSlaveDevice.Name = "buttonItemDeleteSlaveDevice";
			this.buttonItemDeleteSlaveDevice.Text = "删除设备";
			// 
			// barContextMenuMaster
			// 
			this.barContextMenuMaster.AntiAlias = true;
			this.barContextMenuMaster.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMasterDeviceContextMenu});
			this.barContextMenuMaster.Location = new System.Drawing.Point(155, 3);
			this.barContextMenuMaster.Name = "barContextMenuMaster";
			this.barContextMenuMaster.Size = new System.Drawing.Size(146, 27);
			this.barContextMenuMaster.Stretch = true;
			this.barContextMenuMaster.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.barContextMenuMaster.TabIndex = 1;
			this.barContextMenuMaster.TabStop = false;
			this.barContextMenuMaster.Text = "Context Menu";
			this.barContextMenuMaster.Visible = false;
			// 
			// buttonItemMasterDeviceContextMenu
			// 
			this.buttonItemMasterDeviceContextMenu.Name = "buttonItemMasterDeviceContextMenu";
			this.buttonItemMasterDeviceContextMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemChangeMasterModel,
            this.buttonItemSetupMasterAxisName});
			this.buttonItemMasterDeviceContextMenu.Text = "Master Device Menu";
			// 
			// buttonItemChangeMasterModel
			// 
			this.buttonItemChangeMasterModel.Name = "buttonItemChangeMasterModel";
			this.buttonItemChangeMasterModel.Text = "更改型号...";
			// 
			// buttonItemSetupMasterAxisName
			// 
			this.buttonItemSetupMasterAxisName.Name = "buttonItemSetupMasterAxisName";
			this.buttonItemSetupMasterAxisName.Text = "设置别名...";
			// 
			// SystemConfigPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.barContextMenuMaster);
			this.Controls.Add(this.barContextMenu);
			this.Name = "SystemConfigPane";
			this.Size = new System.Drawing.Size(600, 400);
			this.SizeChanged += new System.EventHandler(this.SystemConfigPane_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.SystemConfigPane_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SystemConfigPane_MouseClick);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DbusConfigPane_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SystemConfigPane_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SystemConfigPane_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barContextMenuMaster)).EndInit();
			this.ResumeLayout(false);

		}
	}
	
	/// <summary>
	/// Per-device model shared by master and slave drives: identity, flags used for interaction,
	/// and the layout rectangles derived from DrawRect.
	/// </summary>
	public class DriveBase
	{
		//
		// public 公共属性
		//
		#region public property
		// 下标
		public int Index
		{
			get	{ return index;}
			set	{ index = value;}
		}

		///////////////////////////////////////////////
		// 序列号
		public uint Sn
		{
			get	{ return sn;}
			set	{ sn = value;}
		}

		///////////////////////////////////////////////
		// 是否使能
		public bool Enabled
		{
			get	{ return enabled;}
			set	{ enabled = value;}
		}

		///////////////////////////////////////////////
		// 是否获得焦点
		public bool Focused
		{
			get	{ return focused;}
			set	{ focused = value;}
		}

		///////////////////////////////////////////////
		// 是否被选中
		public bool Selected
		{
			get	{ return selected;}
			set	{ selected = value;}
		}

		///////////////////////////////////////////////
		// 设备是否被锁定(不允许进入配置界面)
		public bool Locked
		{
			get	{ return locked;}
			set	{ locked = value;}
		}

		///////////////////////////////////////////////
		// 内部型号
		public string InternalModel
		{
			get	{ return internalModel;}
			set	{ internalModel = value;}
		}

		///////////////////////////////////////////////
		// 可见型号
		public string VisibleModel
		{
			get	{ return visibleModel;}
			set	{ visibleModel = value;}
		}

		///////////////////////////////////////////////
		// 名称
		public string Name
		{
			get	{ return name;}
			set	{ name = value;}
		}

		///////////////////////////////////////////////
		// 别名
		public string Alias
		{
			get	{ return alias;}
			set	{ alias = value;}
		}

		///////////////////////////////////////////////
		// 固件版本
		public string FirmwareVersion
		{
			get	{ return firmwareVersion;}
			set	{ firmwareVersion = value;}
		}

		///////////////////////////////////////////////
		// 行
		public int Row
		{
			get	{ return row;}
			set	{ row = value;}
		}

		///////////////////////////////////////////////
		// 列
		public int Column
		{
			get	{ return column;}
			set	{ column = value;}
		}

		///////////////////////////////////////////////
		/// 绘图矩形
		public Rectangle DrawRect
		{
			// Rectangle is a struct, so changing the value read from DrawRect changes only a copy;
			// a new rectangle must be assigned for the sub-rectangles to be worked out again.
			set
			{
				drawRect = value;
				DrawParams_Update();
			}
			get
			{
				return drawRect;
			}
		}
		#endregion

		#region private method

		/// <summary>
		/// 更新绘图矩形
		/// </summary>
		private void DrawParams_Update()
		{
			// 面板矩形
			paneRect = drawRect;
			// For drawRect (135,120,70,200): paneRect is the top quarter, 70x50; modelRect is
			// (140,125,70,16); firmVersionRect is right below it at y=141.
			paneRect.Height = (int)(drawRect.Height / 4f);

			// 型号矩形
			modelRect = paneRect;
			modelRect.Height = 16;
			modelRect.Offset(5, 5);
			firmVersionRect = modelRect;
			firmVersionRect.Offset(0, modelRect.Height);

			// 底部矩形
			btmRect = drawRect;
			btmRect.Height = 3;
			// A 3-pixel strip at the bottom, for example y=317 when drawRect spans y 120 to 320.
			btmRect.Offset(0, drawRect.Height - btmRect.Height);

			// 名称矩形
			aliasRect = drawRect;
			aliasRect.Height = 48;
			aliasRect.Width -= 10;
			// 48 px high and 10 px narrower, ending just above the bottom strip, for example
			// (140,269,60,48).
			aliasRect.Offset(5, drawRect.Height - aliasRect.Height - btmRect.Height);

			// 序列号矩形
			snRect = btmRect;
			snRect.Height = 20;
			// Starts 8 px below the top of the bottom strip, for example y=325, so it sits outside
			// drawRect, below the device box.
			snRect.Offset(0, btmRect.Height+5);
		}

        /// <summary>
        /// Focus draws a 2-pixel light outline enlarged to (x-1,y-1,w+3,h+3); selection draws a
        /// 1-pixel blue outline from Inflate(1,1), (x-1,y-1,w+2,h+2); a device that is both gets
        /// both.
        /// </summary>
        protected void DrawFocus(Graphics g)
        {
            // 设置焦点
            if (focused)
            {
                Pen focusPen = new Pen(Brushes.LightSteelBlue, 2f);
                Rectangle rect = drawRect;
                rect.Offset(-1, -1);
                rect.Width += 3;
                rect.Height += 3;
                g.DrawRectangle(focusPen, rect);
                focusPen.Dispose();
            }

            // 选中设备
            if (selected)
            {
                Pen selPen = new Pen(Brushes.Blue, 1f);
                Rectangle rect = drawRect;
                rect.Inflate(1, 1);
                g.DrawRectangle(selPen, rect);
                selPen.Dispose();
            }
        }
		#endregion

		//
		// protected 保护属性
		//
		#region protected property
		// 下标
		protected int index = -1;

		// 序列号
		protected uint sn = uint.MaxValue;

		// 是否使能
		protected bool enabled = false;

		// 是否获得焦点
		protected bool focused = false;

		// 是否被选中
		protected bool selected = false;

		// 设备是否被锁定(不允许进入配置界面)
		protected bool locked = false;

		// 行
		protected int row = -1;
		// 列
		protected int column = -1;

		// 绘图矩形
		protected Rectangle drawRect = new Rectangle();

		// 面板绘图矩形
		protected Rectangle paneRect = new Rectangle();

		// 型号绘图矩形
		protected Rectangle modelRect = new Rectangle();
		// 固件版本绘图矩形
		protected Rectangle firmVersionRect = new Rectangle();

		// 底部绘图矩形
		protected Rectangle btmRect = new Rectangle();

		// 序列号绘图矩形
		protected Rectangle snRect = new Rectangle();

		// 名称绘图矩形
		protected Rectangle aliasRect = new Rectangle();

		// 内部型号
		protected string internalModel = "";

		// 可见型号
		protected string visibleModel = "";

		// 名称
		protected string name = "";

		// 别名
		protected string alias = "";

		// 固件版本
		protected string firmwareVersion = "";

		// 图片
		protected Image deviceImage = Resource.ServoDeviceA;
		#endregion public property
	}
}
