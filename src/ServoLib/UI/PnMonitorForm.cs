using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ServoLib.UI
{
  /// <summary>
  /// 自定义的监视Pn变量的窗口类
  /// </summary>
  public partial class PnMonitorForm : Form
  {
    /// <summary>
    /// 设备序列号，非每个伺服对象有一个序列号，而是每个类型伺服产品一个序列号。
    /// 因为在伺服程序中，伺服轴只能连接相同的伺服类型。
    /// Device Serial Number.
    /// Not every servo dirver have a serial number.
    /// Servo driver in same servo type have a serial number.
    /// Because all servo drive have same type in Servo Studio Project.
    /// </summary>
    private uint deviceSn = 0;

    /// <summary>
    /// 伺服驱动器项目的引用，串口通讯设备的可用性由该引用确定。
    /// The Section of Servo Drive Project. Commincation device's avalidity determined by this Section.
    /// </summary>
    private ServoLib.Project.DriveProject srvProject;

    public ServoLib.Project.DriveProject SrvProject
    {
      get { return srvProject; }
      set 
      { 
        srvProject = value;
        // The value must not be null, because it is dereferenced here. It must also be set before
        // Start or Write, since PnMonitor_Run and PnWrite_Run read srvProject.
        this.deviceSn = this.srvProject.DataMgr.CommSetInfo.DeviceSn;
      }
    }

    /// <summary>
    /// 想要写入的Pn值数据
    /// </summary>
    private PnWriteData theWriteData = new PnWriteData();

    /// <summary>
    /// 想要读取的Pn值数据
    /// </summary>
    private PnMonitorData theMonitorData = new PnMonitorData();

    /// <summary>
    /// 读取或者写入Pn时，选择的数据类型
    /// Data type when read or write Pn.
    /// </summary>
    private String[] dataTypeItems = new string[] { "UInt16", "Int16", "UInt32", "Int32", "Single" };

    /// <summary>
    /// 读取或者写入Pn时，数值显示或编辑时选择的进制
    /// Number system when view or edit Pn
    /// </summary>
    private String[] numSysItems = new string[] { "十进制", "十六进制" };

    /// <summary>
    /// 16进制字符串检验表达式。
    /// Hex string check regular expression.
    /// </summary>
    private const string hex_string_pattern = "^[A-Fa-f0-9]+$";

    /// <summary>
    /// 用于保存Pn值的缓冲区
    /// Buffer to sotre Pn value.
    /// </summary>
    private byte[] thePnValueBuffer = new byte[256];

    /// <summary>
    /// 监视工作器
    /// Monitor Worker
    /// </summary>
    private PnMonitorWorker thePnMonitorWorker = null;

    /// <summary>
    /// LED灯状态
    /// LED State
    /// </summary>
    private int theLedState = 0;

    /// <summary>
    /// 写入工作器
    /// Write Worker
    /// </summary>
    private PnWriteWorker thePnWriteWorker = null;

    /// <summary>
    /// 构造函数
    /// Constructor
    /// </summary>
    public PnMonitorForm()
    {
      InitializeComponent();

      this.Initialize();
    }

    #region Form Events Responser

    /// <summary>
    /// 窗体将要关闭时被调用。要去关闭所有的监视线程。
    /// Trigger when Form is closing. To close all monitor worker.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MonitorTestForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Both workers are stopped when the form closes. Any events still arriving after that are
      // caught by the IsDisposed checks.
      PnMonitor_Stop();
      PnWrite_Stop();
    }

    #endregion Form Events Responser

    #region Form Control Methods

    /// <summary>
    /// 窗体初始化
    /// Initialization
    /// </summary>
    private void Initialize()
    {
      // Ui Text
      LoadUiText();

      InitializeControls();

      InitializeGrid();

      // Both workers are created here and must exist before any button handler runs, since those
      // handlers use them without a null check.
      LoadPnWriteWorker();

      LoadPnMonitorWorker();
    }

    /// <summary>
    /// Load Ui Text.
    /// </summary>
    private void LoadUiText()
    {
      this.Text = GetUiText("RwPn_WrRdPn");
      buttonStart.Text = GetUiText("Monitor_Start");
      label3.Text = GetUiText("RwPn_SetValue");
      label1.Text = GetUiText("RwPn_PnAddr");
      buttonWrite.Text = GetUiText("RwPn_Write");
      buttonStop.Text = GetUiText("Monitor_Stop");

      ColumnIndex.HeaderText = GetUiText("RwPn_Index");
      ColumnPnAddress.HeaderText = GetUiText("RwPn_Addr");

      // The localized names are written into numSysItems before InitializeControls adds them to
      // cbNumSys. AddRange takes the strings as they are at that moment, so swapping these two
      // steps would show the untranslated names.
      this.numSysItems[0] = GetUiText("RwPn_Decimal");
      this.numSysItems[1] = GetUiText("RwPn_Hexadecimal");
    }

    /// <summary>
    /// 控件初始化
    /// Initialization
    /// </summary>
    private void InitializeControls()
    {
      this.tbWriteAddress.Text = "0";
      this.tbWriteValue.Text = "0";

      this.cbDataType.Items.AddRange(dataTypeItems);
      this.cbDataType.SelectedIndex = 0;

      this.cbNumSys.Items.AddRange(numSysItems);
      this.cbNumSys.SelectedIndex = 0;

      this.textBoxPnAddress.Text = "0";

      int t = 4;
      int end = 32;
      for (int i = 1; i <= end; i++)
      {
        // This offers the counts 4, 8, ..., 128 (32 items). The top value matches the 128 grid
        // rows and the 256-byte buffer, and every count is a multiple of 4, which keeps the 32-bit
        // pairs whole.
        this.comboBoxPnCount.Items.Add(t);
        t += 4;
      }

      this.comboBoxPnCount.SelectedIndex = 0;
      this.buttonStop.Enabled = false;
      this.pictureBoxLight.Image = Resource.BlueLight_16x16;
    }

    /// <summary>
    /// 对GridView进行初始化，行数128。
    /// To Initialize the GridView, rows count is 128.
    /// </summary>
    private void InitializeGrid()
    {
      // The grid has a fixed 128 rows, the largest count offered.
      this.dgvPnValue.RowCount = 128;
      this.dgvPnValue.SelectionChanged += new EventHandler(dgvPnValue_SelectionChanged);
    }

    /// <summary>
    /// 显示当前Pn值
    /// Show current Pn value
    /// </summary>
    private void ShowPnValue()
    {
      if (this.theMonitorData == null)
      {
        return;
      }

      byte[] temp = new byte[4];

      int cnt = theMonitorData.ReadPnCount;

      // Each Pn takes 2 bytes, so a full read of 128 Pn fills all 256 bytes of the buffer. Rows
      // past ReadPnCount keep whatever bytes an earlier, longer read left.
      Array.Copy(theMonitorData.ReadBuffer, this.thePnValueBuffer, theMonitorData.ReadSize);

      for (int i = 0; i < cnt; i++)
      {
        // Only the first two bytes of temp are refreshed here. Bytes 2 and 3 can hold stale data,
        // but the 16-bit conversions never read them.
        Array.Copy(this.thePnValueBuffer, i * 2, temp, 0, 2);

        UInt16 u16 = BitConverter.ToUInt16(temp, 0);
        Int16 i16 = BitConverter.ToInt16(temp, 0);

        dgvPnValue[2, i].Value = "0x" + Convert.ToString(u16, 16).PadLeft(4, '0').ToUpper();
        dgvPnValue[3, i].Value = i16.ToString();
        dgvPnValue[4, i].Value = u16.ToString();

        // The 32-bit views appear only on even rows. They join row i (low word) and row i+1 (high
        // word) in host byte order. The counts offered are multiples of 4, so i+1 always lies
        // inside the read block.
        if (i % 2 == 0)
        {
          Array.Copy(this.thePnValueBuffer, i * 2, temp, 0, 4);
          UInt32 u32 = BitConverter.ToUInt32(temp, 0);
          Int32 i32 = BitConverter.ToInt32(temp, 0);
          Single single = BitConverter.ToSingle(temp, 0);

          dgvPnValue[5, i].Value = "0x" + Convert.ToString(u32, 16).PadLeft(8, '0').ToUpper();
          dgvPnValue[6, i].Value = i32.ToString();
          dgvPnValue[7, i].Value = u32.ToString();
          // Three decimals, formatted in the current culture.
          dgvPnValue[8, i].Value = single.ToString("F3");
        }
      }
    }

    private void textBoxPnAddress_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        this.buttonStart_Click(this.buttonStart, new EventArgs());
      }
    }

    /// <summary>
    /// 按Start按钮，开始监视
    /// Click Start button to start monitor.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonStart_Click(object sender, EventArgs e)
    {
      PnMonitor_Run();
    }

    /// <summary>
    /// 检查Pn的地址，并更新到theMonitorData中
    /// To check the Pn address and update it to theMonitorData.
    /// </summary>
    /// <returns>
    /// 'true'，地址正确
    /// 'false'，地址不正确
    /// 
    /// 'true' : Pn address is correct.
    /// 'false' : Pn address is error.
    /// </returns>
    private bool PnAddress_CheckAndUpdate()
    {
      if (string.IsNullOrWhiteSpace(this.textBoxPnAddress.Text))
      {
        return false;
      }

      ushort startAddress = 0;

      if (!ushort.TryParse(this.textBoxPnAddress.Text, out startAddress))
      {
        return false;
      }

      if (this.theMonitorData == null)
      {
        return false;
      }

      theMonitorData.ReadPnAddr = startAddress;

      return true;
    }

    /// <summary>
    /// 检查Pn的数量，并更新到theMonitorData中
    /// To check the Pn count and update to theMonitorData.
    /// </summary>
    /// <returns>
    /// 'true'，数量合法
    /// 'false'，数量不合法
    /// 
    /// 'true'，count is right.
    /// 'false', count is not right.
    /// </returns>
    private bool PnCount_CheckAndUpdate()
    {
      if (this.comboBoxPnCount.SelectedItem == null)
      {
        return false;
      }

      string countStr = this.comboBoxPnCount.SelectedItem.ToString();

      ushort count = 0;

      if (!ushort.TryParse(countStr, out count))
      {
        return false;
      }

      if (this.theMonitorData == null)
      {
        return false;
      }

      this.theMonitorData.ReadPnCount = count;

      return true;
    }

    /// <summary>
    /// 根据Pn的地址和数量，更新GirdView
    /// To update the GridView according to Pn address and count.
    /// </summary>
    /// <param name="address">
    /// Pn Address
    /// </param>
    /// <param name="cnt">
    /// Pn count
    /// </param>
    private void UpdateGrid(ushort address, ushort cnt)
    {
      // Every row is cleared first, so a shorter block leaves no old labels or values below it.
      ClearGrid();

      int end = cnt;

      for (int i = 0; i < end; i++)
      {
        dgvPnValue[0, i].Value = i.ToString();
        // Each address is padded to five digits, so 12 becomes "Pn00012".
        // dgvPnValue_SelectionChanged relies on this "Pn" + 5-digit form. The ushort wraps from
        // 65535 to 0 if the block runs past the top.
        dgvPnValue[1, i].Value = "Pn" + address.ToString().PadLeft(5, '0');
        address++;
      }
    }


    /// <summary>
    /// 清除GridView
    /// To clear the GridView.
    /// </summary>
    private void ClearGrid()
    {
      int end = dgvPnValue.RowCount;

      for (int i = 0; i < end; i++)
      {
        dgvPnValue[0, i].Value = "";
        dgvPnValue[1, i].Value = "";
        dgvPnValue[2, i].Value = "";
        dgvPnValue[3, i].Value = "";
        dgvPnValue[4, i].Value = "";
        dgvPnValue[5, i].Value = "";
        dgvPnValue[6, i].Value = "";
        dgvPnValue[7, i].Value = "";
        dgvPnValue[8, i].Value = "";
      }
    }

    /// <summary>
    /// 按Stop按钮，停止监视
    /// Click Stop button to stop monitor.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonStop_Click(object sender, EventArgs e)
    {
      PnMonitor_Stop();
    }

    /// <summary>
    /// 进入监视状态，监视开始
    /// To enter monitor state
    /// </summary>
    private void EnterMonitorState()
    {
      // Address and count stay locked while reading, so the row labels keep matching the block
      // being read.
      this.textBoxPnAddress.Enabled = false;
      this.comboBoxPnCount.Enabled = false;
      this.buttonStart.Enabled = false;
      this.buttonStop.Enabled = true;
    }

    /// <summary>
    /// 退出监视状态，监视停止
    /// To exit monitor state
    /// </summary>
    private void ExitMonitorState()
    {
      this.textBoxPnAddress.Enabled = true;
      this.comboBoxPnCount.Enabled = true;
      this.buttonStart.Enabled = true;
      this.buttonStop.Enabled = false;

      // The light is reset so it does not stay lit after a stop or an error.
      this.pictureBoxLight.Image = Resource.BlueLight_16x16;
    }

    #endregion Form Control Methods

    #region Pn Monitor Section

    /// <summary>
    /// 监视是否已经启动
    /// Wether the monitor has started.
    /// </summary>
    /// <returns></returns>
    private bool PnMonitor_IsRunning()
    {
      return this.thePnMonitorWorker.IsRunning;
    }

    /// <summary>
    /// 启动监视，并更新GridView
    /// To start monitor and update to GridView
    /// </summary>
    private void PnMonitor_Run()
    {
      if (this.thePnMonitorWorker.IsRunning)
      {
        return;
      }

      // Bad input returns here with no note shown. The address is a decimal number from 0 to
      // 65535.
      if (!PnAddress_CheckAndUpdate())
      {
        return;
      }

      if (!PnCount_CheckAndUpdate())
      {
        return;
      }

      // The grid labels are drawn before the worker starts. The worker then fills theMonitorData,
      // the same object that ShowPnValue reads.
      UpdateGrid(this.theMonitorData.ReadPnAddr, this.theMonitorData.ReadPnCount);

      PnMonitorWorkerParam param = new PnMonitorWorkerParam();
      // The device number and active comm server are read fresh on each run, so changes made since
      // the last run are picked up here.
      param.DeviceSn = this.srvProject.DataMgr.CommSetInfo.DeviceSn;
      param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
      param.Data = this.theMonitorData;

      this.thePnMonitorWorker.Run(param);
    }

    /// <summary>
    /// 停止监视
    /// To stop monitor.
    /// </summary>
    private void PnMonitor_Stop()
    {
      if (this.thePnMonitorWorker.IsRunning)
      {
        this.thePnMonitorWorker.Stop();
      }
    }

    /// <summary>
    /// 加载PnMonitorWorker
    /// To load PnMonitorWorker.
    /// </summary>
    private void LoadPnMonitorWorker()
    {
      this.thePnMonitorWorker = new PnMonitorWorker();

      this.thePnMonitorWorker.WorkStart += ThePnMonitorWorker_WorkStart;
      this.thePnMonitorWorker.WorkEnd += ThePnMonitorWorker_WorkEnd;
      this.thePnMonitorWorker.TaskEnd += ThePnMonitorWorker_TaskEnd;
      this.thePnMonitorWorker.HasException += ThePnMonitorWorker_HasException;
    }

    /// <summary>
    /// PnMonitorWorker 启动时触发
    /// Trigger when PnMontitorWorker start work
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnMonitorWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      // The worker may raise its events off the UI thread. BeginInvoke moves the work onto the UI
      // thread, and it needs a live window handle, so the event is dropped before the handle
      // exists or after disposal. The other worker event handlers follow the same pattern.
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnMonitor_WorkStart), e);
      }
    }

    /// <summary>
    /// PnMonitor 启动
    /// PnMonitor start work
    /// </summary>
    /// <param name="e"></param>
    private void PnMonitor_WorkStart(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      EnterMonitorState();
    }

    /// <summary>
    /// PnMonitorWorker 结束时触发
    /// Trigger when PnMonitorWokrer end work.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnMonitorWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnMonitor_WorkEnd), e);
      }
    }

    /// <summary>
    /// PnMonitor 结束
    /// PnMonitor end work.
    /// </summary>
    /// <param name="e"></param>
    private void PnMonitor_WorkEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      ExitMonitorState();
    }

    /// <summary>
    /// PnMonitorWorker 一次通讯任务结束时触发
    /// Trigger when PnMonitorWorker finished once communication task
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnMonitorWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnMonitor_TaskEnd), e);
      }
    }

    /// <summary>
    /// PnMonitor 一次通讯任务结束
    /// PnMonitor finished once communication task.
    /// </summary>
    /// <param name="e"></param>
    private void PnMonitor_TaskEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      // Result 1 is taken as a successful task. Any other result leaves the grid and light
      // unchanged.
      if (e.Task.Result == 1)
      {
        ShowPnValue();
        FlashLed();
      }
    }

    /// <summary>
    /// 点亮LED
    /// Flash the LED
    /// </summary>
    private void FlashLed()
    {
      // The high image shows on every second successful read, so the light blinks at half the read
      // rate.
      theLedState++;
      if (this.theLedState == 2)
      {
        this.theLedState = 0;
        this.pictureBoxLight.Image = Resource.BlueLightHi_16x16;
      }
      else
      {
        this.pictureBoxLight.Image = Resource.BlueLight_16x16;
      }
    }

    /// <summary>
    /// PnMonitorWorker 出现异常时触发
    /// Trigger when PnMonitorWorker has a exception.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnMonitorWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnMonitor_HasException), e);
      }
    }

    /// <summary>
    /// PnMonitor 出现异常信息
    /// PnMonitor has exception
    /// </summary>
    /// <param name="e"></param>
    private void PnMonitor_HasException(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      ExitMonitorState();
    }

    /// <summary>
    /// 异步方法
    /// </summary>
    /// <param name="e"></param>
    private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);

    #endregion Pn Monitor Section

    #region Pn Write Section

    private void tbWriteAddress_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // SelectAll lets the next keystrokes replace the old value.
        this.tbWriteValue.Focus();
        this.tbWriteValue.SelectAll();
      }
    }

    private void tbWriteValue_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        // Enter only moves focus to the write button. A second Enter then clicks it.
        this.buttonWrite.Focus();
      }
    }

    private void cbDataType_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // Index 4 is "Single" in dataTypeItems. The indices here and in PnWrite_Run follow that
      // array's order.
      if (this.cbDataType.SelectedIndex == 4)
      {
        this.cbNumSys.Enabled = false;
      }
      else
      {
        this.cbNumSys.Enabled = true;
      }
    }

    private void dgvPnValue_SelectionChanged(object sender, EventArgs e)
    {
      if (dgvPnValue.CurrentCell == null)
      {
        return;
      }

      if (dgvPnValue.CurrentCell.RowIndex< 0)
      {
        return;
      }

      // The column is found through ColumnPnAddress.Index, which is unaffected when the user
      // reorders columns on screen.
      DataGridViewCell address = this.dgvPnValue[this.ColumnPnAddress.Index, this.dgvPnValue.CurrentCell.RowIndex];
      if (address == null)
      {
        return;
      }

      if (address.Value == null)
      {
        return;
      }

      string pnAddressStr = address.Value.ToString();

      if(string.IsNullOrEmpty(pnAddressStr))
      {
        return;
      }

      // Cleared rows hold "" and are skipped here. A filled row is always "Pn" plus five digits, 7
      // characters in all.
      if(pnAddressStr.Length < 7)
      {
        return;
      }

      // This strips the "Pn" prefix. The leading zeros are kept, and "00012" still fits the
      // 5-character limit of tbWriteAddress.
      pnAddressStr = pnAddressStr.Substring(2);

      ushort pnAddr = 0;

      if (ushort.TryParse(pnAddressStr, out pnAddr))
      {
        this.tbWriteAddress.Text = pnAddressStr;
      }
    }

    private void buttonWrite_Click(object sender, EventArgs e)
    {
      PnWrite_Run();
    }

    /// <summary>
    /// 将十进制的字符串转换为对应的data 字节数据
    /// Convert the decimal string to responding data bytes.
    /// </summary>
    /// <param name="dataType">
    /// Data type
    /// </param>
    /// <param name="valueString">
    /// Converted value.
    /// </param>
    /// <returns>
    /// 'null', try to convert failed.
    /// 'not null', Data value in bytes.
    /// </returns>
    private byte[] Dec_TextToValue(int dataType, string valueString)
    {
      byte[] data = null;

      // Int16
      if (dataType == 1)
      {
        Int16 i16 = 0;
        // TryParse fails on text that is out of range for the type, for example 70000 as Int16,
        // and null is returned. The other types behave the same way.
        if (Int16.TryParse(valueString, out i16))
        {
          data = BitConverter.GetBytes(i16);
        }
        return data;
      }

      // UInt16
      if (dataType == 0)
      {
        UInt16 u16 = 0;
        if (UInt16.TryParse(valueString, out u16))
        {
          data = BitConverter.GetBytes(u16);
        }
        return data;
      }

      // Int32
      if (dataType == 3)
      {
        Int32 i32 = 0;
        if (Int32.TryParse(valueString, out i32))
        {
          data = BitConverter.GetBytes(i32);
        }
        return data;
      }

      // UInt32
      if (dataType == 2)
      {
        UInt32 u32 = 0;
        if (UInt32.TryParse(valueString, out u32))
        {
          data = BitConverter.GetBytes(u32);
        }
        return data;
      }

      // Single (type 4) never reaches this method. PnWrite_Run converts it separately.
      return data;
    }

    /// <summary>
    /// 将16进制的字符串转换为对应的data 字节数据
    /// Convert the hex string to responding data bytes.
    /// </summary>
    /// <param name="dataType">
    /// Data type
    /// </param>
    /// <param name="valueString">
    /// Converted value.
    /// </param>
    /// <returns>
    /// 'null', try to convert failed.
    /// 'not null', Data value in bytes.
    /// </returns>
    private byte[] Hex_TextToValue(int dataType, string valueString)
    {
      // The pattern needs at least one digit and accepts no "0x" prefix and no sign, so empty text
      // and "-1" both give null.
      if (!Regex.IsMatch(valueString, hex_string_pattern))
      {
        return null;
      }

      if ((dataType == 0) || (dataType == 1))
      {
        // Capping the length at 4 or 8 digits keeps the Convert calls below from overflowing.
        if (valueString.Length > 4)
        {
          return null;
        }
      }
      else if ((dataType == 2) || (dataType == 3))
      {
        if (valueString.Length > 8)
        {
          return null;
        }
      }

      byte[] data = null;

      // Int16
      if (dataType == 1)
      {
        // Base-16 parsing reads the digits as raw bits, so "FFFF" gives -1 and "8000" gives
        // -32768.
        Int16 i16 = Convert.ToInt16(valueString, 16);
        data = BitConverter.GetBytes(i16);
        return data;
      }

      // UInt16
      if (dataType == 0)
      {
        UInt16 u16 = Convert.ToUInt16(valueString, 16);
        data = BitConverter.GetBytes(u16);
        return data;
      }

      // Int32
      if (dataType == 3)
      {
        Int32 i32 = Convert.ToInt32(valueString, 16);
        data = BitConverter.GetBytes(i32);
        return data;
      }

      // UInt32
      if (dataType == 2)
      {
        UInt32 u32 = Convert.ToUInt32(valueString, 16);
        data = BitConverter.GetBytes(u32);
        return data;
      }

      return data;
    }

    /// <summary>
    /// 写入一次。
    /// Button Write.
    /// </summary>
    private void PnWrite_Run()
    {
      if (this.thePnWriteWorker.IsRunning)
      {
        return;
      }

      ushort Pn = 0;

      if (!ushort.TryParse(this.tbWriteAddress.Text, out Pn))
      {
        this.labelNote.Text = GetUiText("RwPn_PnAddrError");
        this.tbWriteAddress.Focus();
        this.tbWriteAddress.SelectAll();

        return;
      }

      string valueString = this.tbWriteValue.Text;

      byte[] value = null;

      // Data type: UInt16 or Int16, 0, 1
      // Data type: UInt32 or Int32, 2, 3
      // Data type: Single, 4
      int valueType = this.cbDataType.SelectedIndex;

      // Number system: Decimal or Hex, 0, 1
      int numSys = this.cbNumSys.SelectedIndex;

      // Single
      if (valueType == 4)
      {
        Single val = 0;
        if (Single.TryParse(valueString, out val))
        {
          value = BitConverter.GetBytes(val);
        }
      }
      else
      {
        // Decimal Number System
        if (numSys == 0)
        {
          value = Dec_TextToValue(valueType, valueString);
        }
        // Hex Number System
        else if (numSys == 1)
        {
          value = Hex_TextToValue(valueType, valueString);
        }
      }

      if (value == null)
      {
        this.labelNote.Text = GetUiText("RwPn_SetValueError");
        this.tbWriteValue.Focus();
        this.tbWriteValue.SelectAll();

        return;
      }

      // Each converter returns 2 or 4 bytes. This check keeps WritePnCount and WriteSize
      // consistent with each other.
      if ((value.Length != 2) && (value.Length != 4))
      {
        this.labelNote.Text = GetUiText("RwPn_SetValueError");
        this.tbWriteValue.Focus();
        this.tbWriteValue.SelectAll();

        return;
      }

      theWriteData.WritePnAddr = Pn;
      // 2 bytes means one Pn and 4 bytes means two Pn. So an Int32 or Single written at Pn 10 also
      // changes Pn 11.
      theWriteData.WritePnCount = (ushort)(value.Length/2);
      Array.Copy(value, this.theWriteData.WriteBuffer, value.Length);
      theWriteData.WriteSize = value.Length;

      PnWriteWorkerParam param = new PnWriteWorkerParam();
      param.DeviceSn = this.srvProject.DataMgr.CommSetInfo.DeviceSn;
      param.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
      param.Data = this.theWriteData;

      this.thePnWriteWorker.Run(param);
    }

    /// <summary>
    /// 停止写入。
    /// Stop Write
    /// </summary>
    private void PnWrite_Stop()
    {
      if (this.thePnWriteWorker.IsRunning)
      {
        this.thePnWriteWorker.Stop();
      }
    }

    /// <summary>
    /// 加载PnWriteWorker
    /// To load PnWriteWorker.
    /// </summary>
    private void LoadPnWriteWorker()
    {
      this.thePnWriteWorker = new PnWriteWorker();

      this.thePnWriteWorker.WorkStart += ThePnWriteWorker_WorkStart;
      this.thePnWriteWorker.WorkEnd += ThePnWriteWorker_WorkEnd;
      this.thePnWriteWorker.TaskEnd += ThePnWriteWorker_TaskEnd;
      this.thePnWriteWorker.HasException += ThePnWriteWorker_HasException;
    }

    /// <summary>
    /// PnWriteWorker 启动时触发
    /// Trigger when PnWriteWorker start work
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnWriteWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnWrite_WorkStart), e);
      }
    }

    /// <summary>
    /// PnWrite 启动
    /// PnWrite start work
    /// </summary>
    /// <param name="e"></param>
    private void PnWrite_WorkStart(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      // Write is disabled while a write runs. WorkEnd and HasException enable it again.
      this.buttonWrite.Enabled = false;
    }

    /// <summary>
    /// PnWriteWorker 结束时触发
    /// Trigger when PnWriteWokrer end work.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnWriteWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnWrite_WorkEnd), e);
      }
    }

    /// <summary>
    /// PnWrite 结束
    /// PnWrite end work.
    /// </summary>
    /// <param name="e"></param>
    private void PnWrite_WorkEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      this.buttonWrite.Enabled = true;
    }

    /// <summary>
    /// PnWriteWorker 一次通讯任务结束时触发
    /// Trigger when PnWriteWorker finished once communication task
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnWriteWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnWrite_TaskEnd), e);
      }
    }

    /// <summary>
    /// PnWrite 一次通讯任务结束
    /// PnWrite finished once communication task.
    /// </summary>
    /// <param name="e"></param>
    private void PnWrite_TaskEnd(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if (e.Task.Result == 1)
      {
        this.labelNote.Text = GetUiText("RwPn_WriteSuccess");
      }
      else
      {
        this.labelNote.Text = GetUiText("RwPn_CommError");
      }
    }

    /// <summary>
    /// PnWriteWorker 出现异常时触发
    /// Trigger when PnWriteWorker has a exception.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ThePnWriteWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      if ((this.IsHandleCreated) && (this.IsDisposed == false))
      {
        BeginInvoke(new AsyncMethod(PnWrite_HasException), e);
      }
    }

    /// <summary>
    /// PnWrite 出现异常信息
    /// PnWrite has exception
    /// </summary>
    /// <param name="e"></param>
    private void PnWrite_HasException(DeviceComm.Drive.DrvCommWorkerEventArgs e)
    {
      this.buttonWrite.Enabled = true;
    }

    #endregion Pn Write Section

    /// <summary>
    /// 取得界面显示文字
    /// To get UI string.
    /// </summary>
    /// <param name="stringName"></param>
    /// <returns></returns>
    private string GetUiText(string stringName)
    {
      return ServoLib.Language.LanguageManager.GetCommonString(stringName);
    }
  }
}
