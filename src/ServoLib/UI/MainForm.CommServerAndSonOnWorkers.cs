/*
 * Builds the main window's status-bar texts, restarts the active communication server from the
 * project's communication settings, and runs the SON on/off drive workers for axis 1 and axis 2.
 * The status methods read theDrvPrj's drive info and CommSettings and write the resulting strings
 * to statusPane. CommServer_SetActiveParameters picks a per-port method that stops
 * theActiveCommServer, gets a new one from DriveCommService, fills a port parameter object, then
 * calls SetParam and Run in that order. The SON workers share theActiveCommServer, theDrvInfo and
 * per-axis data objects. Each Initialize method must run before the matching Start, Stop or
 * IsRunning, and worker events reach the *_Update methods through BeginInvoke.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PortComm;
using PortComm.Port;
using PortComm.Serial;
using PortComm.Ethernet;
using PortComm.Wifi;
using PortComm.Server;
using ServoLib.Project;
using ServoLib.DataX;
using IXRANEX.MotorFile;
using IXRANEX.ProductInfo.Drive;
using DeviceComm.Drive;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        #region Status Related

        //long
        private string Status_DeviceInfo()
        {
            // Builds the device label. It starts from the visible model, appends the bus type, the
            // firmware version for 300 series, and the DiDo voltage text for 600 series, then
            // prefixes a bracketed local or remote station tag. For example, a drive with bus type
            // "EIP" that is neither 300 nor 600 series, with DeviceSn 0, gives "【local text】model,
            // EIP".
            IXRANEX.ProductInfo.Drive.DriveInfo driveInfo = theDrvPrj.DrvInfo;
            if (driveInfo == null)
            {
                // With no drive info there is no model, bus or station to show, so only the
                // bracketed unknown-model text is returned and the station prefix is skipped.
                return "【" + GetCommonString("UnknownDeviceModel") + "】";
            }

            string info = driveInfo.VisibleModel;

            //add pulse/eip info
            if (driveInfo.BusType == "PLS")
            {
                // The pulse bus code "PLS" is replaced by localized text; any other bus type code
                // is shown exactly as stored.
                info += ", " + GetCommonString("MainForm_PulseType");
            }
            else
            {
                info += ", " + driveInfo.BusType;
            }

            //add digital firmware version for 300 series
            if (driveInfo.Is300Series())
            {
                // Only 300 series drives get the firmware version appended; for all others it is
                // left out.
                info += ", " + driveInfo.FirmwareVersion;
            }

            //add DC24V info for LTS600/LES600 series
            if (driveInfo.Is600Series())
            {
                // dcVnStr starts empty, so a Pn1330 value outside 80 to 85 still appends ", " with
                // no voltage text after it. Within that range, 82 selects the DC5V text and 80,
                // 81, 83, 84 and 85 select the DC24V text.
                string dcVnStr = "";
                if (driveInfo.Pn1330==80)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC24V");
                }
                else if (driveInfo.Pn1330 == 81)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC24V");
                }
                else if (driveInfo.Pn1330 == 82)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC5V");
                }
                else if (driveInfo.Pn1330 == 83)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC24V");
                }
                else if (driveInfo.Pn1330 == 84)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC24V");
                }
                else if (driveInfo.Pn1330 == 85)
                {
                    dcVnStr = GetCommonString("DiDoVoltageIsDC24V");
                }

                info += ", " + dcVnStr;
            }

            if (string.IsNullOrEmpty(info))
            {
                return "【" + GetCommonString("UnknownDeviceModel") + "】";
            }

            //local or remote station
            //only add sn to remote station
            UInt32 deviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            // DeviceSn 0 is treated as the local station and gets no number. Any other value is
            // shown as a remote station, e.g. DeviceSn 3 gives "【remote text : 3 site text】"
            // followed by the device info built above.
            if (deviceSn == 0)
            {
                info = "【" + GetCommonString("LocalStation") + "】" + info;
            }
            else
            {
                info = "【" + GetCommonString("RemoteStation") + " : "
                    + deviceSn.ToString() + GetCommonString("ST_SnSite") +"】" + info;
            }

            return info;
        }


        /// <summary>
        /// Only stores the given text in the status pane's device field; it builds nothing.
        /// Status_DeviceInfo in this file is the method that builds such a label.
        /// </summary>
        private void Status_UpdateCurrentDevice(string deviceName)
        {
            statusPane.CurrentDevice = deviceName;
        }



        private void Status_UpdateCurrentCommParams()
        {
            // Stays empty when there is no active project, so the pane's comm-parameter field is
            // cleared rather than left showing an old port.
            string commParams = "";
            if (HasAvtiveProject())
            {
                CommSettings commSettings = theDrvPrj.DataMgr.CommSetInfo;
                if (commSettings.PhyPortType == VM.CommParamDefs.CommPortType.Serial)
                {
                    SerialCommSettings serCommSettings = commSettings.GetSerialCommSettings();
                    // Serial ports are shown as "name,rate", e.g. port COM3 at 115200 gives
                    // "COM3,115200".
                    commParams = serCommSettings.PortName
                        + "," + serCommSettings.Baudrate;
                }
                else if (commSettings.PhyPortType == VM.CommParamDefs.CommPortType.Ethernet)
                {
                    EthernetCommSettings etherCommSettings = commSettings.GetEthernetCommSettings();
                }
                else if (commSettings.PhyPortType == VM.CommParamDefs.CommPortType.Wifi)
                {
                    WifiCommSettings wifiCommSettings = commSettings.GetWifiCommSettings();
                }
                else if (commSettings.PhyPortType == VM.CommParamDefs.CommPortType.WifiToSerialPort)
                {
                    WifiToSerialCommSettings w2sCommSettings = commSettings.GetWifiToSerialCommSettings();
                    // Wifi-to-serial is shown as "【adapter name】remote address : remote port",
                    // using the stored strings as they are without parsing the port number.
                    commParams = "【" + w2sCommSettings.NicName + "】"
                        + w2sCommSettings.RemoteIpAddress + " : " + w2sCommSettings.RemotePortNo;
                }
                else
                {
                    // Any port type not handled above gets a bracketed unknown-parameters text, so
                    // the field is not blank for an unrecognized type while a project is open.
                    commParams = "【" + GetCommonString("UnknownCommParams") + "】";
                }
            }

            // Hands off to the string overload so that the status pane field is written in one
            // place for both callers.
            Status_UpdateCurrentCommParams(commParams);
        }

        private void Status_UpdateCurrentCommParams(string commParams)
        {
            statusPane.CurrentCommParam = commParams;
        }

        #endregion


        #region CommServer Related

        /// <summary>
        /// Entry point for applying the project's communication settings. It returns without
        /// touching the running server when there is no project or no settings. Otherwise it
        /// chooses the per-port method by PhyPortType.
        /// </summary>
        private void CommServer_SetActiveParameters()
        {
            if (theDrvPrj == null)
            {
                return;
            }

            CommSettings commSettings = theDrvPrj.DataMgr.CommSetInfo;
            if (commSettings == null)
            {
                return;
            }

            switch (commSettings.PhyPortType)
            {
                case VM.CommParamDefs.CommPortType.Serial:
                    {
                        CommServer_SetActiveParameters_SerialPort(commSettings);
                    }
                    break;
                case VM.CommParamDefs.CommPortType.Ethernet:
                    {
                        CommServer_SetActiveParameters_EthernetPort(commSettings);
                    }
                    break;

                case VM.CommParamDefs.CommPortType.Wifi:
                    {
                        CommServer_SetActiveParameters_WifiPort(commSettings);
                    }
                    break;

                case VM.CommParamDefs.CommPortType.WifiToSerialPort:
                    {
                        CommServer_SetActiveParameters_WifiToSerialPort(commSettings);
                    }
                    break;

                // An unrecognized port type leaves theActiveCommServer as it is. It is neither
                // stopped nor replaced.
                default:
                    break;
            }
        }

        /// <summary>
        /// Replaces the active server with one configured for a serial port. The old server is
        /// stopped before the field is reassigned, because after reassignment it could no longer be
        /// reached here to stop it.
        /// </summary>
        private void CommServer_SetActiveParameters_SerialPort(CommSettings commSettings)
        {
            if (theActiveCommServer != null)
            {
                theActiveCommServer.Stop();
            }

            // The server is chosen by both the physical port type and the protocol type. If none
            // is returned, the field stays null, so the old server is stopped and nothing runs in
            // its place.
            theActiveCommServer =
                    DeviceComm.DriveCommService.SetActiveCommServer(
                        commSettings.PhyPortType,
                        commSettings.ProtocolType);
            if (theActiveCommServer == null)
            {
                return;
            }

            SerialCommSettings serialCommSettings = commSettings.GetSerialCommSettings();
            // When the serial sub-settings are missing, the new server is kept in
            // theActiveCommServer but is never given parameters or started.
            if(serialCommSettings == null)
            {
                return;
            }

            SerialPortParam serialPortParam = new SerialPortParam();
            serialPortParam.PortName = serialCommSettings.PortName;
            // The stored baud rate is converted by SerialPortHelper before it is placed in the
            // port parameter.
            serialPortParam.Baudrate = SerialPortHelper.BaudrateValue(serialCommSettings.Baudrate);
            // The frame format is fixed at 7 data bits, even parity and one stop bit. Only the
            // port name, baud rate and timeout come from the settings.
            serialPortParam.DataBits = 7;   //7
            serialPortParam.Parity = (int)System.IO.Ports.Parity.Even;
            serialPortParam.StopBits = (int)System.IO.Ports.StopBits.One;

            int to = 0;
            // The timeout is parsed from text. "500" gives 500 and "-5" falls back to 300. Text
            // that does not parse, such as "abc", leaves Timeout at whatever SerialPortParam
            // starts with.
            if (Int32.TryParse(serialCommSettings.Timeout, out to))
            {
                if (to < 0)
                {
                    serialPortParam.Timeout = 300;
                }
                else
                {
                    serialPortParam.Timeout = to;
                }
            }

            // The port parameter is wrapped in a server parameter and applied with SetParam before
            // Run, so the server starts on the new port settings.
            SerialServerParam theParam = new SerialServerParam();
            theParam.PortParam = serialPortParam;
            theActiveCommServer.SetParam(theParam);

            //重啟新的port
            theActiveCommServer.Run();            
        }

        /// <summary>
        /// Follows the same stop, replace, configure and run sequence as the serial method. Here
        /// etherCommSettings only decides whether the new server is configured and started; the
        /// EthernetPortParam is passed on as it was constructed.
        /// </summary>
        private void CommServer_SetActiveParameters_EthernetPort(CommSettings commSettings)
        {
            if (theActiveCommServer != null)
            {
                theActiveCommServer.Stop();
            }

            theActiveCommServer = 
                    DeviceComm.DriveCommService.SetActiveCommServer(
                        commSettings.PhyPortType,
                        commSettings.ProtocolType);
            if (theActiveCommServer == null)
            {
                return;
            }

            EthernetCommSettings etherCommSettings = commSettings.GetEthernetCommSettings();
            // Missing Ethernet sub-settings leave the new server stored but not configured or
            // running.
            if (etherCommSettings == null)
            {
                return;
            }

            EthernetPortParam ethernetPortParam = new EthernetPortParam();
            EthernetServerParam theParam = new EthernetServerParam();
            theParam.PortParam = ethernetPortParam;
            theActiveCommServer.SetParam(theParam);

            //重啟新的port
            theActiveCommServer.Run();
        }

        /// <summary>
        /// Same sequence as the Ethernet method, with Wifi server and port parameter types;
        /// wifiCommSettings only gates the configure and run steps.
        /// </summary>
        private void CommServer_SetActiveParameters_WifiPort(CommSettings commSettings)
        {

            if (theActiveCommServer != null)
            {
                theActiveCommServer.Stop();
            }

            theActiveCommServer = 
                    DeviceComm.DriveCommService.SetActiveCommServer(
                        commSettings.PhyPortType,
                        commSettings.ProtocolType);
            if (theActiveCommServer == null)
            {
                return;
            }

            WifiCommSettings wifiCommSettings = commSettings.GetWifiCommSettings();
            if (wifiCommSettings == null)
            {
                return;
            }

            WifiPortParam wifiPortParam  = new WifiPortParam();
            WifiServerParam theParam = new WifiServerParam();
            theParam.PortParam = wifiPortParam;
            theActiveCommServer.SetParam(theParam);

            //重啟新的port
            theActiveCommServer.Run();
        }

        /// <summary>
        /// Replaces the active server with a Wifi-to-serial one. It copies the adapter name, the
        /// adapter object found by that name, the remote address, the remote port and the timeout
        /// into the port parameter.
        /// </summary>
        private void CommServer_SetActiveParameters_WifiToSerialPort(CommSettings commSettings)
        {
            if (theActiveCommServer != null)
            {
                theActiveCommServer.Stop();
            }

            theActiveCommServer = 
                    DeviceComm.DriveCommService.SetActiveCommServer(
                        commSettings.PhyPortType,
                        commSettings.ProtocolType);
            if (theActiveCommServer == null)
            {
                return;
            }

            WifiToSerialCommSettings w2sCommSettings = commSettings.GetWifiToSerialCommSettings();
            if (w2sCommSettings == null)
            {
                return;
            }

            WifiToSerialPortParam w2sServerParam = new WifiToSerialPortParam();

            w2sServerParam.PortName = w2sCommSettings.NicName;
            // The adapter is looked up by the name just stored, so the server gets both the name
            // and the interface object that NicPortHelper returns for it.
            w2sServerParam.NicPortInfoObject = NicPortHelper.GetWifiInterfaceByName(
                w2sServerParam.PortName);

            w2sServerParam.RemoteIpAddress = w2sCommSettings.RemoteIpAddress;

            int tryOutput = 0;
            // A remote port that does not parse becomes 0. Parsed values are used as they are,
            // including negatives.
            if (Int32.TryParse(w2sCommSettings.RemotePortNo, out tryOutput))
            {
                w2sServerParam.RemotePortNo = tryOutput;
            }
            else
            {
                w2sServerParam.RemotePortNo = 0;
            }

            tryOutput = 0;
            // A timeout that does not parse becomes 300, e.g. "" or "abc". Unlike the serial
            // method, a parsed negative value is passed through unchanged.
            if (Int32.TryParse(w2sCommSettings.Timeout, out tryOutput))
            {
                w2sServerParam.Timeout = tryOutput;
            }
            else
            {
                w2sServerParam.Timeout = 300;
            }

            // As with the other ports, SetParam comes before Run so the server starts with these
            // parameters.
            WifiToSerialServerParam theParam = new WifiToSerialServerParam();
            theParam.PortParam = w2sServerParam;
            theActiveCommServer.SetParam(theParam);

            //重啟新的port
            theActiveCommServer.Run();
        }

        /// <summary>
        /// Returns true when there is no active server or it is not busy. When the server is busy,
        /// it shows a warning with an OK button and returns false, so a caller can refuse to start
        /// new communication work.
        /// </summary>
        private bool ActiveCommServer_CheckState()
        {
            if (theActiveCommServer != null)
            {
                if (theActiveCommServer.CommIsBusy())
                {
                    //中文 : 通信伺服器正忙碌中
                    //English : The communication server is busy
                    //簡体中国語：通信sever は忙しい
                    string text = GetCommonString("CommServerBusy");

                    ShowMessage(text, 
                        MessageIcon.Warning, 
                        MessageBoxButtons.OK);

                    return false;
                }
            }
            return true;
        }

        #endregion


        #region Drive Son On On Off Related

        /// <summary>
        /// Reports whether the axis 1 SON-on worker is running. InitializeSonOnWorker must have run
        /// first, or theSonOnWorker is dereferenced while null.
        /// </summary>
        private bool SonOn_IsRunning()
        {
            return theSonOnWorker.IsRunning;
        }

        /// <summary>
        /// Starts the SON-on worker for axis 1. If it is already running, the call returns without
        /// doing anything or showing a message. theDrvPrj and its DataMgr are used without null
        /// checks, so a project must be loaded.
        /// </summary>
        private void SonOn_Start()
        {
            //1.安檢
            //1.1 已經在跑了
            if (theSonOnWorker.IsRunning)
            {
                //中文 : 正進行SON on工作中
                //English : The SON on worker is running
                //簡体中国語：SONは、忙しい
                return;
            }

            // The parameter bundles the station serial number (0 for local), the active server,
            // the drive info and the per-axis data object the worker operates on.
            DriveSonToggleWorkerParameter theParam = new DriveSonToggleWorkerParameter();
            theParam.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            // The parameter holds the server that is active at this call. Replacing
            // theActiveCommServer later does not change this parameter object.
            theParam.TheCommServer = theActiveCommServer;
            theParam.DrvInfo = theDrvInfo;

            //the first axis
            int i = 0;
            // Index 0 selects the first axis. The axis info is reassigned on each start, so the
            // shared theSonOnData refers to the project's current axis 0 entry.
            theSonOnData.AxisInfoObject = theDrvPrj.DataMgr.GetAxisInfo(i);
            theParam.Data = theSonOnData;

            // theSonOnData is the same object that SonOn_TaskEnd_Update later reads SonIsOn from.
            theSonOnWorker.Run(theParam);
        }

        /// <summary>
        /// Stops the axis 1 SON-on worker only if it is running; when it is idle the call does
        /// nothing.
        /// </summary>
        private void SonOn_Stop()
        {
            if (theSonOnWorker.IsRunning)
            {
                theSonOnWorker.Stop();
            }
        }

        /// <summary>
        /// Creates a new axis 1 SON-on worker and subscribes all eight of its events to this form's
        /// handlers. Each call replaces theSonOnWorker with a fresh instance.
        /// </summary>
        private void InitializeSonOnWorker()
        {
            theSonOnWorker = new DriveSonOnWorker();

            theSonOnWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOnWorker_WorkStart);
            theSonOnWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOnWorker_WorkEnd);

            theSonOnWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_MatchDriveInfoStart);
            theSonOnWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_MatchDriveInfoEnd);

            theSonOnWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_TaskStart);
            theSonOnWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_TaskEnd);

            theSonOnWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_CommErrorRetry);
            theSonOnWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker_HasException);
        }

        /// <summary>
        /// Posts the UI update only while the form has a window handle and is not disposed.
        /// Control.BeginInvoke needs a created handle, so events raised before the form is shown or
        /// after it closes are dropped.
        /// </summary>
        private void theSonOnWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_WorkStart_Update),
                new object[] { e });
            }
        }

        /// <summary>
        /// Runs the same start-of-work UI update used by every worker in this file.
        /// </summary>
        private void SonOn_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        /// <summary>
        /// Same guarded hand-off as the WorkStart handler, this time to the end-of-work update.
        /// </summary>
        private void theSonOnWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_WorkEnd_Update),
                new object[] { e });
            }
        }

        /// <summary>
        /// Runs the shared end-of-work UI update, the counterpart of CommStart_Update.
        /// </summary>
        private void SonOn_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }



        /// <summary>
        /// Marshals the drive-matching start event to SonOn_MatchDriveInfoStart_Update on the
        /// form's thread.
        /// </summary>
        private void theSonOnWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_MatchDriveInfoStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Only LTS600 and LES600 series drives get an axis label, e.g. "Axis1 text: matching
        /// text". Other drives show the message without the label.
        /// </summary>
        private void SonOn_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }
            text = text + GetCommonString("Comm_MatchDriveInfoStart");   //中文:開始連接

            StatusBar_ShowMessage(text);
        }

        /// <summary>
        /// Marshals the drive-matching end event with the same handle and dispose check.
        /// </summary>
        private void theSonOnWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_MatchDriveInfoEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// A successful match (DATA_OK) shows nothing here. Any other status is turned into text by
        /// GetCommStatusString and shown as a warning.
        /// </summary>
        private void SonOn_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string text = "";
                if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
                {
                    text = GetCommonString("Axis1") + ": ";
                }
                text = text + GetCommStatusString(e.TheCommStatus);

                StatusBar_ShowWarningMessage(text);
            }
        }

        /// <summary>
        /// Marshals the task start event to SonOn_TaskStart_Update on the form's thread.
        /// </summary>
        private void theSonOnWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_TaskStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// A null task shows nothing. TOGGLE and SON_ON_CONFIRM each have their own message; any
        /// other task ID shows only the axis prefix, which may be empty.
        /// </summary>
        private void SonOn_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }

            if (e.Task.ID == (uint)DriveSonToggleTask.ID.TOGGLE)
            {
                text = text + GetCommonString("Main_IsToggleSon");   //中文: 正在切換伺服馬達激磁狀態
            }
            else if (e.Task.ID == (uint)DriveSonToggleTask.ID.SON_ON_CONFIRM)
            {
                text = text + GetCommonString("Main_IsEnsureSon");   //中文: 正在確認伺服馬達激磁狀態        
            }

            StatusBar_ShowMessage(text);
        }

        /// <summary>
        /// Marshals the task end event with the same handle and dispose check.
        /// </summary>
        private void theSonOnWorker_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_TaskEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Reports the outcome of the axis 1 task that just ended. A null task is ignored. A
        /// successful TOGGLE writes nothing, so the toggling text from task start stays until the
        /// next message.
        /// </summary>
        private void SonOn_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }

            //中文 : 切換SON ON狀態任務
            if (e.Task.ID == (uint)DriveSonToggleTask.ID.TOGGLE)
            {
                //沒問題
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                }
                else
                {
                    text = text + GetCommonString("Main_FailToToggleSon");   //中文:切換Son狀態失敗【無法回復狀態】
                    StatusBar_ShowWarningMessage(text);
                }
            }
            //中文 : 確認SON ON狀態任務
            else if (e.Task.ID == (uint)DriveSonToggleTask.ID.SON_ON_CONFIRM)
            {
                //沒問題
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    if (theSonOnData.SonIsOn == true)
                    {
                        text = text + GetCommonString("Main_SonIsSon");   //中文:伺服馬達已激磁
                        StatusBar_ShowMessage(text);
                    }
                    else
                    {
                        text = text + GetCommonString("Main_SonIsOff");   //中文:伺服馬達已斷磁
                        StatusBar_ShowMessage(text);
                    }
                }
                else
                {
                    // A failed confirm is shown as a warning rather than as a normal status
                    // message.
                    text = text + GetCommonString("Main_FailToEnsureSon");   //中文:確認伺服馬達激磁狀態失敗
                    StatusBar_ShowWarningMessage(text);
                }
            }
        }

        /// <summary>
        /// Marshals the retry event to SonOn_CommErrorRetry_Update on the form's thread.
        /// </summary>
        private void theSonOnWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_CommErrorRetry_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Shows the retry count from the event args. For example, TryIndex 2 and TryCount 3 give
        /// "retry text（2/3） ..." with full-width parentheses, shown as a warning.
        /// </summary>
        private void SonOn_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }
            text = text + GetCommonString("Comm_ErrorOccurRetry")
                + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString()
                + "） ...";   //中文:連接異常，重試中

            StatusBar_ShowWarningMessage(text);
        }


        /// <summary>
        /// Marshals the exception event with the same handle and dispose check.
        /// </summary>
        private void theSonOnWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn_HasException_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Runs the same end-of-work UI update as WorkEnd, then warns with the exception message
        /// appended after " &gt;&gt; ". e.ExceptionObject is dereferenced without a null check.
        /// </summary>
        private void SonOn_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }
            text = text + GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;   //中文:發生例外

            StatusBar_ShowWarningMessage(text);
        }

        //=========================================================================
        //=========================================================================
        //=========================================================================
        //=========================================================================


        private bool SonOn2_IsRunning()
        {
            // Reports whether the axis 2 SON-on worker is running; InitializeSonOnWorker2 must
            // have run first.
            return theSonOnWorker2.IsRunning;
        }

        /// <summary>
        /// Starts the SON-on worker for axis 2 with its own worker and data object. Nothing here
        /// stops it from starting while the axis 1 worker runs; both get the same
        /// theActiveCommServer.
        /// </summary>
        private void SonOn2_Start()
        {
            //1.安檢
            //1.1 已經在跑了
            if (theSonOnWorker2.IsRunning)
            {
                //中文 : 正進行SON on工作中
                //English : The SON on worker is running
                //簡体中国語：SONは、忙しい
                return;
            }

            DriveSonToggleWorkerParameter theParam = new DriveSonToggleWorkerParameter();
            theParam.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            theParam.TheCommServer = theActiveCommServer;
            theParam.DrvInfo = theDrvInfo;

            //the second axis
            int i = 1;
            // Index 1 selects the second axis, whose info is written into theSonOnData2.
            theSonOnData2.AxisInfoObject = theDrvPrj.DataMgr.GetAxisInfo(i);
            theParam.Data = theSonOnData2;

            // theSonOnData2 is the object that SonOn2_TaskEnd_Update reads SonIsOn from.
            theSonOnWorker2.Run(theParam);
        }

        /// <summary>
        /// Stops the axis 2 worker only when it is running.
        /// </summary>
        private void SonOn2_Stop()
        {
            if (theSonOnWorker2.IsRunning)
            {
                theSonOnWorker2.Stop();
            }
        }

        /// <summary>
        /// Creates a new axis 2 SON-on worker and subscribes its eight events to the SonOn2
        /// handlers, replacing any earlier instance in theSonOnWorker2.
        /// </summary>
        private void InitializeSonOnWorker2()
        {
            theSonOnWorker2 = new DriveSonOnWorker();

            theSonOnWorker2.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOnWorker2_WorkStart);
            theSonOnWorker2.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOnWorker2_WorkEnd);

            theSonOnWorker2.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_MatchDriveInfoStart);
            theSonOnWorker2.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_MatchDriveInfoEnd);

            theSonOnWorker2.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_TaskStart);
            theSonOnWorker2.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_TaskEnd);

            theSonOnWorker2.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_CommErrorRetry);
            theSonOnWorker2.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSonOnWorker2_HasException);
        }

        /// <summary>
        /// Same guarded BeginInvoke hand-off as the axis 1 handlers, targeting the SonOn2 update
        /// methods.
        /// </summary>
        private void theSonOnWorker2_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_WorkStart_Update),
                new object[] { e });
            }
        }

        /// <summary>
        /// Axis 2 start uses the same shared start-of-work UI update as axis 1.
        /// </summary>
        private void SonOn2_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void theSonOnWorker2_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_WorkEnd_Update),
                new object[] { e });
            }
        }

        /// <summary>
        /// Axis 2 end uses the same shared end-of-work UI update as axis 1.
        /// </summary>
        private void SonOn2_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }



        private void theSonOnWorker2_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_MatchDriveInfoStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Same as the axis 1 version, but the LTS600/LES600 label is the Axis2 text.
        /// </summary>
        private void SonOn2_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis2") + ": ";
            }
            text = text + GetCommonString("Comm_MatchDriveInfoStart");   //中文:開始連接

            StatusBar_ShowMessage(text);
        }

        private void theSonOnWorker2_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_MatchDriveInfoEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Only a status other than DATA_OK is shown, as a warning labelled for axis 2 on 600
        /// series drives.
        /// </summary>
        private void SonOn2_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string text = "";
                if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
                {
                    text = GetCommonString("Axis2") + ": ";
                }
                text = text + GetCommStatusString(e.TheCommStatus);

                StatusBar_ShowWarningMessage(text);
            }
        }

        private void theSonOnWorker2_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_TaskStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Same task-ID mapping as the axis 1 version, with the Axis2 label.
        /// </summary>
        private void SonOn2_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis2") + ": ";
            }

            if (e.Task.ID == (uint)DriveSonToggleTask.ID.TOGGLE)
            {
                text = text + GetCommonString("Main_IsToggleSon");   //中文: 正在切換伺服馬達激磁狀態
            }
            else if (e.Task.ID == (uint)DriveSonToggleTask.ID.SON_ON_CONFIRM)
            {
                text = text + GetCommonString("Main_IsEnsureSon");   //中文: 正在確認伺服馬達激磁狀態        
            }

            StatusBar_ShowMessage(text);
        }

        private void theSonOnWorker2_TaskEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_TaskEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Same outcome handling as the axis 1 version, but the confirm result is read from
        /// theSonOnData2.
        /// </summary>
        private void SonOn2_TaskEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.Task == null)
            {
                return;
            }

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis2") + ": ";
            }

            //中文 : 切換SON ON狀態任務
            if (e.Task.ID == (uint)DriveSonToggleTask.ID.TOGGLE)
            {
                //沒問題
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                }
                else
                {
                    text = text + GetCommonString("Main_FailToToggleSon");   //中文:切換Son狀態失敗【無法回復狀態】
                    StatusBar_ShowWarningMessage(text);
                }
            }
            //中文 : 確認SON ON狀態任務
            else if (e.Task.ID == (uint)DriveSonToggleTask.ID.SON_ON_CONFIRM)
            {
                //沒問題
                if (e.Task.Result == DrvCommTaskResult.OK)
                {
                    if (theSonOnData2.SonIsOn == true)
                    {
                        text = text + GetCommonString("Main_SonIsSon");   //中文:伺服馬達已激磁
                        StatusBar_ShowMessage(text);
                    }
                    else
                    {
                        text = text + GetCommonString("Main_SonIsOff");   //中文:伺服馬達已斷磁
                        StatusBar_ShowMessage(text);
                    }
                }
                else
                {
                    text = text + GetCommonString("Main_FailToEnsureSon");   //中文:確認伺服馬達激磁狀態失敗
                    StatusBar_ShowWarningMessage(text);
                }
            }
        }

        private void theSonOnWorker2_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_CommErrorRetry_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Same retry text as axis 1, e.g. TryIndex 1 of TryCount 3 gives "（1/3）", labelled for
        /// axis 2 on 600 series drives.
        /// </summary>
        private void SonOn2_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis2") + ": ";
            }
            text = text + GetCommonString("Comm_ErrorOccurRetry")
                + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString()
                + "） ...";   //中文:連接異常，重試中

            StatusBar_ShowWarningMessage(text);
        }


        private void theSonOnWorker2_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOn2_HasException_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Ends the work state in the UI, then warns with the axis 2 exception message after "
        /// &gt;&gt; ".
        /// </summary>
        private void SonOn2_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();

            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis2") + ": ";
            }
            text = text + GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;   //中文:發生例外

            StatusBar_ShowWarningMessage(text);
        }


        //==============================================================================
        //==============================================================================
        //==============================================================================

        private bool SonOff_IsRunning()
        {
            // Reports whether the SON-off worker is running; InitializeSonOffWorker must have run
            // first.
            return theSonOffWorker.IsRunning;
        }

        /// <summary>
        /// Starts the SON-off worker for the first axis. It builds the same
        /// DriveSonToggleWorkerParameter as SON-on but uses theSonOffData, and it returns quietly
        /// when the worker is already running.
        /// </summary>
        private void SonOff_Start()
        {
            //1.安檢
            //1.1 已經在跑了
            if (theSonOffWorker.IsRunning)
            {
                //中文 : 正進行SON off工作中
                //English : The SON off worker is running
                //簡体中国語：SONは、忙しい
                return;
            }

            DriveSonToggleWorkerParameter theParam = new DriveSonToggleWorkerParameter();
            theParam.DeviceSn = theDrvPrj.DataMgr.CommSetInfo.DeviceSn;
            theParam.TheCommServer = theActiveCommServer;
            theParam.DrvInfo = theDrvInfo;

            //the first axis
            int i = 0;
            // Index 0 selects the first axis, stored in the SON-off worker's own data object
            // rather than theSonOnData.
            theSonOffData.AxisInfoObject = theDrvPrj.DataMgr.GetAxisInfo(i);
            theParam.Data = theSonOffData;

            theSonOffWorker.Run(theParam);
        }

        /// <summary>
        /// Stops the SON-off worker only while it is running.
        /// </summary>
        private void SonOff_Stop()
        {
            if (theSonOffWorker.IsRunning)
            {
                theSonOffWorker.Stop();
            }
        }

        /// <summary>
        /// Creates a new DriveSonOffWorker and subscribes its eight events to the SonOff handlers,
        /// replacing any earlier instance.
        /// </summary>
        private void InitializeSonOffWorker()
        {
            theSonOffWorker = new DriveSonOffWorker();

            theSonOffWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOffWorker_WorkStart);
            theSonOffWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(theSonOffWorker_WorkEnd);

            theSonOffWorker.MatchDriveInfoStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_MatchDriveInfoStart);
            theSonOffWorker.MatchDriveInfoEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_MatchDriveInfoEnd);

            theSonOffWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_TaskStart);
            theSonOffWorker.TaskEnd += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_TaskEnd);

            theSonOffWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_CommErrorRetry);
            theSonOffWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(theSonOffWorker_HasException);
        }

        /// <summary>
        /// Same guarded BeginInvoke hand-off as the SON-on handlers, targeting the SonOff update
        /// methods.
        /// </summary>
        private void theSonOffWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOff_WorkStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// SON-off start shares the same start-of-work UI update as the SON-on workers.
        /// </summary>
        private void SonOff_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommStart_Update();
        }

        private void theSonOffWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOff_WorkEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// SON-off end shares the same end-of-work UI update as the SON-on workers.
        /// </summary>
        private void SonOff_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
        }



        private void theSonOffWorker_MatchDriveInfoStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOff_MatchDriveInfoStart_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Shows the matching start text, labelled Axis1 on LTS600/LES600 series drives.
        /// </summary>
        private void SonOff_MatchDriveInfoStart_Update(DrvCommWorkerEventArgs e)
        {
            string text = "";
            if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
            {
                text = GetCommonString("Axis1") + ": ";
            }
            text = text + GetCommonString("Comm_MatchDriveInfoStart");   //中文:開始連接
            
            StatusBar_ShowMessage(text);
        }

        private void theSonOffWorker_MatchDriveInfoEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                //啟動工作期間 UI 相關更新
                //存取元件－使用 BeginInvoke，因為事件觸發執行緒和元件的宿主（Host）不同
                this.BeginInvoke(new MainForm.AsyncMethod(SonOff_MatchDriveInfoEnd_Update),
                    new object[] { e });
            }
        }

        /// <summary>
        /// Shows a warning only when drive matching for SON-off ends with a status other than
        /// DATA_OK.
        /// </summary>
        private void SonOff_MatchDriveInfoEnd_Update(DrvCommWorkerEventArgs e)
        {
            if (e.TheCommStatus != PortComm.Server.CommStatus.DATA_OK)
            {
                string text = "";
                if (theDrvInfo.IsLTS600Series() == true || theDrvInfo.IsLES600Series() == true)
                {
                    text = GetCommonString("Axis1") + ": ";
                }
                text = text + GetCommStatusString(e.TheCommStatus);
                
                StatusBar_ShowWarningMessage(text);
            }
        }

        #endregion
    }
}
