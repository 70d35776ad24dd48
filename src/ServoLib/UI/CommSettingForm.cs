/*
 * Shows a fixed dialog where the user picks a serial port and baud rate for a drive project, tests
 * the link, and saves the choice into the project's communication settings. The constructor builds
 * the controls, localizes their text and fills both drop-downs. The SrvProject setter must then be
 * called: it selects the stored port and baud rate and supplies the settings object that later
 * writes use. The test button logs in to the active comm server, requests three parameters, polls
 * for a reply and decodes five 16-bit codes into a drive description. If the drive does not match
 * the project, a second dialog lets the user accept it, which saves the settings, keeps the read
 * drive info and raises CreateNewProject.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using DevComponents.DotNetBar;
using PortComm.Port;
using PortComm.Serial;
using ServoLib.Language;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;


namespace ServoLib.UI
{
    public class CommSettingForm : Form
    {
        private uint deviceNo;

        private ServoLib.Project.DriveProject srvProject = null;
        /// <summary>
        /// Shared settings object taken from the project; it stays null until SrvProject is set,
        /// and CommSettingUpdate writes into it.
        /// </summary>
        private ServoLib.DataX.CommSettings theCommSettings;

        public event System.EventHandler<System.EventArgs> CreateNewProject;

        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxPort;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxBaudrate;

        private DevComponents.DotNetBar.LabelX labelPort;
        private DevComponents.DotNetBar.LabelX labelBaudrate;
        private DevComponents.DotNetBar.ButtonX buttonTest;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        private DevComponents.DotNetBar.ButtonX buttonCancel;

        private System.ComponentModel.IContainer components = null;

        public CommSettingForm()
        {
            InitializeComponent();
            InitText();
            // Must follow InitializeComponent, because the text and list helpers touch controls
            // created there.
            Initialize();

        }

        public IXRANEX.ProductInfo.Drive.DriveInfo GetDriveInfoRead()
        {
            return driveInfo_Read;

        }

        /// <summary>
        /// Set only when the user accepts a mismatched drive in Test; otherwise it stays null and
        /// GetDriveInfoRead returns null.
        /// </summary>
        private IXRANEX.ProductInfo.Drive.DriveInfo driveInfo_Read = null;
        private uint testConnectedDeviceID = 0;
        private uint testConnectedServoID =0;
        public uint TestConnectedDeviceID
        {
            get
            {
                return this.testConnectedDeviceID;
            }
        }


        public uint TestConnectedServoID
        {
            get
            {
                return this.testConnectedServoID;
            }
        }

        public ServoLib.Project.DriveProject SrvProject
        {
            get
            {
                return srvProject;
            }
            set { 
                srvProject = value;
                // Relies on the constructor having already filled both lists, so the saved port
                // and baud rate can be matched against their items.
                deviceNo = srvProject.DataMgr.CommSetInfo.DeviceSn;
                theCommSettings = srvProject.DataMgr.CommSetInfo;
                SerialCommSettings serialSettings = theCommSettings.GetSerialCommSettings();
                UpdatePortName(serialSettings.PortName);
                UpdateBaudrate(serialSettings.Baudrate);
            }
        }


        public event System.EventHandler CommSettingChanged;

        #region 初始化 Initialize
        private void InitText()
        {
            // Localized text replaces the designer text; the "(&O)"-style suffix makes that letter
            // an Alt access key.
            this.buttonOK.Text = LanguageManager.GetCommonString("Msg_OK") + "(&O)";
            this.buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel") + "(&C)";	//取消
            this.buttonTest.Text = LanguageManager.GetCommonString("ComTest") + "(&T)"; ;		//通讯测试
            this.labelBaudrate.Text = LanguageManager.GetCommonString("BaudRate");		//波特率
            this.labelPort.Text = LanguageManager.GetCommonString("PortNo");		//端口号
        }

        private void Initialize()
        {

            //(1)porlist
            string[] portList = GetAvailablePortList();
            // Null comes back when port enumeration threw and the error was already shown; the
            // list then stays empty and nothing is selected later.
            if (portList != null)
            {
                UpdatePortList(portList);
            }

            //(2)baudrateList
            string[] baudrateList = GetAvailableBaudrateList();
            if (baudrateList != null)
            {
                UpdateBaudrateList(baudrateList);
            }

        }

        private void UpdatePortList(string[] portList)
        {
            this.comboBoxPort.Items.Clear();
            this.comboBoxPort.Items.AddRange(portList);
        }
        private void UpdateBaudrateList(string[] baudrateList)
        {
            this.comboBoxBaudrate.Items.Clear();
            this.comboBoxBaudrate.Items.AddRange(baudrateList);
        }

        private string[] GetAvailablePortList()
        {
            string[] portList = null;
            try
            {
                portList = SerialPortHelper.GetAvailablePortList();
            }
            catch (Exception e)
            {
                ShowMessage(e.Message, MessageIcon.Error, MessageBoxButtons.OK);
            }


            return portList;
        }
        private void UpdatePortName(string portName)
        {
            // Example: saved "COM3" with items ["COM1","COM4"] selects index 0, "COM1"; with no
            // items the selection is left untouched.
            if (this.comboBoxPort.Items.Contains(portName))
            {
                this.comboBoxPort.SelectedItem = portName;
            }
            else if (this.comboBoxPort.Items.Count > 0)
            {
                this.comboBoxPort.SelectedIndex = 0;
            }
        }

        private string[] GetAvailableBaudrateList()
        {

            // Unlike the port lookup, an exception here is not caught and propagates out of the
            // constructor.
            string[] baudrateList = SerialPortHelper.GetAvailableBaudrateList();
            return baudrateList;
        }
        private void UpdateBaudrate(string baudrate)
        {
            if (this.comboBoxBaudrate.Items.Contains(baudrate))
            {
                this.comboBoxBaudrate.SelectedItem = baudrate;
            }
            else if (this.comboBoxBaudrate.Items.Count > 0)
            {
                this.comboBoxBaudrate.SelectedIndex = 0;
            }
        }
        #endregion

        #region  event
        private void buttonTest_Click(object sender, EventArgs e)
        {

            // Test polls with DoEvents, so clicks are processed while it runs; disabling the
            // button stops a second test from starting inside the first.
            this.buttonTest.Enabled = false;
            Test(comboBoxPort.Text, comboBoxBaudrate.Text);
            this.buttonTest.Enabled = true;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Saves without requiring a successful test first.
            CommSettingUpdate();

            this.Close();
        }
        #endregion


        private void CommSettingUpdate()
        {
            // Both fields are overwritten with 1 on every save, whatever they held before.
            theCommSettings.PhyPortType = 1u;
            theCommSettings.ProtocolType = 1u;
            SerialCommSettings serialSettings = theCommSettings.GetSerialCommSettings();
            serialSettings.PortName = this.comboBoxPort.Text;
            serialSettings.Baudrate = this.comboBoxBaudrate.Text;
       
            SetDirtyFlag();
            
            // The event has no subscribers until someone attaches one, so it is null-checked
            // before raising.
            if (CommSettingChanged != null)
            {
                CommSettingChanged(this, new EventArgs());
            }
        }

        private void Test(string portName, string baudrate)
        {

            PortComm.Server.CommServer commServer = DeviceComm.DriveCommService.GetActiveCommServer();
            
            // The client ID is released by LogOut below on every path that does not throw.
            uint clientID = commServer.LogIn();

            // The codes start at 0xFFFF. If ReadPn itself returns 10000, the nested reads are
            // skipped and these values reach GetDriveInfo unchanged.
            ushort code1 = 0xFFFF;
            ushort code2 = 0xFFFF;
            ushort code3 = 0xFFFF;
            ushort code4 = 0xFFFF;
            ushort code5 = 0xFFFF;
            // The third parameter number, 18, is also the buffer ID passed to ReadBuffer.
            uint[] pns = new uint[] { 0u, 1327u, 18u };
            uint status = commServer.ReadPn(clientID, pns);
            // Success needs the chain 20012 from ReadPn, then 20013 from the wait, then 10000 from
            // ReadBuffer; any other status falls through to the error message.
            if (status == 20012u)
            {
                status = WaitCommResponse(clientID);
                if (status == 20013u)
                {
                    // Six bytes for each of the three requested parameters, 18 in all.
                    byte[] data = new byte[6*3];
                    status = commServer.ReadBuffer(clientID,pns[2], data);
                    if (status == 10000u)
                    {
                        // Offsets 0, 6 and 12 start each parameter's slot; 14 and 16 read further
                        // words inside the third slot.
                        code1 = BitConverter.ToUInt16(data, 0);
                        code2 =BitConverter.ToUInt16(data, 6);
                        code3 = BitConverter.ToUInt16(data, 12);

                        code4 = BitConverter.ToUInt16(data, 14);
                        code5 = BitConverter.ToUInt16(data, 16);

                    }


                }
            }

            commServer.LogOut(clientID);



            // Every non-10000 status is reported with the same timeout text.
            if (status != 10000u)
            {
                string symbol = GetUiText("CommCmdTimeout");
                ShowMessage(symbol, MessageIcon.Error, MessageBoxButtons.OK);
                return;                
            }

            string model = "";
            // A null result leaves the description as "N/A".
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(code1, code2, code3, code4, code5);
            if (drvInfo != null)
            {
                model = drvInfo.VisibleModel;

                // The bus type "PLS" is shown as localized pulse text; any other bus type is
                // appended verbatim.
                if (drvInfo.BusType == "PLS")
                {
                    model += ", " + GetUiText("MainForm_PulseType");
                }
                else
                {
                    model += ", " + drvInfo.BusType;
                }

                if (drvInfo.Is300Series())
                {
                    model += ", " + drvInfo.FirmwareVersion;                
                }
                if (drvInfo.Is600Series())
                {
                     string  iovolteg = "";
                     // 82 selects the DC 5V text and 80, 81, 83, 84 or 85 the DC 24V text; any
                     // other value leaves it empty, so the model ends with ", ".
                     if (drvInfo.Pn1330 == 80)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC24V");// "DI,DO口信号为：DC 24V";
                     }
                     else if (drvInfo.Pn1330 == 81)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC24V");// "DI,DO口信号为：DC 24V";
                     }
                     else if (drvInfo.Pn1330 == 82)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC5V");// "DI,DO口信号为：DC 5V";
                     }
                     else if (drvInfo.Pn1330 == 83)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC24V");// "DI,DO口信号为：DC 24V";
                     }
                     else if (drvInfo.Pn1330 == 84)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC24V");// "DI,DO口信号为：DC 24V";
                     }
                     else if (drvInfo.Pn1330 == 85)
                     {
                         iovolteg = GetUiText("DiDoVoltageIsDC24V");// "DI,DO口信号为：DC 24V";
                     }
                    model += ", " + iovolteg;
                }
               
            }
            else
            {
                model =  "N/A";
            }
           
            

            // Match is called even when drvInfo is null, the "N/A" case.
            if (!(srvProject.DrvInfo.Match(drvInfo)))
            {   
                string msg = GetUiText("ConnectionOK") + "，" + GetUiText("DeviceModel") + "：" + model + "。";

                string difInfo = GetUiText("DevS_MatchErr") + "：" + GetUiText("DevS_MatchErrTip") + "！";

                CommSettingResultForm matchResultForm = new CommSettingResultForm();
                matchResultForm.ShowNote1(msg);
                matchResultForm.ShowNote2(difInfo);
                matchResultForm.StartPosition = FormStartPosition.CenterParent;
                // Shown modally over this form and centred on it.
                DialogResult r = matchResultForm.ShowDialog(this);
                // Only OK commits anything; any other result returns with the settings unchanged
                // and this form still open.
                if (r == DialogResult.OK)
                {
                    CommSettingUpdate();
                    // Stored after saving and before raising CreateNewProject, so handlers that
                    // call GetDriveInfoRead see the newly read drive.
                    this.driveInfo_Read = drvInfo;
                    if (CreateNewProject != null)
                    {
                        CreateNewProject(this, new EventArgs());
                    }
                    this.Close();
                }
                return;


            }
            else
            {
                string msg = GetUiText("ConnectionOK") + "，" + GetUiText("DeviceModel") + "：" + model + "。";

                // A matching drive only produces a message; the settings are not saved until OK is
                // pressed.
                this.ShowMessage(msg, MessageIcon.Success, MessageBoxButtons.OK);
            }

           

        }

        private int BaudrateValue(string baudrateString)
        {
            // Parsing is delegated entirely to SerialPortHelper.
            return SerialPortHelper.BaudrateValue(baudrateString);
        }

        /// <summary>
        /// Busy-polls ReadStatus until it returns nonzero and then returns that status; 0 means no
        /// reply yet.
        /// </summary>
        private uint WaitCommResponse(uint clientID)
        {
            // Fetches the active server again rather than reusing the one Test logged in to.
            PortComm.Server.CommServer server = DeviceComm.DriveCommService.GetActiveCommServer();
            uint status = 0;


            int startTick = System.Environment.TickCount;
            while (true)
            {
                // Lets the UI repaint and handle input during the loop, which is why Test disables
                // its button.
                Application.DoEvents();
                if (server == null)
                {
                    // A missing server returns 10300 at once, the same value used for a timeout.
                    status = 10300u;
                    break;
                }
                status = server.ReadStatus(clientID);
                if (status != 0)
                {
                    break;
                }

                // wait 10s
                if (System.Environment.TickCount - startTick > 10 * 1000)
                {
                    status = 10300u;
                    break;
                }

            }
            return status;
        }
        private void SetDirtyFlag()
        {
            srvProject.SetDirtyFlag();
        }

        private string GetCommStatusString(uint commStatus)
        {
            // Maps the numeric status to a symbol first, then localizes that symbol.
            string statusSimbol = Utility.CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(statusSimbol);
        }

        private string GetUiText(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        private void ShowMessage(String message, MessageIcon icon, MessageBoxButtons button)
        {
            // Passes this form as the owner so the message box stays on top of it.
            MessageService.ShowMessageBox(this, message, icon, button);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer added container-owned components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        ///修改使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboBoxBaudrate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelPort = new DevComponents.DotNetBar.LabelX();
            this.labelBaudrate = new DevComponents.DotNetBar.LabelX();
            this.buttonTest = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // comboBoxPort
            // 
            this.comboBoxPort.DisplayMember = "Text";
            this.comboBoxPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPort.FormattingEnabled = true;
            this.comboBoxPort.ItemHeight = 15;
            this.comboBoxPort.Location = new System.Drawing.Point(41, 50);
            this.comboBoxPort.Name = "comboBoxPort";
            this.comboBoxPort.Size = new System.Drawing.Size(159, 21);
            this.comboBoxPort.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.comboBoxPort.TabIndex = 0;
            // 
            // comboBoxBaudrate
            // 
            this.comboBoxBaudrate.DisplayMember = "Text";
            this.comboBoxBaudrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBaudrate.FormattingEnabled = true;
            this.comboBoxBaudrate.ItemHeight = 15;
            this.comboBoxBaudrate.Location = new System.Drawing.Point(41, 112);
            this.comboBoxBaudrate.Name = "comboBoxBaudrate";
            this.comboBoxBaudrate.Size = new System.Drawing.Size(159, 21);
            this.comboBoxBaudrate.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.comboBoxBaudrate.TabIndex = 1;
            // 
            // labelPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPort.Location = new System.Drawing.Point(41, 26);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(44, 18);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "端口号";
            // 
            // labelBaudrate
            // 
            this.labelBaudrate.AutoSize = true;
            this.labelBaudrate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBaudrate.Location = new System.Drawing.Point(39, 88);
            this.labelBaudrate.Name = "labelBaudrate";
            this.labelBaudrate.Size = new System.Drawing.Size(44, 18);
            this.labelBaudrate.TabIndex = 3;
            this.labelBaudrate.Text = "波特率";
            // 
            // buttonTest
            // 
            this.buttonTest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonTest.CallBasePaintBackground = true;
            this.buttonTest.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonTest.Location = new System.Drawing.Point(247, 28);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(80, 23);
            this.buttonTest.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonTest.TabIndex = 4;
            this.buttonTest.Text = "通讯测试(&T)";
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(247, 83);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "确认(&O)";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 112);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "取消(&C)";
            // 
            // CommSettingForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(366, 161);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonTest);
            this.Controls.Add(this.labelBaudrate);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.comboBoxBaudrate);
            this.Controls.Add(this.comboBoxPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommSettingForm";
            this.ShowInTaskbar = false;
            this.Text = "SetCommForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
