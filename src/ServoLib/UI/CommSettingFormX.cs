/*
 * Edits a copy of a drive project's communication settings, switches between per-port settings
 * panes, and runs a connection test on a background worker. Attach copies the project's settings
 * into one buffer shared by all four panes. It then checks the radio button for the buffered port
 * type and places the matching pane in the layout. Test worker events are posted to the UI thread,
 * which locks the dialog during a test, streams progress into the active pane and shows the
 * outcome in a coloured note line. When the drive-info read succeeds, the drive that was read is
 * compared with the project's drive, and a mismatch can end with CreateNewProject being raised and
 * the form closing. Apply raises CommSettingChanged and returns OK, and callers then read the
 * buffer through GetCommSettings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using PortComm;
using PortComm.Worker;

using ServoLib.DataX;
using ServoLib.Project;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.UI
{
    /// <summary>
    /// The form keeps one settings buffer, one test-data object, one test worker and four panes for
    /// its whole life. The panes and buffer come from field initialisers, and the worker is built
    /// in the constructor, all before Attach supplies any settings.
    /// </summary>
    public class CommSettingFormX : Form
    {
        #region ==========  Public Event

        /// <summary>
        /// Raised only by the Apply button handler, and only when the buffer is not null. Handlers
        /// receive an empty EventArgs and must fetch the new values from the form.
        /// </summary>
        public event EventHandler CommSettingChanged; // 设置已更改事件

        /// <summary>
        /// Raised only from ReadDriveInfoAck_HandleResult, when a test read a drive that does not
        /// match the project and the user answers OK in the result dialog.
        /// </summary>
        public event EventHandler<EventArgs> CreateNewProject; // 创建新工程事件

        #endregion


        #region ==========  Private Members

        /// <summary>
        /// Set by Attach and read when a test's drive-info read succeeds. It stays null until
        /// Attach runs.
        /// </summary>
        private DriveProject theDrvProj = null;

        /// <summary>
        /// Never reassigned, so Attach refills this same instance with CopyFrom. The panes, the
        /// test worker and GetCommSettings all see this one object.
        /// </summary>
        private CommSettings theCommSettings_Buffer = new CommSettings(); // 缓存对象

        /// <summary>
        /// Passed to every test run as param.Data and read back by WorkEnd and by the two getters.
        /// It is the same instance for every test, so the getters expose whatever it holds when
        /// they are called.
        /// </summary>
        private CommTestData theCommTestData = new CommTestData(); // 用于通信测试的数据结构

        /// <summary>
        /// Null until the first pane is loaded. It decides which pane is removed on the next switch
        /// and which pane receives test output.
        /// </summary>
        private UserControl theActiveSettingPane = null; // 当前的设置面板

        /// <summary>
        /// A typed delegate lets BeginInvoke pass the event args through to the UI-thread handler.
        /// </summary>
        private delegate void AsyncMethod(CommWorkerEventArgs e);

        #endregion


        #region ==========  串口通信

        /// <summary>
        /// Each pane is created with the form and kept whether or not it is currently in the
        /// layout. Attach binds all four to the same buffer.
        /// </summary>
        private UcSerialSettingPane ucSerialSettingPane = new UcSerialSettingPane();

        #endregion


        #region ==========  以太网通信

        private UcEthernetSettingPane ucEthernetSettingPane = new UcEthernetSettingPane();

        #endregion


        #region ==========  Wifi通信

        private UcWifiSettingPane ucWifiSettingPane = new UcWifiSettingPane();

        #endregion


        #region ==========  Wifi透传通信

        private UcWifiToSerialSettingPane ucWifiToSerialSettingPane = new UcWifiToSerialSettingPane();

        #endregion


        #region ==========  通信测试

        /// <summary>
        /// Created in LoadCommTestWorker during the constructor. Run, Stop and IsRunning are called
        /// on it from the UI thread only.
        /// </summary>
        private CommTestWorker theCommTestWorker = null; // 通信测试线程

        #endregion


        /// <summary>
        /// InitializeComponent must run first, because Initialize sets text on and wires events to
        /// the controls it creates.
        /// </summary>
        public CommSettingFormX()
        {
            InitializeComponent();

            this.Initialize();
        }

        #region ==========  Internal Interface

        /// <summary>
        /// drvProj must not be null, since DataMgr is read from it without a check. Calling Attach
        /// again copies the project's settings into the same buffer again and re-attaches the
        /// panes.
        /// </summary>
        public void Attach(DriveProject drvProj)
        {
            this.theDrvProj = drvProj;

            var tempCommSettings = theDrvProj.DataMgr.CommSetInfo;
            if (tempCommSettings != null)
            {
                // The panes edit this form's own buffer instance, filled from the project's
                // settings, rather than the project's object. When CommSetInfo is null, no pane is
                // attached or loaded and the dialog opens with nothing selected.
                this.theCommSettings_Buffer.CopyFrom(tempCommSettings);

                // All four panes are attached, not just the one for the current port type. A later
                // port switch therefore finds its pane already bound to the buffer.
                this.ucSerialSettingPane.Attach(this.theCommSettings_Buffer);
                this.ucEthernetSettingPane.Attach(this.theCommSettings_Buffer);
                this.ucWifiSettingPane.Attach(this.theCommSettings_Buffer);
                this.ucWifiToSerialSettingPane.Attach(this.theCommSettings_Buffer);

                // The radio button is checked first with its handlers detached, and the pane is
                // then loaded explicitly, so the pane is loaded once rather than also from a
                // CheckedChanged event.
                this.LoadPortTypeSettings();
                this.PortTypeChanged_LoadActiveCommSettingPane();
            }
        }

        #endregion


        #region ==========  External Interface - Set

        /// <summary>
        /// 返回通信设置信息
        /// </summary>
        /// <returns></returns>
        public CommSettings GetCommSettings()
        {
            // The buffer instance itself is returned, so the caller sees the edits made in the
            // panes.
            return this.theCommSettings_Buffer;
        }

        /// <summary>
        /// 返回通信测试时读取的伺服型号
        /// </summary>
        /// <returns></returns>
        public DriveInfo GetDriveInfoRead()
        {
            // Returns whatever the shared test data holds now: the most recent test's result, or
            // the value it was constructed with if no test has run.
            return this.theCommTestData.DriveInfoRead;
        }

        /// <summary>
        /// 返回通信测试时读取的伺服信息
        /// </summary>
        /// <returns></returns>
        public IXRANEX.UI.Project.OnlineDriveInfo GetOnlineDriveInfo()
        {
            return this.theCommTestData.OnlineDrvInfo;
        }

        #endregion



        #region ==========  Init, Dispose

        /// <summary>
        /// Only the group caption, the serial and Wi-Fi-to-serial buttons and the three push
        /// buttons are localised here. The Ethernet and Wi-Fi radio buttons keep their designer
        /// text.
        /// </summary>
        private void Initialize()
        {
            this.groupBox_PortType.Text = this.GetUiText("PortType");
            this.radioButton_SerialPort.Text = this.GetUiText("SerialPort");
            this.radioButton_WifiToSerialPort.Text = this.GetUiText("WiFiPassThrough");

            // The "(&T)" suffix gives the button an Alt+T access key. "(&O)" and "(&C)" do the
            // same for Apply and Cancel.
            this.button_CommTest.Text = this.GetUiText("ComTest") + "(&T)";
            this.button_Apply.Text = this.GetUiText("Msg_OK") + "(&O)";
            this.button_Cancel.Text = this.GetUiText("Msg_Cancel") + "(&C)";

            // The worker is created once per form and reused for every test. Its events are
            // subscribed here only.
            this.LoadCommTestWorker();

            // Click handlers are added once here, and no code in the form removes them.
            this.button_CommTest.Click += new EventHandler(this.Button_CommTest_Click);
            this.button_Apply.Click += new EventHandler(this.Button_OK_Click);
            this.button_Cancel.Click += new EventHandler(this.Button_Cancel_Click);

            this.FormClosing += new FormClosingEventHandler(CommSettingFormX_FormClosing);
        }

        private void CommSettingFormX_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stop a running test when the form closes, so the worker is not left posting updates
            // to a closing form.
            this.CommTest_Stop();
        }

        #endregion

        
        #region ==========  事件响应函数【切换通信方式】

        /// <summary>
        /// Handlers are detached while the button is set so that setting Checked neither writes the
        /// port type back into the buffer nor loads a pane. The caller loads the pane itself
        /// afterwards.
        /// </summary>
        private void LoadPortTypeSettings()
        {
            // 取消订阅事件
            this.radioButton_SerialPort.CheckedChanged -= new EventHandler(RadioButton_SerialPort_CheckedChanged);
            // Removing a handler that was never added does nothing, so the first call works too.
            // Delegates compare by target and method, so a new EventHandler removes the one added
            // earlier, and each button ends with exactly one subscription.
            this.radioButton_EthernetPort.CheckedChanged -= new EventHandler(RadioButton_EthernetPort_CheckedChanged);
            this.radioButton_WifiPort.CheckedChanged -= new EventHandler(RadioButton_WifiPort_CheckedChanged);
            this.radioButton_WifiToSerialPort.CheckedChanged -= new EventHandler(RadioButton_WifiToSerialPort_CheckedChanged);
            
            // With no default branch, an unknown PhyPortType leaves no button checked.
            switch (theCommSettings_Buffer.PhyPortType)
            {
                case CommSettings.PhyPortTypeCode.SERIAL_PORT:
                    this.radioButton_SerialPort.Checked = true;
                    break;
                // This radio button and the Wi-Fi one are hidden in the designer. A buffer that
                // already holds either type still checks the hidden button and loads its pane.
                case CommSettings.PhyPortTypeCode.ETHERNET_PORT:
                    this.radioButton_EthernetPort.Checked = true;
                    break;
                case CommSettings.PhyPortTypeCode.WIFI_PORT:
                    this.radioButton_WifiPort.Checked = true;
                    break;
                case CommSettings.PhyPortTypeCode.WIFI_TO_SERIAL_PORT:
                    this.radioButton_WifiToSerialPort.Checked = true;
                    break;
            }

            // 重新订阅事件
            this.radioButton_SerialPort.CheckedChanged += new EventHandler(RadioButton_SerialPort_CheckedChanged);
            this.radioButton_EthernetPort.CheckedChanged += new EventHandler(RadioButton_EthernetPort_CheckedChanged);
            this.radioButton_WifiPort.CheckedChanged += new EventHandler(RadioButton_WifiPort_CheckedChanged);
            this.radioButton_WifiToSerialPort.CheckedChanged += new EventHandler(RadioButton_WifiToSerialPort_CheckedChanged);
        }

        /// <summary>
        /// These handlers are subscribed only inside LoadPortTypeSettings, which runs only from
        /// Attach when the project has settings. Before that, a click on a port button changes
        /// nothing but the button itself.
        /// </summary>
        private void RadioButton_SerialPort_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button being cleared as well as the one being set. The
            // Checked test makes only the newly selected button act.
            if (this.radioButton_SerialPort.Checked)
            {
                if (this.theCommSettings_Buffer != null)
                {
                    // Choosing serial or Wi-Fi-to-serial sets both the port type and the protocol.
                    this.theCommSettings_Buffer.PhyPortType = CommSettings.PhyPortTypeCode.SERIAL_PORT;
                    this.theCommSettings_Buffer.ProtocolType = CommSettings.ProtocolTypeCode.PPLC_SERIAL_PORT;
                }

                this.PortTypeChanged_LoadActiveCommSettingPane();
            }
        }

        private void RadioButton_EthernetPort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_EthernetPort.Checked)
            {
                if (this.theCommSettings_Buffer != null)
                {
                    // Only PhyPortType is set here. ProtocolType keeps whatever value it had
                    // before.
                    this.theCommSettings_Buffer.PhyPortType = CommSettings.PhyPortTypeCode.ETHERNET_PORT;
                }

                this.PortTypeChanged_LoadActiveCommSettingPane();
            }
        }

        private void RadioButton_WifiPort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_WifiPort.Checked)
            {
                if (this.theCommSettings_Buffer != null)
                {
                    this.theCommSettings_Buffer.PhyPortType = CommSettings.PhyPortTypeCode.WIFI_PORT;
                }

                this.PortTypeChanged_LoadActiveCommSettingPane();
            }
        }

        private void RadioButton_WifiToSerialPort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_WifiToSerialPort.Checked)
            {
                if (this.theCommSettings_Buffer != null)
                {
                    this.theCommSettings_Buffer.PhyPortType = CommSettings.PhyPortTypeCode.WIFI_TO_SERIAL_PORT;
                    // Switching back to serial later replaces this protocol with the serial one,
                    // so the protocol always follows the last of these two choices.
                    this.theCommSettings_Buffer.ProtocolType = CommSettings.ProtocolTypeCode.UMCP_WIFI_MODULE;
                }

                this.PortTypeChanged_LoadActiveCommSettingPane();
            }
        }

        #endregion


        #region ==========  【加载通信设置面板】和【读取通信设置】

        /// <summary>
        /// 加载激活的协议设置
        /// </summary>
        private void PortTypeChanged_LoadActiveCommSettingPane()
        {
            if (theCommSettings_Buffer == null)
            {
                return;
            }
            
            // A port type that matches no case leaves the previous pane and note in place.
            switch (this.theCommSettings_Buffer.PhyPortType)
            {
                case CommSettings.PhyPortTypeCode.SERIAL_PORT:
                    this.LoadCommParamPane_SerialPort();
                    // The pane is placed first and then refreshed from the buffer, so it shows the
                    // current buffer values after a type switch.
                    this.LoadCommSettings_SerialPort();
                    break;
                case CommSettings.PhyPortTypeCode.ETHERNET_PORT:
                    this.LoadCommParamPane_EthernetPort();
                    this.LoadCommSettings_EthernetPort();
                    break;
                case CommSettings.PhyPortTypeCode.WIFI_PORT:
                    this.LoadCommParamPane_WifiPort();
                    this.LoadCommSettings_WifiPort();
                    break;
                case CommSettings.PhyPortTypeCode.WIFI_TO_SERIAL_PORT:
                    this.LoadCommParamPane_WifiToSerialPort();
                    this.LoadCommSettings_WifiToSerialPort();
                    break;
            }
        }


        /// <summary>
        /// The four LoadCommParamPane methods differ only in which pane they add, the Name they
        /// give it and the note text they show. A layout change has to be made in all four.
        /// </summary>
        private void LoadCommParamPane_SerialPort()
        {
            // Layout is suspended on the same controls and resumed in the same order as
            // InitializeComponent, so the swap is laid out once.
            this.tlp_Client.SuspendLayout();
            this.groupBox_PortType.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();

            // The four panes are created once and swapped into the same cell, so each keeps its
            // state between switches. Contains guards against removing a pane that is not in the
            // table.
            if (this.theActiveSettingPane != null)
            {
                if (this.tlp_Client.Controls.Contains(this.theActiveSettingPane))
                {
                    this.tlp_Client.Controls.Remove(this.theActiveSettingPane);
                }
            }

            // Cell (1, 2) is the row sized at 100 percent. Dock Fill makes the pane take the whole
            // cell, whatever Location and Size say.
            this.tlp_Client.Controls.Add(this.ucSerialSettingPane, 1, 2);
            this.ucSerialSettingPane.Dock = DockStyle.Fill;
            this.ucSerialSettingPane.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucSerialSettingPane.Location = new Point(13, 72);
            this.ucSerialSettingPane.Margin = new Padding(3, 4, 3, 4);
            this.ucSerialSettingPane.Name = "ucSerialSettingPane";
            this.ucSerialSettingPane.Size = new Size(558, 291);
            this.ucSerialSettingPane.TabIndex = 1;

            // ResumeLayout(false) followed by PerformLayout lays out the table once with the new
            // pane. tlp_Bottom and the form resume without an explicit layout pass.
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.groupBox_PortType.ResumeLayout(false);
            this.groupBox_PortType.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

            // Recorded after layout resumes. The next switch removes this pane, and test output is
            // routed to it until then.
            this.theActiveSettingPane = this.ucSerialSettingPane;
            

            // The note line is overwritten with a description of the connection, replacing any
            // test result shown before.
            string msg = this.GetUiText("ConnectedToServoThroughSerialPort");
            this.ShowNormalNote(msg);
        }

        /// <summary>
        /// Reached only through PortTypeChanged_LoadActiveCommSettingPane, which runs after Attach
        /// has bound the pane to the buffer, so the pane reads the buffer's current values.
        /// </summary>
        private void LoadCommSettings_SerialPort()
        {
            if (this.ucSerialSettingPane != null)
            {
                this.ucSerialSettingPane.LoadSettings();
            }
        }


        private void LoadCommParamPane_EthernetPort()
        {
            this.tlp_Client.SuspendLayout();
            this.groupBox_PortType.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();

            if (this.theActiveSettingPane != null)
            {
                if (this.tlp_Client.Controls.Contains(this.theActiveSettingPane))
                {
                    this.tlp_Client.Controls.Remove(this.theActiveSettingPane);
                }
            }

            this.tlp_Client.Controls.Add(this.ucEthernetSettingPane, 1, 2);
            this.ucEthernetSettingPane.Dock = DockStyle.Fill;
            this.ucEthernetSettingPane.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucEthernetSettingPane.Location = new Point(13, 72);
            this.ucEthernetSettingPane.Margin = new Padding(3, 4, 3, 4);
            this.ucEthernetSettingPane.Name = "ucEthernetSettingPane";
            this.ucEthernetSettingPane.Size = new Size(558, 291);
            this.ucEthernetSettingPane.TabIndex = 1;

            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.groupBox_PortType.ResumeLayout(false);
            this.groupBox_PortType.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

            this.theActiveSettingPane = this.ucEthernetSettingPane;

            string msg = "伺服和计算机通过以太网口连接到同一网段内。";
            this.ShowNormalNote(msg);
        }

        private void LoadCommSettings_EthernetPort()
        {
            if (this.ucEthernetSettingPane != null)
            {
                this.ucEthernetSettingPane.LoadSettings();
            }
        }


        private void LoadCommParamPane_WifiPort()
        {
            this.tlp_Client.SuspendLayout();
            this.groupBox_PortType.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();

            if (this.theActiveSettingPane != null)
            {
                if (this.tlp_Client.Controls.Contains(this.theActiveSettingPane))
                {
                    this.tlp_Client.Controls.Remove(this.theActiveSettingPane);
                }
            }

            this.tlp_Client.Controls.Add(this.ucWifiSettingPane, 1, 2);
            this.ucWifiSettingPane.Dock = DockStyle.Fill;
            this.ucWifiSettingPane.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucWifiSettingPane.Location = new Point(13, 72);
            this.ucWifiSettingPane.Margin = new Padding(3, 4, 3, 4);
            this.ucWifiSettingPane.Name = "ucWifiSettingPane";
            this.ucWifiSettingPane.Size = new Size(558, 291);
            this.ucWifiSettingPane.TabIndex = 1;

            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.groupBox_PortType.ResumeLayout(false);
            this.groupBox_PortType.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

            this.theActiveSettingPane = this.ucWifiSettingPane;

            string msg = "伺服通过以太网口连接，计算机通过Wi-Fi连接，且二者在同一网段内。";
            this.ShowNormalNote(msg);
        }

        private void LoadCommSettings_WifiPort()
        {
            if (this.ucWifiSettingPane != null)
            {
                this.ucWifiSettingPane.LoadSettings();
            }
        }


        private void LoadCommParamPane_WifiToSerialPort()
        {
            this.tlp_Client.SuspendLayout();
            this.groupBox_PortType.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();

            if (this.theActiveSettingPane != null)
            {
                if (this.tlp_Client.Controls.Contains(this.theActiveSettingPane))
                {
                    this.tlp_Client.Controls.Remove(this.theActiveSettingPane);
                }
            }
            
            this.tlp_Client.Controls.Add(this.ucWifiToSerialSettingPane, 1, 2);
            this.ucWifiToSerialSettingPane.Dock = DockStyle.Fill;
            this.ucWifiToSerialSettingPane.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucWifiToSerialSettingPane.Location = new Point(13, 72);
            this.ucWifiToSerialSettingPane.Margin = new Padding(3, 4, 3, 4);
            this.ucWifiToSerialSettingPane.Name = "ucWifiToSerialSettingPane";
            this.ucWifiToSerialSettingPane.Size = new Size(558, 291);
            this.ucWifiToSerialSettingPane.TabIndex = 1;

            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.groupBox_PortType.ResumeLayout(false);
            this.groupBox_PortType.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

            this.theActiveSettingPane = this.ucWifiToSerialSettingPane;

            string msg = this.GetUiText("ConnectedToServoThroughAdapter");
            this.ShowNormalNote(msg);
        }

        private void LoadCommSettings_WifiToSerialPort()
        {
            if (this.ucWifiToSerialSettingPane != null)
            {
                this.ucWifiToSerialSettingPane.LoadSettings();
            }
        }

        #endregion
        

        #region ==========  Event Handler - Button

        /// <summary>
        /// 通信测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_CommTest_Click(object sender, EventArgs e)
        {
            // A test can start before Attach. The worker then gets the buffer as constructed,
            // without project settings.
            if (this.theCommSettings_Buffer == null)
            {
                return;
            }

            this.CommTest_Run();
        }

        /// <summary>
        /// 通信确定（确认通信参数）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            if (this.theCommSettings_Buffer == null)
            {
                return;
            }

            // Subscribers run before the dialog closes, so they can still call GetCommSettings.
            // Setting DialogResult then closes a modally shown form.
            if (this.CommSettingChanged != null)
            {
                this.CommSettingChanged(this, new EventArgs());
            }

            this.DialogResult = DialogResult.OK;
        }
        
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Closes like Apply but does not raise CommSettingChanged. The buffer is not reverted,
            // so GetCommSettings would still return any edits made in the panes.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion


        #region ==========  Event Handler - Work, 通信测试处理

        /// <summary>
        /// Only starts the test. UI locking, progress, result handling and unlocking all happen in
        /// the worker event handlers wired in LoadCommTestWorker.
        /// </summary>
        private void CommTest_Run()
        {
            if (this.theCommTestWorker == null)
            {
                return;
            }
            
            // Only one test may run at a time. A click during a test is ignored, and the buttons
            // are disabled then as well.
            if (this.theCommTestWorker.IsRunning)
            {
                // 线程还在继续中，请等待线程结束...
                return;
            }

            if (this.theCommSettings_Buffer == null)
            {
                return;
            }

            // The worker is given this form's own CommTestData instance and settings buffer.
            // WorkEnd later reads the results from the theCommTestData field.
            CommTestWorkerParam param = new CommTestWorkerParam();
            param.Data = this.theCommTestData;
            param.Settings = this.theCommSettings_Buffer;
            
            this.theCommTestWorker.Run(param);
        }

        /// <summary>
        /// Called only from FormClosing in this form. Worker events that arrive after the handle is
        /// gone are dropped by the handle check in each relay handler.
        /// </summary>
        private void CommTest_Stop()
        {
            if (this.theCommTestWorker == null)
            {
                return;
            }

            // Stop is requested only while a test is running.
            if (this.theCommTestWorker.IsRunning)
            {
                this.theCommTestWorker.Stop();
            }
        }


        /// <summary>
        /// Each worker event gets a relay handler that posts to a matching _Update method on the UI
        /// thread. WorkStart locks the dialog, WorkMessageUpdate shows progress, and WorkEnd and
        /// HasException unlock it and report.
        /// </summary>
        private void LoadCommTestWorker()
        {
            this.theCommTestWorker = new CommTestWorker();

            this.theCommTestWorker.WorkStart += new EventHandler<CommWorkerEventArgs>(this.TheCommTestWorker_WorkStart);
            this.theCommTestWorker.WorkEnd += new EventHandler<CommWorkerEventArgs>(this.TheCommTestWorker_WorkEnd);
            this.theCommTestWorker.WorkMessageUpdate += new EventHandler<CommWorkerEventArgs>(this.TheCommTestWorker_WorkMessageUpdate);
            this.theCommTestWorker.HasException += new EventHandler<CommWorkerEventArgs>(this.TheCommTestWorker_HasException);
        }
        

        private void TheCommTestWorker_WorkStart(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // Worker events go through BeginInvoke so the handler runs on the UI thread.
                // BeginInvoke needs a window handle, hence the handle and disposal check. Events
                // that arrive with no handle are dropped.
                this.BeginInvoke(new AsyncMethod(this.CommTest_WorkStart_Update), e);
            }
        }

        /// <summary>
        /// The controls are locked first, so no second test, port switch, Apply or Cancel can start
        /// while old output is cleared.
        /// </summary>
        private void CommTest_WorkStart_Update(CommWorkerEventArgs e)
        {
            this.CommTestRun_Update();

            // 清除输出信息
            this.ActiveSettingPane_ClearOutputInfo();

            // Output from any earlier test is cleared before the running note appears.
            string msg = this.GetCommText("CommTest_IsRunning") + "...";
            this.ShowNormalNote(msg);
        }



        private void TheCommTestWorker_WorkEnd(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.CommTest_WorkEnd_Update), e);
            }
        }

        private void CommTest_WorkEnd_Update(CommWorkerEventArgs e)
        {
            // Unlock the controls before the result is handled, because the handling may open a
            // modal dialog or close this form.
            this.CommTestStop_Update();

            // 显示通信测试的结果信息
            if (this.theCommTestData == null)
            {
                return;
            }

            // 设置结果信息框的正文内容
            string text = "";
            // The note joins two parts with " / ": the handshake result and then the drive-info
            // result. For example, a handshake that was acknowledged followed by a failed read
            // gives the handshake-ack text, " / ", then the read-failure text.
            if (this.theCommTestData.HandshakeCommStatus == CommStatus.HandshakeAck)
            {
                // 已连接到伺服系统，握手命令测试成功。
                text += this.GetCommText("CommTest_DeviceHandshakeAck");
            }
            else
            {
                // 未检测到连接的设备，握手命令测试失败。
                text += this.GetCommText("CommTest_DeviceHandshakeNak");
            }
            if (this.theCommTestData.ReadDriveInfoCommStatus == CommStatus.Ack)
            {
                text += (" / " + this.GetCommText("CommTest_ReadDeviceInfoAck"));
            }
            else
            {
                text += (" / " + this.GetCommText("CommTest_ReadDeviceInfoNak"));
            }

            // 显示通信测试结果
            if (this.theCommTestData.ReadDriveInfoCommStatus == CommStatus.Ack)
            {
                // 显示通信测试结果
                this.ShowSuccessNote(text);

                // The field itself is passed in. The handler returns early if no drive info was
                // read.
                this.ReadDriveInfoAck_HandleResult(theCommTestData);
            }
            else
            {
                this.ShowErrorNote(text);
            }
        }


        private void TheCommTestWorker_WorkMessageUpdate(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.CommTest_WorkMessageUpdate_Update), e);
            }
        }

        private void CommTest_WorkMessageUpdate_Update(CommWorkerEventArgs e)
        {
            // Worker messages go only to the pane currently shown.
            this.ActiveSettingPane_ShowOutputInfo(e.Message);

            // The running note is rewritten on every message, so it replaces any other note set
            // since the test started.
            string msg = this.GetCommText("CommTest_IsRunning") + "...";
            this.ShowNormalNote(msg);
        }


        private void TheCommTestWorker_HasException(object sender, CommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.CommTest_HasException_Update), e);
            }
        }

        private void CommTest_HasException_Update(CommWorkerEventArgs e)
        {
            // The dialog is unlocked before the message is shown, so the user can change settings
            // and retry straight away.
            this.CommTestStop_Update();
            
            if (e.ExceptionObject != null)
            {
                string msg = e.ExceptionObject.Message;
                // Comm exceptions carry their own text in ExpMessage, which is shown instead of
                // Message. A null exception leaves the note unchanged, although the controls are
                // already re-enabled.
                if (e.ExceptionObject is CommException.CommExceptionBase)
                {
                    CommException.CommExceptionBase commExp = e.ExceptionObject as CommException.CommExceptionBase;
                    if (commExp != null)
                    {
                        msg = commExp.ExpMessage;
                    }
                }

                this.ShowErrorNote(msg);
            }
        }


        /// <summary>
        /// 通信测试开始
        /// </summary>
        private void CommTestRun_Update()
        {
            // All four panes are locked, not just the visible one, along with the port choice and
            // every button. The dialog cannot be applied, cancelled or retested until WorkEnd or
            // HasException re-enables them.
            this.groupBox_PortType.Enabled = false;

            this.ucSerialSettingPane.CommRun_Update();
            this.ucEthernetSettingPane.CommRun_Update();
            this.ucWifiSettingPane.CommRun_Update();
            this.ucWifiToSerialSettingPane.CommRun_Update();
            
            this.button_CommTest.Enabled = false;
            this.button_Apply.Enabled = false;
            this.button_Cancel.Enabled = false;
        }

        /// <summary>
        /// 通信测试结束
        /// </summary>
        private void CommTestStop_Update()
        {
            // This is called from both WorkEnd and HasException, so a failed test still unlocks
            // the dialog.
            this.groupBox_PortType.Enabled = true;

            this.ucSerialSettingPane.CommStop_Update();
            this.ucEthernetSettingPane.CommStop_Update();
            this.ucWifiSettingPane.CommStop_Update();
            this.ucWifiToSerialSettingPane.CommStop_Update();

            this.button_CommTest.Enabled = true;
            this.button_Apply.Enabled = true;
            this.button_Cancel.Enabled = true;
        }


        /// <summary>
        /// Builds one line of model text, vm, from the drive info. It then shows either a success
        /// box or, when the drive does not match the project's drive, the result dialog that offers
        /// a new project.
        /// </summary>
        private void ReadDriveInfoAck_HandleResult(CommTestData data)
        {
            if (data == null)
            {
                return;
            }
            if (data.DriveInfoRead == null)
            {
                return;
            }

            string vm = "";
            // For example, model "M" with bus "PLS" on a drive that is neither 300 nor 600 series
            // gives "M, " followed by the pulse-type text.
            vm += data.DriveInfoRead.VisibleModel;
            // A bus type of "PLS" is shown as the localized pulse-type text. Any other bus type is
            // shown as read.
            if (data.DriveInfoRead.BusType == "PLS")
            {
                vm += ", " + this.GetUiText("MainForm_PulseType");
            }
            else
            {
                vm += ", " + data.DriveInfoRead.BusType;
            }

            // Only 300-series drives append the firmware version to the model text.
            if (data.DriveInfoRead.Is300Series())
            {
                vm += ", " + data.DriveInfoRead.FirmwareVersion;
            }

            // 600系列，伺服单元输出电平
            if (data.DriveInfoRead.Is600Series())
            {
                string dido = "";
                // The drive's DI/DO level comes from Pn1330. 82 shows DC 5 V, while 80, 81, 83, 84
                // and 85 show DC 24 V. For example, a 600-series drive with model "M", bus "B" and
                // Pn1330 = 82 gives "M, B, " followed by the DC 5 V text.
                if (data.DriveInfoRead.Pn1330 == 80)
                {
                    // 光耦驱动输出（OD）
                    dido += this.GetUiText("DiDoVoltageIsDC24V");
                }
                else if (data.DriveInfoRead.Pn1330 == 81)
                {
                    // 光耦驱动输出（OD）
                    dido += this.GetUiText("DiDoVoltageIsDC24V");
                }
                else if (data.DriveInfoRead.Pn1330 == 82)
                {
                    // 差分输出（RS422）
                    dido += this.GetUiText("DiDoVoltageIsDC5V");
                }
                else if (data.DriveInfoRead.Pn1330 == 83)
                {
                    // 光耦驱动输出（OD）
                    dido += this.GetUiText("DiDoVoltageIsDC24V");
                }
                else if (data.DriveInfoRead.Pn1330 == 84)
                {
                    // 光耦驱动输出（OD）
                    dido += this.GetUiText("DiDoVoltageIsDC24V");
                }
                else if (data.DriveInfoRead.Pn1330 == 85)
                {
                    // 光耦驱动输出（OD）
                    dido += this.GetUiText("DiDoVoltageIsDC24V");
                }
                vm += ", " + dido;
            }


            // This reads theDrvProj, so Attach must run before a connection test can finish with a
            // successful drive-info read.
            if (!this.theDrvProj.DrvInfo.Match(data.DriveInfoRead)) // 判断是否连接上了正确的伺服
            {
                // 对话框的正文
                string f = this.GetUiText("ConnectionOK") + "，" + this.GetUiText("DeviceModel") + "：" + vm + "。";
                // Both notes use the same vm text. f reports the device that was found and m
                // reports the mismatch.
                string m = this.GetUiText("DevS_MatchErr") + "：" + this.GetUiText("DevS_MatchErrTip") + "！";

                // The result form is shown with this form as owner and centred on it, so this
                // dialog waits until it is answered.
                CommSettingResultForm crf = new CommSettingResultForm();
                crf.ShowNote1(f);
                crf.ShowNote2(m);
                crf.StartPosition = FormStartPosition.CenterParent;

                DialogResult rst = crf.ShowDialog(this);

                // OK means the user chose to start a new project. The event is raised while this
                // form is still open, and then the form closes. If it was opened with ShowDialog,
                // Close returns Cancel, so the caller will not take it as an OK. Any other answer
                // leaves this dialog open.
                if (rst == DialogResult.OK)
                {
                    // 通知上层，创建新工程
                    if (this.CreateNewProject != null)
                    {
                        this.CreateNewProject(this, new EventArgs());
                    }
                    
                    // 退出
                    this.Close();
                }
            }
            else
            {
                // The same found-device line as in the mismatch case, shown in a message box with
                // a success icon. This form stays open afterwards.
                string f = this.GetUiText("ConnectionOK") + "，" + this.GetUiText("DeviceModel") + "：" + vm + "。";

                this.ShowMessage(f, MessageIcon.Success, MessageBoxButtons.OK);
            }
        }


        #endregion


        #region ==========  User Interface - ShowNote(ClearNote)


        /// <summary>
        /// Public, but like any control update it has to run on the UI thread, as the worker relay
        /// ensures through BeginInvoke.
        /// </summary>
        public void ActiveSettingPane_ShowOutputInfo(string message)
        {
            if (this.theActiveSettingPane != null)
            {
                // theActiveSettingPane is typed as UserControl, so the call is routed through the
                // field of the matching pane type. A null active pane does nothing.
                if (this.theActiveSettingPane is UcSerialSettingPane)
                {
                    this.ucSerialSettingPane.ShowOutputInfo(message);
                }
                else if (this.theActiveSettingPane is UcEthernetSettingPane)
                {
                    this.ucEthernetSettingPane.ShowOutputInfo(message);
                }
                else if (this.theActiveSettingPane is UcWifiSettingPane)
                {
                    this.ucWifiSettingPane.ShowOutputInfo(message);
                }
                else if (this.theActiveSettingPane is UcWifiToSerialSettingPane)
                {
                    this.ucWifiToSerialSettingPane.ShowOutputInfo(message);
                }
            }
        }

        /// <summary>
        /// Only the active pane is cleared. Output left in a pane that was swapped out is still
        /// there when that pane returns, until the next test start clears it.
        /// </summary>
        public void ActiveSettingPane_ClearOutputInfo()
        {
            if (this.theActiveSettingPane != null)
            {
                if (this.theActiveSettingPane is UcSerialSettingPane)
                {
                    this.ucSerialSettingPane.ClearOutputInfo();
                }
                else if (this.theActiveSettingPane is UcEthernetSettingPane)
                {
                    this.ucEthernetSettingPane.ClearOutputInfo();
                }
                else if (this.theActiveSettingPane is UcWifiSettingPane)
                {
                    this.ucWifiSettingPane.ClearOutputInfo();
                }
                else if (this.theActiveSettingPane is UcWifiToSerialSettingPane)
                {
                    this.ucWifiToSerialSettingPane.ClearOutputInfo();
                }
            }
        }



        /// <summary>
        /// The three Show*Note methods share one label and differ only in colour: blue for
        /// information, green for success and red for errors. Each call replaces the previous text.
        /// </summary>
        public void ShowNormalNote(string message)
        {
            this.label_Note.ForeColor = Color.RoyalBlue;
            this.label_Note.Text = message;
        }

        public void ShowSuccessNote(string message)
        {
            this.label_Note.ForeColor = Color.DarkGreen;
            this.label_Note.Text = message;
        }

        public void ShowErrorNote(string message)
        {
            this.label_Note.ForeColor = Color.Red;
            this.label_Note.Text = message;
        }


        #endregion
        

        #region ==========  ...

        /// <summary>
        /// UI labels come from the common servo language table. Test messages come from the
        /// communication library's table through GetCommText.
        /// </summary>
        private string GetUiText(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        private string GetCommText(string name)
        {
            return CommLanguage.LanguageManager.GetString(name);
        }

        private void ShowMessage(string message, MessageIcon icon, MessageBoxButtons button)
        {
            MessageService.ShowMessageBox(this, message, icon, button);
        }

        #endregion


        #region ==========  Components Member

        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it, so Dispose only runs the base
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region ==========  Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region ==========  代码窗体设计器生成代码

        #region  ==========  Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlp_Client = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_PortType = new System.Windows.Forms.GroupBox();
            this.radioButton_WifiToSerialPort = new System.Windows.Forms.RadioButton();
            this.radioButton_WifiPort = new System.Windows.Forms.RadioButton();
            this.radioButton_EthernetPort = new System.Windows.Forms.RadioButton();
            this.radioButton_SerialPort = new System.Windows.Forms.RadioButton();
            this.tlp_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.button_CommTest = new System.Windows.Forms.Button();
            this.button_Apply = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_Note = new System.Windows.Forms.Label();
            this.tlp_Client.SuspendLayout();
            this.groupBox_PortType.SuspendLayout();
            this.tlp_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_Client
            // 
            this.tlp_Client.BackColor = System.Drawing.Color.Transparent;
            this.tlp_Client.ColumnCount = 3;
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Controls.Add(this.groupBox_PortType, 1, 1);
            this.tlp_Client.Controls.Add(this.tlp_Bottom, 1, 4);
            this.tlp_Client.Controls.Add(this.label_Note, 1, 3);
            this.tlp_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Client.Location = new System.Drawing.Point(0, 0);
            this.tlp_Client.Name = "tlp_Client";
            this.tlp_Client.RowCount = 6;
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Client.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlp_Client.Size = new System.Drawing.Size(584, 441);
            this.tlp_Client.TabIndex = 0;
            // 
            // groupBox_PortType
            // 
            this.groupBox_PortType.Controls.Add(this.radioButton_WifiToSerialPort);
            this.groupBox_PortType.Controls.Add(this.radioButton_WifiPort);
            this.groupBox_PortType.Controls.Add(this.radioButton_EthernetPort);
            this.groupBox_PortType.Controls.Add(this.radioButton_SerialPort);
            this.groupBox_PortType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_PortType.Location = new System.Drawing.Point(13, 13);
            this.groupBox_PortType.Name = "groupBox_PortType";
            this.groupBox_PortType.Size = new System.Drawing.Size(558, 52);
            this.groupBox_PortType.TabIndex = 0;
            this.groupBox_PortType.TabStop = false;
            this.groupBox_PortType.Text = "通信方式";
            // 
            // radioButton_WifiToSerialPort
            // 
            this.radioButton_WifiToSerialPort.AutoSize = true;
            this.radioButton_WifiToSerialPort.Location = new System.Drawing.Point(120, 23);
            this.radioButton_WifiToSerialPort.Name = "radioButton_WifiToSerialPort";
            this.radioButton_WifiToSerialPort.Size = new System.Drawing.Size(91, 21);
            this.radioButton_WifiToSerialPort.TabIndex = 3;
            this.radioButton_WifiToSerialPort.TabStop = true;
            this.radioButton_WifiToSerialPort.Text = "Wi-Fi转串口";
            this.radioButton_WifiToSerialPort.UseVisualStyleBackColor = true;
            // 
            // radioButton_WifiPort
            // 
            this.radioButton_WifiPort.AutoSize = true;
            this.radioButton_WifiPort.Location = new System.Drawing.Point(383, 23);
            this.radioButton_WifiPort.Name = "radioButton_WifiPort";
            this.radioButton_WifiPort.Size = new System.Drawing.Size(55, 21);
            this.radioButton_WifiPort.TabIndex = 2;
            this.radioButton_WifiPort.TabStop = true;
            this.radioButton_WifiPort.Text = "Wi-Fi";
            this.radioButton_WifiPort.UseVisualStyleBackColor = true;
            this.radioButton_WifiPort.Visible = false;
            // 
            // radioButton_EthernetPort
            // 
            this.radioButton_EthernetPort.AutoSize = true;
            this.radioButton_EthernetPort.Location = new System.Drawing.Point(266, 23);
            this.radioButton_EthernetPort.Name = "radioButton_EthernetPort";
            this.radioButton_EthernetPort.Size = new System.Drawing.Size(62, 21);
            this.radioButton_EthernetPort.TabIndex = 1;
            this.radioButton_EthernetPort.TabStop = true;
            this.radioButton_EthernetPort.Text = "以太网";
            this.radioButton_EthernetPort.UseVisualStyleBackColor = true;
            this.radioButton_EthernetPort.Visible = false;
            // 
            // radioButton_SerialPort
            // 
            this.radioButton_SerialPort.AutoSize = true;
            this.radioButton_SerialPort.Location = new System.Drawing.Point(15, 23);
            this.radioButton_SerialPort.Name = "radioButton_SerialPort";
            this.radioButton_SerialPort.Size = new System.Drawing.Size(50, 21);
            this.radioButton_SerialPort.TabIndex = 0;
            this.radioButton_SerialPort.TabStop = true;
            this.radioButton_SerialPort.Text = "串口";
            this.radioButton_SerialPort.UseVisualStyleBackColor = true;
            // 
            // tlp_Bottom
            // 
            this.tlp_Bottom.ColumnCount = 4;
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlp_Bottom.Controls.Add(this.button_CommTest, 0, 0);
            this.tlp_Bottom.Controls.Add(this.button_Apply, 2, 0);
            this.tlp_Bottom.Controls.Add(this.button_Cancel, 3, 0);
            this.tlp_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_Bottom.Location = new System.Drawing.Point(13, 399);
            this.tlp_Bottom.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tlp_Bottom.Name = "tlp_Bottom";
            this.tlp_Bottom.RowCount = 1;
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_Bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlp_Bottom.Size = new System.Drawing.Size(561, 32);
            this.tlp_Bottom.TabIndex = 2;
            // 
            // button_CommTest
            // 
            this.button_CommTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_CommTest.Location = new System.Drawing.Point(0, 0);
            this.button_CommTest.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.button_CommTest.Name = "button_CommTest";
            this.button_CommTest.Size = new System.Drawing.Size(117, 32);
            this.button_CommTest.TabIndex = 0;
            this.button_CommTest.Text = "通信测试";
            this.button_CommTest.UseVisualStyleBackColor = true;
            // 
            // button_Apply
            // 
            this.button_Apply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Apply.Location = new System.Drawing.Point(321, 0);
            this.button_Apply.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(117, 32);
            this.button_Apply.TabIndex = 1;
            this.button_Apply.Text = "应用";
            this.button_Apply.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button_Cancel.Location = new System.Drawing.Point(441, 0);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(119, 32);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_Note
            // 
            this.label_Note.AutoSize = true;
            this.label_Note.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Note.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Note.Location = new System.Drawing.Point(13, 370);
            this.label_Note.Margin = new System.Windows.Forms.Padding(3);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(558, 26);
            this.label_Note.TabIndex = 19;
            this.label_Note.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CommSettingFormX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 441);
            this.Controls.Add(this.tlp_Client);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "CommSettingFormX";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "通信设置";
            this.tlp_Client.ResumeLayout(false);
            this.tlp_Client.PerformLayout();
            this.groupBox_PortType.ResumeLayout(false);
            this.groupBox_PortType.PerformLayout();
            this.tlp_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Three columns and six rows. Column 1 holds the content: the port type in row 1, the
        /// swapped pane in row 2, the note in row 3 and the buttons in row 4. Rows 0 and 5 and
        /// columns 0 and 2 are 10-pixel margins.
        /// </summary>
        private TableLayoutPanel tlp_Client;
        private GroupBox groupBox_PortType;
        private RadioButton radioButton_WifiToSerialPort;
        private RadioButton radioButton_WifiPort;
        private RadioButton radioButton_EthernetPort;
        private RadioButton radioButton_SerialPort;
        /// <summary>
        /// Four columns: the test button at 120 pixels, a stretching gap, then Apply and Cancel at
        /// 120 pixels each.
        /// </summary>
        private TableLayoutPanel tlp_Bottom;
        private Button button_CommTest;
        private Button button_Apply;
        private Button button_Cancel;
        /// <summary>
        /// Bold note line whose text and colour are set only through the three Show*Note methods.
        /// </summary>
        private Label label_Note;

        #endregion
    }
}
