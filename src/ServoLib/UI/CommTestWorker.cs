/*
 * Runs a one-shot link test against a servo drive over the port type chosen in the worker
 * parameter and records the outcome in that parameter's CommTestData. DoWork brackets the test
 * with start and end events, and RunCommTest picks a path by physical port type and protocol. The
 * serial, Ethernet and WiFi-to-serial paths validate the settings, confirm the drive answers (a
 * probe exchange, or for Modbus the read itself), then read 22 bytes of parameters starting at
 * Pn1325 and fill DriveInfoRead and OnlineDrvInfo. Each exchange opens and closes its own serial
 * port or UDP socket, and the probe and read exchanges retry up to three times and stop early when
 * the inherited isWaitToStop flag is set. Progress is reported as localized text through
 * WorkMessageUpdate_RaiseEvent.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ServoLib.UI
{
    /// <summary>
    /// 通讯链路测试工作
    /// </summary>
    public class CommTestWorker : PortComm.Worker.CommWorker
    {
        /// <summary>
        /// Called by the CommWorker base. The start and end events frame every message the test
        /// emits, so a listener can treat everything between them as one run. When RunCommTest
        /// returns early because a parameter is missing, only these two events are raised.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            RunCommTest();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Returns before writing anything when the worker parameter is not a CommTestWorkerParam
        /// or when its Data or Settings is null, so in those cases the caller's CommTestData keeps
        /// its previous values.
        /// </summary>
        private void RunCommTest()
        {
            CommTestWorkerParam wokerParam = theWorkerParam as CommTestWorkerParam;
            if (wokerParam == null)
            {
                return;
            }
            var commTestData = wokerParam.Data;
            if (commTestData == null)
            {
                return;
            }
            var commSettings = wokerParam.Settings;
            if (commSettings == null)
            {
                return;
            }
            // PhyPortType is stored as a number and cast to CommMediaEnum here. Serial, Ethernet
            // and WiFi accept only PROG_PORT, and WiFi-to-serial also accepts MODBUS. A known port
            // type paired with any other protocol falls through its if and leaves every
            // CommTestData field exactly as it was.
            switch ((PortComm.CommMedia.CommMediaEnum)commSettings.PhyPortType)
            {
                case PortComm.CommMedia.CommMediaEnum.SERIALPORT:
                    if (commSettings.ProtocolType == (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT)
                    {
                        RunCommTest_SerialPortNative_ProgPort();
                    }
                    break;

                case PortComm.CommMedia.CommMediaEnum.ETHERNETPORT:
                    if (commSettings.ProtocolType == (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT)
                    {
                        RunCommTest_EthernetPort_ProgPort();
                    }
                    break;

                case PortComm.CommMedia.CommMediaEnum.WIFIPORT:
                    if (commSettings.ProtocolType == (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT)
                    {
                        RunCommTest_WifiPort(commSettings);
                    }
                    break;

                case PortComm.CommMedia.CommMediaEnum.WIFITOSERIALPORT:
                    if (commSettings.ProtocolType == (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT)
                    {
                        RunCommTest_WifiToSerialPort_ProgPort();
                    }
                    else if (commSettings.ProtocolType == (uint)PortComm.CommProtocol.CommProtocolEnum.MODBUS)
                    {
                        RunCommTest_WifiToSerialPort_Modbus();
                    }
                    break;

                default:
                    // An unrecognised port type is the one case that writes a result without any
                    // I/O: both stages get 发送失败 and DriveInfoRead is cleared, so no value from an
                    // earlier run survives.
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.发送失败;
                    commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.发送失败;
                    commTestData.DriveInfoRead = null;
                    break;
            }
        }

        #region 串口主协议通讯测试

        /// <summary>
        /// Serial PROG_PORT test. It validates the settings, builds a fixed serial configuration,
        /// and runs the handshake, which may renegotiate the baud rate. Only when the handshake
        /// succeeds does it read drive info. HandshakeCommStatus and ReadDriveInfoCommStatus
        /// receive the outcome, and each step also posts a message line between two separator
        /// lines.
        /// </summary>
        private void RunCommTest_SerialPortNative_ProgPort()
        {
            CommTestWorkerParam wokerParam = theWorkerParam as CommTestWorkerParam;
            if (wokerParam == null)
            {
                return;
            }
            var commSettings = wokerParam.Settings;
            if (commSettings == null)
            {
                return;
            }
            // A null serial view of the settings ends the test with no message, and the statuses
            // are not reset because the reset comes later.
            var serialCommSettings = commSettings.GetSerialCommSettings();
            if (serialCommSettings == null)
            {
                return;
            }
            var commTestData = wokerParam.Data;
            if (commTestData == null)
            {
                return;
            }

            // Both statuses and the read result are cleared before any I/O, so a failed step or an
            // exception below leaves 0 and null rather than the previous run's values.
            commTestData.HandshakeCommStatus = 0;
            commTestData.ReadDriveInfoCommStatus = 0;
            commTestData.DriveInfoRead = null;

            PortComm.Serial.SerialPortParam serialPortParam = new PortComm.Serial.SerialPortParam();
            serialPortParam.PortName = serialCommSettings.PortName;
            // The baud rate comes from the settings through SerialPortHelper.BaudrateValue. Data
            // bits, parity and stop bits are fixed at 7, Even and One whatever the settings say,
            // so this test only talks 7-E-1 framing.
            serialPortParam.Baudrate = (int)PortComm.Port.SerialPortHelper.BaudrateValue(serialCommSettings.Baudrate);
            serialPortParam.DataBits = 7;
            serialPortParam.Parity = (int)System.IO.Ports.Parity.Even;
            serialPortParam.StopBits = (int)System.IO.Ports.StopBits.One;
            int responseTimeout = 0;
            // Timeout is a string in the settings. Anything int.TryParse rejects, such as empty
            // text, letters or an out-of-range number, falls back to 300. The value is later cast
            // to uint and used as the read timeout in every serial helper.
            if (int.TryParse(serialCommSettings.Timeout, out responseTimeout))
            {
                serialPortParam.Timeout = responseTimeout;
            }
            else
            {
                serialPortParam.Timeout = 300;
            }

            string sMessage = "";
            // Every message line is prefixed with the port name in 【】 brackets so the log shows
            // which port each line came from.
            string sPortName = "【" + serialPortParam.PortName + "】";

            PortComm.Serial.SerialPortNative serialPort = null;

            sMessage = "---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            // The opening separator is posted before the try, so it appears even when the test
            // then throws. The closing one at the end is posted on both the normal and the
            // exception path.
            WorkMessageUpdate_RaiseEvent(sMessage);

            try
            {
                // Creating the object does not open the port. Each helper below opens it with its
                // own parameters and closes it again before returning.
                serialPort = new PortComm.Serial.SerialPortNative();
                if (serialPort == null)
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_FailToAccessSerialPort");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                    return;
                }
                //与设备握手
                sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshake");
                WorkMessageUpdate_RaiseEvent(sMessage);
                // The handshake result decides both the status and whether the read step runs.
                // Anything other than E200_OK counts as failed here, including the 0 returned for
                // null arguments.
                uint eFrame_Response = SerialPortNative_ProgPort_Handshake(serialPort, serialPortParam);
                if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
                {
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手成功;
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeAck");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                else
                {
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手失败;
                    //消息更新
                    if (isWaitToStop)
                    {
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_OperationCancel");
                    }
                    else
                    {
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeNak") + "，" + GetCommText("CommTest_NoDeviceDetected");
                    }
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                //读取设备信息
                if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfo");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                    // The read helper signals success with E400_OK, not E200_OK as the handshake
                    // does, and fills commTestData itself. Any other result is recorded as 接收超时,
                    // whether it was a timeout, a bad frame or a cancel.
                    eFrame_Response = SerialPortNative_ProgPort_ReadDeviceInfo(serialPort, serialPortParam, commTestData);
                    if (eFrame_Response == ToolProduct.FrameResult.E400_OK)
                    {
                        commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.读取驱动器信息成功;
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoAck");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                    else
                    {
                        commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.接收超时;
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoNak");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                }

                // The helpers have already closed the port, so this Close runs on a port that is
                // not open.
                serialPort.Close();
            }
            catch (Exception ex)
            {
                // Exceptions the helpers did not catch themselves land here. The handshake status
                // may already be set, while the read status keeps whatever was written so far.
                if (serialPort != null)
                {
                    serialPort.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + "：" + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            // The closing separator marks the end of this port's block in the message log.
            sMessage = "\n---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);
        }

        /// <summary>
        /// 更改主协议端口握手
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="serialPortParam"></param>
        /// <returns></returns>
        private uint SerialPortNative_ProgPort_Handshake(PortComm.Serial.SerialPortNative serialPort, 
            PortComm.Serial.SerialPortParam serialPortParam)
        {
            // Handshake with baud recovery. It first tries the configured rate, and on success
            // waits 1000 ms and returns E200_OK. If that fails and the configured rate is not
            // 9600, it retries at 9600, sends a baud-change frame for the configured rate, then
            // handshakes again at that rate. Example: configured 115200 with the drive still at
            // 9600: the first try fails, the 9600 try answers, the change frame asks for 115200,
            // and the final 115200 handshake decides between E200_OK and E300_OVERTIME. Null
            // arguments return 0.
            if (serialPort == null)
            {
                return 0;
            }
            if (serialPortParam == null)
            {
                return 0;
            }

            uint eFrame_Response = SerialPortNative_ProgPort_HandshakeWithDevice(serialPort, serialPortParam);
            if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
            {
                // The 1000 ms pause is taken only after a first-try success. The recovered path
                // returns right after its last handshake without pausing.
                Thread.Sleep(1000);
                return ToolProduct.FrameResult.E200_OK;
            }

            // At 9600 there is no lower rate to fall back to, so a failed first attempt ends as
            // E300_OVERTIME.
            if (serialPortParam.Baudrate == 9600)
            {
                return ToolProduct.FrameResult.E300_OVERTIME;
            }

            // A separate parameter object carries the 9600 rate, so serialPortParam keeps the
            // target rate that SetDeviceBaudrate and the final handshake both read.
            PortComm.Serial.SerialPortParam serialPortParam_Tem = new PortComm.Serial.SerialPortParam();
            serialPortParam_Tem.PortName = serialPortParam.PortName;
            serialPortParam_Tem.Baudrate = 9600;
            serialPortParam_Tem.DataBits = serialPortParam.DataBits;
            serialPortParam_Tem.Parity = serialPortParam.Parity;
            serialPortParam_Tem.StopBits = serialPortParam.StopBits;
            serialPortParam_Tem.Timeout = serialPortParam.Timeout;
            eFrame_Response = SerialPortNative_ProgPort_HandshakeWithDevice(serialPort, serialPortParam_Tem);
            if (eFrame_Response != ToolProduct.FrameResult.E200_OK)
            {
                return ToolProduct.FrameResult.E300_OVERTIME;
            }

            // SetDeviceBaudrate opens the port at 9600 itself and takes the requested rate from
            // serialPortParam.Baudrate. Any result other than E200_OK, including its 0 for a
            // failed open or an unbuildable frame, ends here as E300_OVERTIME.
            eFrame_Response = SerialPortNative_ProgPort_SetDeviceBaudrate(serialPort, serialPortParam);
            if (eFrame_Response != ToolProduct.FrameResult.E200_OK)
            {
                return ToolProduct.FrameResult.E300_OVERTIME;
            }

            // Confirms the drive now answers at the target rate. Every failing stage collapses to
            // the same E300_OVERTIME, so callers cannot tell which of the three stages failed.
            eFrame_Response = SerialPortNative_ProgPort_HandshakeWithDevice(serialPort, serialPortParam);
            if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
            {
                return ToolProduct.FrameResult.E200_OK;
            }
            else
            {
                return ToolProduct.FrameResult.E300_OVERTIME;
            }
        }

        /// <summary>
        /// 主协议握手
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="serialPortParam"></param>
        /// <returns></returns>
        private uint SerialPortNative_ProgPort_HandshakeWithDevice(PortComm.Serial.SerialPortNative serialPort, 
            PortComm.Serial.SerialPortParam serialPortParam)
        {
            // One probe exchange. It opens the port with the given parameters, sends the single
            // byte 0x05 up to three times, reads GetResponseFrameSize_Write bytes within the
            // configured timeout, and lets CheckResponseFrame classify them. It returns the last
            // classification, E000_UNDEFINE if the open failed or no read succeeded, or 0 for null
            // arguments. The port is closed before returning on both the normal and the exception
            // path.
            if (serialPort == null)
            {
                return 0;
            }
            if (serialPortParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + serialPortParam.PortName + "】";

            // E000_UNDEFINE stays the result unless at least one Read succeeds, so a silent device
            // and a cancelled run both return it.
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;
            uint ePortResult = 0;

            uint responseTimeout = 0;
            byte[] sendBuffer = new byte[1] { (byte)0x05 };
            uint sendSize = (uint)sendBuffer.Length;
            // Read is asked for responseSize bytes into this 4-byte buffer, so the write-response
            // frame size is expected to fit in 4 bytes.
            byte[] responseBuffer = new byte[4];
            uint responseSize = CommProtocol.ProgPortProtocol.GetResponseFrameSize_Write();
            // The int timeout from the parameters is reused unchanged as the read timeout for each
            // attempt.
            responseTimeout = (uint)serialPortParam.Timeout;
            try
            {
                // Open returns 0 on success. Any other code skips the exchange and reports that
                // the port could not be accessed, leaving the result at E000_UNDEFINE.
                ePortResult = serialPort.Open(serialPortParam);
                if (ePortResult == 0)
                {
                    int tryTimes = 3;
                    int timesCount = 0;
                    // The do-while makes at least one attempt unless isWaitToStop is already set.
                    // It ends after three attempts or as soon as CheckResponseFrame yields
                    // E200_OK. A failed Write or Read keeps the previous attempt's classification.
                    do
                    {
                        if (isWaitToStop)
                        {
                            break;
                        }
                        //消息更新
                        sMessage = "\n> " + sPortName + "...";
                        WorkMessageUpdate_RaiseEvent(sMessage);

                        // Write and Read also return 0 on success, so each step runs only after a
                        // zero status from the step before it.
                        ePortResult = serialPort.Write(sendBuffer, sendSize);
                        if (ePortResult == 0)
                        {
                            //接收回复帧
                            ePortResult = serialPort.Read(responseBuffer, responseSize, responseTimeout);
                            if (ePortResult == 0)
                            {
                                // The check covers only the first responseSize bytes of the
                                // buffer, starting at index 0.
                                eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(responseBuffer, 0, responseSize);
                            }
                        }
                        timesCount++;
                    }
                    while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E200_OK);
                }
                else
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_FailToAccessSerialPort");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }

                //关闭串口
                serialPort.Close();
            }
            catch (Exception ex)
            {
                // The port is closed here as well because the exception may come after a
                // successful Open. The exception text is reported and the classification reached
                // so far is returned.
                serialPort.Close();

                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        /// <summary>
        /// 设置交流伺服器串口波特率
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="serialPortParam"></param>
        /// <returns></returns>
        private uint SerialPortNative_ProgPort_SetDeviceBaudrate(PortComm.Serial.SerialPortNative serialPort,
            PortComm.Serial.SerialPortParam serialPortParam)
        {
            //-----获取切换波特率帧
            byte[] pFrameBuffer = new byte[8];
            // Builds the baud-change frame for the target rate in an 8-byte buffer. A size of 0
            // means no frame exists for that rate, and the method returns 0 without opening the
            // port.
            uint nFrameSize = CommProtocol.ProgPortProtocol.GetToggleBaurateFrame(pFrameBuffer, 
                serialPortParam.Baudrate);
            if (nFrameSize == 0)
            {
                return 0;
            }

            //-----初始化串口类
            PortComm.Serial.SerialPortParam serialPortParam_Tem = new PortComm.Serial.SerialPortParam();
            //串口名
            serialPortParam_Tem.PortName = serialPortParam.PortName;
            //串口波特率必须是9600:每秒9600个比特数
            serialPortParam_Tem.Baudrate = 9600;
            //数据位
            serialPortParam_Tem.DataBits = serialPortParam.DataBits;
            //奇偶校验位
            serialPortParam_Tem.Parity = serialPortParam.Parity;
            //停止位
            serialPortParam_Tem.StopBits = serialPortParam.StopBits;
            //响应超时时间
            serialPortParam_Tem.Timeout = serialPortParam.Timeout;

            // The change request is sent at 9600 through a copy of the parameters. Open returns 0
            // on success; a failed open closes the port and returns 0.
            uint eFrame_Response = serialPort.Open(serialPortParam_Tem);
            if (eFrame_Response == 0)
            {
                // eFrameResponseTem starts at 0 and changes only when the reply byte was read. The
                // outcome is E300_OVERTIME if the check returned E300_OVERTIME, otherwise E200_OK
                // if the write succeeded, otherwise E300_OVERTIME.
                uint eFrameResponseTem = 0;

                //----------发送切换波特率帧
                uint sendSize = serialPort.Write(pFrameBuffer, nFrameSize);
                // Write returns 0 on success, so sendSize holds a status code rather than a byte
                // count, and the reply is read only when it is 0.
                if (sendSize == 0)
                {
                    //接收切换波特率回复帧
                    byte[] responseBuffer = new byte[4];
                    // A single reply byte is read, using the same timeout as the handshake, and
                    // that one byte is what CheckResponseFrame classifies.
                    uint responseSize = 1;
                    uint responseTimeout = (uint)serialPortParam.Timeout;
                    uint eReceiveResult = serialPort.Read(responseBuffer, responseSize, responseTimeout);
                    if (eReceiveResult == 0)
                    {
                        eFrameResponseTem = CommProtocol.ProgPortProtocol.CheckResponseFrame(responseBuffer, 0, responseSize);
                    }
                }

                //关闭串口
                serialPort.Close();

                //返回
                if (eFrameResponseTem == ToolProduct.FrameResult.E300_OVERTIME)
                {
                    return ToolProduct.FrameResult.E300_OVERTIME;
                }
                else if (sendSize == 0)
                {
                    return ToolProduct.FrameResult.E200_OK;
                }
                else
                {
                    return ToolProduct.FrameResult.E300_OVERTIME;
                }
            }
            else
            {
                //关闭串口
                serialPort.Close();
                return 0;
            }
        }

        /// <summary>
        /// 主协议读取驱动器信息
        /// </summary>
        /// <param name="serialPort"></param>
        /// <param name="serialPortParam"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private uint SerialPortNative_ProgPort_ReadDeviceInfo(PortComm.Serial.SerialPortNative serialPort,
            PortComm.Serial.SerialPortParam serialPortParam, CommTestData data)
        {
            // Reads 22 bytes of parameters starting at Pn1325 over a serial link the handshake has
            // already set up. It builds one read request, sends it up to three times until
            // CheckResponseFrame returns E400_OK, then decodes seven 16-bit values into data. It
            // returns the last classification, E000_UNDEFINE if nothing was read, or 0 for a null
            // port or parameter object. data must be non-null for the success branch.
            if (serialPort == null)
            {
                return 0;
            }
            if (serialPortParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + serialPortParam.PortName + "】";

            // The read reuses the same result variable for port status and frame class. Only the
            // frame class is returned, and port errors leave it at E000_UNDEFINE.
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;
            uint ePortResult = 0;

            //读驱动器信息：自PN1325起
            uint drvInfoAddr = 1325;
            // bData is sized by drvInfoLen, so 22 bytes hold eleven two-byte values, Pn1325
            // through Pn1335. That is why an offset of 2k below maps to Pn1325 + k.
            uint drvInfoLen = 22;
            byte[] sFrame_Buffer = new byte[32];
            // The request is built once, with a first argument of 0, and resent unchanged on every
            // retry.
            uint nFrameSize_Send =
                CommProtocol.ProgPortProtocol.FormatFrame_ReadPn(0, drvInfoAddr, drvInfoLen, sFrame_Buffer);

            // readBuffer is 1024 bytes, but only the first nFrameSize_Receive bytes, sized by
            // GetResponseFrameSize_Read for 22 data bytes, are read and checked.
            byte[] readBuffer = new byte[1024];
            uint nFrameSize_Receive =
                CommProtocol.ProgPortProtocol.GetResponseFrameSize_Read(drvInfoLen);

            uint responseTimeout = 0;
            responseTimeout = (uint)serialPortParam.Timeout;

            try
            {
                // The port is opened at whatever rate the handshake left in serialPortParam, which
                // after a recovery is the target rate.
                ePortResult = serialPort.Open(serialPortParam);
                if (ePortResult == 0)
                {
                    int tryTimes = 3;
                    int timesCount = 0;
                    // Same retry shape as the handshake, except that success here is E400_OK.
                    do
                    {
                        if (isWaitToStop)
                        {
                            break;
                        }

                        //消息更新
                        sMessage = "\n> " + sPortName + "...";
                        WorkMessageUpdate_RaiseEvent(sMessage);

                        ePortResult = serialPort.Write(sFrame_Buffer, nFrameSize_Send);
                        if (ePortResult == 0)
                        {
                            //接收读取驱动器信息帧
                            ePortResult = serialPort.Read(readBuffer, nFrameSize_Receive, responseTimeout);
                            if (ePortResult == 0)
                            {
                                eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(readBuffer, 0, nFrameSize_Receive);
                            }
                        }

                        timesCount++;
                    }
                    while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E400_OK);

                    //响应为成功
                    if (eFrame_Response == ToolProduct.FrameResult.E400_OK)
                    {
                        byte[] bData = new byte[drvInfoLen];
                        // ParseResponseFrameData copies the payload of the validated frame into
                        // bData, which must hold drvInfoLen bytes.
                        CommProtocol.ProgPortProtocol.ParseResponseFrameData(readBuffer, nFrameSize_Receive, bData);

                        ushort nPnData0 = 0;
                        ushort nPnData1 = 0;
                        ushort nPnData2 = 0;
                        ushort nPnData3 = 0;
                        ushort nPnData4 = 0;
                        ushort nPnData5 = 0;
                        ushort nPnData6 = 0;
                        // BitConverter reads in the machine's byte order. Offsets map as Pn1325 +
                        // offset/2: 0 to 1325, 4 to 1327, 6 to 1328, 10 to 1330, 16 to 1333, 18 to
                        // 1334 and 20 to 1335. Offsets 2, 8, 12 and 14 are decoded by nothing.
                        nPnData0 = BitConverter.ToUInt16(bData, 0);
                        nPnData1 = BitConverter.ToUInt16(bData, 4);
                        nPnData2 = BitConverter.ToUInt16(bData, 6);
                        nPnData3 = BitConverter.ToUInt16(bData, 10);
                        nPnData4 = BitConverter.ToUInt16(bData, 16);
                        nPnData5 = BitConverter.ToUInt16(bData, 18);
                        nPnData6 = BitConverter.ToUInt16(bData, 20);

                        //------将响应数据转换为驱动器信息对象
                        IXRANEX.ProductInfo.Drive.DriveInfo gDriveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(nPnData1,nPnData3,nPnData4,nPnData5,nPnData6);

                        // DriveInfoRead receives what GetDriveInfo built from nPnData1, 3, 4, 5
                        // and 6. nPnData0 and nPnData2 are only stored in OnlineDrvInfo.
                        data.DriveInfoRead = gDriveInfo;

                        //驱动器信息
                        data.OnlineDrvInfo.PhyPortType = (uint)PortComm.CommMedia.CommMediaEnum.SERIALPORT;
                        // OnlineDrvInfo records the medium, the protocol, station number 0 and the
                        // serial settings that produced this answer.
                        data.OnlineDrvInfo.ProtocolType = (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT;
                        data.OnlineDrvInfo.DeviceSn = 0;
                        data.OnlineDrvInfo.Pn1325 = nPnData0;
                        data.OnlineDrvInfo.Pn1328 = nPnData2;
                        data.OnlineDrvInfo.Pn1333 = nPnData4;
                        data.OnlineDrvInfo.Pn1334 = nPnData5;
                        data.OnlineDrvInfo.Pn1335 = nPnData6;
                        data.OnlineDrvInfo.DrvInfo = data.DriveInfoRead;
                        data.OnlineDrvInfo.SerialSettings.PortName = serialPortParam.PortName;
                        // The baud rate is stored as the text of the numeric rate actually used,
                        // which after a recovery is the target rate.
                        data.OnlineDrvInfo.SerialSettings.Baudrate = serialPortParam.Baudrate.ToString();
                        data.OnlineDrvInfo.SerialSettings.Timeout = serialPortParam.Timeout.ToString();
                    }
                }
                else
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_FailToAccessSerialPort");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }

                // The port is closed after the decode, so a decode exception is also covered by
                // the Close in the catch.
                serialPort.Close();
            }
            catch (Exception ex)
            {
                serialPort.Close();

                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        #endregion

        #region 以太网主协议通讯测试

        /// <summary>
        /// Ethernet PROG_PORT test. It resolves the named network interface, validates the remote
        /// address, port and timeout, then connects, handshakes and reads drive info over UDP. Each
        /// of those three helpers binds and closes its own UdpClient. Validation failures after the
        /// reset return silently and leave 0 and null in the statuses.
        /// </summary>
        private void RunCommTest_EthernetPort_ProgPort()
        {
            CommTestWorkerParam wokerParam = theWorkerParam as CommTestWorkerParam;
            if (wokerParam == null)
            {
                return;
            }
            var commSettings = wokerParam.Settings;
            if (commSettings == null)
            {
                return;
            }
            var ethernetCommSettings = commSettings.GetEthernetCommSettings();
            if (ethernetCommSettings == null)
            {
                return;
            }
            var commTestData = wokerParam.Data;
            if (commTestData == null)
            {
                return;
            }

            commTestData.HandshakeCommStatus = 0;
            commTestData.ReadDriveInfoCommStatus = 0;
            commTestData.DriveInfoRead = null;

            PortComm.Ethernet.EthernetPortParam ethernetPortParam = new PortComm.Ethernet.EthernetPortParam();
            ethernetPortParam.PortName = ethernetCommSettings.NicName;
            // The interface is looked up by the NicName stored in the settings. Without it there
            // is no local address to bind, so the test ends with no message.
            PortComm.Port.NicPortInfo nicObject = PortComm.Port.NicPortHelper.GetNetworkInterfaceByName(ethernetPortParam.PortName);
            if (nicObject == null)
            {
                return;
            }
            ethernetPortParam.NicPortInfoObject = nicObject;
            if (string.IsNullOrWhiteSpace(ethernetCommSettings.RemoteIpAddress))
            {
                return;
            }
            System.Net.IPAddress ipAddress = null;
            // The address is checked only for syntax here. The original string, not the parsed
            // object, is stored and parsed again in each helper.
            if (System.Net.IPAddress.TryParse(ethernetCommSettings.RemoteIpAddress, out ipAddress))
            {
                ethernetPortParam.RemoteIpAddress = ethernetCommSettings.RemoteIpAddress;
            }
            else
            {
                return;
            }
            // An empty remote port, or one int.TryParse rejects, ends the test. Unlike Timeout,
            // there is no default port.
            if (string.IsNullOrWhiteSpace(ethernetCommSettings.RemotePortNo))
            {
                return;
            }
            int remoteIpPort = 0;
            if (int.TryParse(ethernetCommSettings.RemotePortNo, out remoteIpPort))
            {
                ethernetPortParam.RemotePortNo = remoteIpPort;
            }
            else
            {
                return;
            }
            int responseTimeout = 0;
            if (int.TryParse(ethernetCommSettings.Timeout, out responseTimeout))
            {
                ethernetPortParam.Timeout = responseTimeout;
            }
            else
            {
                // An unparsable timeout becomes 300, which the helpers use as a count of 1 ms
                // sleeps while waiting for a reply.
                ethernetPortParam.Timeout = 300; //默认300ms
            }
            // The interface address is fetched and parsed here only to fail early. The parsed
            // value is discarded, and each helper repeats the lookup.
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(ethernetPortParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                return;
            }

            string sMessage = "";
            string sPortName = "【" + ethernetPortParam.PortName + "】";

            sMessage = "---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);

            try
            {
                //建立连接
                sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceConnect");
                WorkMessageUpdate_RaiseEvent(sMessage);
                // The connect step sends the same probe as the handshake, and its E200_OK gates
                // both later steps. If it fails, the handshake and read are skipped and both
                // statuses stay 0.
                uint result = EthernetPort_DCP_Connect(ethernetPortParam);
                if (result == ToolProduct.FrameResult.E200_OK)
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceConnectAck");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                    //与设备握手
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshake");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                    // This handshake always ends with a 1000 ms pause, even when it fails.
                    result = EthernetPort_ProgPort_Handshake(ethernetPortParam);
                    if (result == ToolProduct.FrameResult.E200_OK)
                    {
                        commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手成功;
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeAck");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                    else
                    {
                        commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手失败;
                        //消息更新
                        if (isWaitToStop)
                        {
                            // Same cancel-or-silence distinction as in the serial test, driven by
                            // isWaitToStop.
                            sMessage = "\n> " + sPortName + GetCommText("CommTest_OperationCancel");
                        }
                        else
                        {
                            sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeNak") + "，" + GetCommText("CommTest_NoDeviceDetected");
                        }
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                    if (result == ToolProduct.FrameResult.E200_OK)
                    {
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfo");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                        // As in the serial path, success is E400_OK and any other value is
                        // recorded as 接收超时.
                        result = EthernetPort_ProgPort_ReadDeviceInfo(ethernetPortParam, commTestData);
                        if (result == ToolProduct.FrameResult.E400_OK)
                        {
                            commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.读取驱动器信息成功;
                            //消息更新
                            sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoAck");
                            WorkMessageUpdate_RaiseEvent(sMessage);
                        }
                        else
                        {
                            commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.接收超时;
                            //消息更新
                            sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoNak");
                            WorkMessageUpdate_RaiseEvent(sMessage);
                        }
                    }
                }
                else
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceConnectNak");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                //断开连接
                EthernetPort_DCP_Disconnect();
            }
            catch (Exception ex)
            {
                EthernetPort_DCP_Disconnect();
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + "：" + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            sMessage = "\n---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);
        }

        /// <summary>
        /// 以太网端口DCP连接
        /// </summary>
        /// <param name="portParam"></param>
        /// <returns></returns>
        private uint EthernetPort_DCP_Connect(PortComm.Ethernet.EthernetPortParam portParam)
        {
            // Sends one 0x05 probe over UDP up to three times and classifies the reply with
            // CheckResponseFrame. It returns E200_OK when the device answers, the last other
            // classification otherwise, or E000_UNDEFINE if nothing usable arrived. It returns 0
            // when portParam is null or either address fails to parse, and in the address cases it
            // first posts a message.
            if (portParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            // The local socket is bound to the same port number as the remote one. If another
            // socket already holds that local UDP port, the UdpClient constructor throws, and the
            // catch reports it.
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int remoteIpPort = portParam.RemotePortNo;
            
            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;
            byte[] sendBuffer = new byte[1] { (byte)0x05 };
            int sendCount = sendBuffer.Length;
            int realSendCount = 0;
            byte[] responseBuffer = null;
            uint responseSize = CommProtocol.ProgPortProtocol.GetResponseFrameSize_Write();
            int timeout = portParam.Timeout;
            //超时计数
            int timeCount = 0;

            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort);
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                // Connect on a UdpClient only fixes the default remote endpoint for Send; no
                // packet is exchanged by it.
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    realSendCount = udpClient_Ethernet.Send(sendBuffer, sendCount);
                    //发送完整
                    if (realSendCount >= sendCount)
                    {
                        //接收响应帧
                        timeCount = 0;
                        // Polls Available once per Sleep(1) until the expected reply size is
                        // buffered or timeout iterations have passed. With the default 300 that is
                        // up to 300 sleeps of at least a millisecond each, so the wait lasts 300
                        // ms or longer.
                        while (udpClient_Ethernet.Available < responseSize && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= responseSize)
                        {
                            // Receive returns one whole datagram and refreshes remoteEP with its
                            // sender. Only the first responseSize bytes are checked, and a shorter
                            // datagram leaves this attempt's classification unchanged.
                            responseBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                            if (responseBuffer != null)
                            {
                                if (responseBuffer.Length >= responseSize)
                                {
                                    eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(responseBuffer, 0, responseSize);
                                }
                            }
                        }
                    }

                    // The loop ends after three attempts or on E200_OK. A cancel breaks out before
                    // the send, so no further probe is sent.
                    timesCount++;
                }
                while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E200_OK);

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                if (udpClient_Ethernet != null) 
                {
                    // The socket is closed in the catch too, since the throw may come from
                    // Connect, Send or Receive after the socket was created.
                    udpClient_Ethernet.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        /// <summary>
        /// 以太网端口DCP断开
        /// </summary>
        /// <returns></returns>
        private uint EthernetPort_DCP_Disconnect()
        {
            return 0;
        }

        /// <summary>
        /// 主协议握手
        /// </summary>
        /// <param name="portParam"></param>
        /// <returns></returns>
        private uint EthernetPort_ProgPort_Handshake(PortComm.Ethernet.EthernetPortParam portParam)
        {
            // Unlike the serial variant there is no baud fallback here: one probe exchange, then
            // an unconditional 1000 ms pause, with the result passed through.
            if (portParam == null)
            {
                return 0;
            }

            uint eFrame_Response = EthernetPort_ProgPort_HandshakeWithDevice(portParam);
            Thread.Sleep(1000);
            return eFrame_Response;
        }

        /// <summary>
        /// 主协议握手
        /// </summary>
        /// <param name="portParam"></param>
        /// <returns></returns>
        private uint EthernetPort_ProgPort_HandshakeWithDevice(PortComm.Ethernet.EthernetPortParam portParam)
        {
            // Performs the same exchange as EthernetPort_DCP_Connect: bind, connect, send 0x05,
            // wait for GetResponseFrameSize_Write bytes and check them, with the same return
            // values. Only the calling step differs.
            if (portParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            // As in the connect step, the local bind port equals RemotePortNo. The connect step's
            // socket was already closed, so this bind can take the same local port.
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int remoteIpPort = portParam.RemotePortNo;
            
            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;
            byte[] sendBuffer = new byte[1] { (byte)0x05 };
            int sendCount = sendBuffer.Length;
            int realSendCount = 0;
            byte[] responseBuffer = null;
            uint responseSize = CommProtocol.ProgPortProtocol.GetResponseFrameSize_Write();
            int timeout = portParam.Timeout;
            int timeCount = 0;

            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort); 
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    realSendCount = udpClient_Ethernet.Send(sendBuffer, sendCount);
                    //发送完整
                    if (realSendCount >= sendCount)
                    {
                        //接收响应帧
                        timeCount = 0;
                        // The wait counts Sleep(1) iterations against the timeout, not elapsed
                        // time.
                        while (udpClient_Ethernet.Available < responseSize && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= responseSize)
                        {
                            // Bytes beyond responseSize in the datagram are ignored by the check.
                            responseBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                            if (responseBuffer != null)
                            {
                                if (responseBuffer.Length >= responseSize)
                                {
                                    eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(responseBuffer, 0, responseSize);
                                }
                            }
                        }
                    }

                    timesCount++;
                }
                while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E200_OK);

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                if (udpClient_Ethernet != null) 
                {
                    udpClient_Ethernet.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        /// <summary>
        /// 主协议读取驱动器信息
        /// </summary>
        /// <param name="portParam"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private uint EthernetPort_ProgPort_ReadDeviceInfo(PortComm.Ethernet.EthernetPortParam portParam, 
            CommTestData data)
        {
            // UDP version of the drive-info read. It builds the same Pn1325, 22-byte request as
            // the serial path, assembles the reply from one or more datagrams into readBuffer, and
            // on E400_OK decodes the values and stores them in data. It returns E000_UNDEFINE, the
            // last check result, or 0 for a null portParam or an unparsable address.
            if (portParam == null)
            {
                return 0;
            }
            
            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";
            
            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int remoteIpPort = portParam.RemotePortNo;
            
            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;

            //读驱动器信息：自PN1325起
            uint drvInfoAddr = 1325;
            uint drvInfoLen = 22;
            byte[] sFrame_Buffer = new byte[32];
            // FormatFrame_ReadPn returns a uint size, cast to int because UdpClient.Send takes an
            // int length.
            int nFrameSize_Send =
                (int)CommProtocol.ProgPortProtocol.FormatFrame_ReadPn(0, drvInfoAddr, drvInfoLen, sFrame_Buffer);

            int sendSize = 0;
            byte[] readBuffer = new byte[1024];
            uint nFrameSize_Receive =
                CommProtocol.ProgPortProtocol.GetResponseFrameSize_Read(drvInfoLen);
            uint receivedSize = 0;
            byte[] receivingBuffer = null;

            int timeout = portParam.Timeout; //超时时间
            int timeCount = 0;
            int predictSize = 0;
            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort); 
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    sendSize = udpClient_Ethernet.Send(sFrame_Buffer, nFrameSize_Send);
                    //发送完整
                    if (sendSize >= nFrameSize_Send)
                    {
                        //接收响应帧
                        timeCount = 0;
                        // The whole expected frame must be buffered before any datagram is read. A
                        // partial reply that never reaches nFrameSize_Receive bytes within the
                        // timeout counts as a failed attempt.
                        while (udpClient_Ethernet.Available < nFrameSize_Receive && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= nFrameSize_Receive)
                        {
                            receivedSize = 0;
                            predictSize = 0;
                            // Collects datagrams until nFrameSize_Receive bytes are copied or
                            // nothing more is buffered. predictSize is the room left, and a
                            // datagram larger than that is cut to fit, dropping its surplus.
                            // Example: expecting 30 bytes and receiving datagrams of 20 and 15,
                            // the first is copied whole (20 received), and the second is cut to
                            // 10, ending at 30.
                            while (receivedSize < nFrameSize_Receive && udpClient_Ethernet.Available > 0)
                            {
                                predictSize = (int)(nFrameSize_Receive - receivedSize);
                                receivingBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                                if (receivingBuffer != null)
                                {
                                    if (receivingBuffer.Length <= predictSize)
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, receivingBuffer.Length);
                                        receivedSize += (uint)receivingBuffer.Length;
                                    }
                                    else
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, predictSize);
                                        receivedSize += (uint)predictSize;
                                    }
                                }
                            }
                            // readBuffer is 1024 bytes, so this holds for any expected size below
                            // 1024. If fewer bytes were assembled, the rest of the checked range
                            // still holds bytes from earlier attempts.
                            if (readBuffer.Length > nFrameSize_Receive)
                            {
                                eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(readBuffer, 0, nFrameSize_Receive);
                            }
                        }
                    }

                    timesCount++;
                }
                while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E400_OK);

                //响应为成功
                if (eFrame_Response == ToolProduct.FrameResult.E400_OK)
                {
                    byte[] bData = new byte[drvInfoLen];
                    // Decoding starts only after the retry loop and reads the frame assembled in
                    // the last attempt.
                    CommProtocol.ProgPortProtocol.ParseResponseFrameData(readBuffer, nFrameSize_Receive, bData);

                    ushort nPnData0 = 0;
                    ushort nPnData1 = 0;
                    ushort nPnData2 = 0;
                    ushort nPnData3 = 0;
                    ushort nPnData4 = 0;
                    ushort nPnData5 = 0;
                    ushort nPnData6 = 0;
                    // Same offsets and byte order as the serial read: offset 2k is Pn1325 + k.
                    nPnData0 = BitConverter.ToUInt16(bData, 0);
                    nPnData1 = BitConverter.ToUInt16(bData, 4);
                    nPnData2 = BitConverter.ToUInt16(bData, 6);
                    nPnData3 = BitConverter.ToUInt16(bData, 10);
                    nPnData4 = BitConverter.ToUInt16(bData, 16);
                    nPnData5 = BitConverter.ToUInt16(bData, 18);
                    nPnData6 = BitConverter.ToUInt16(bData, 20);

                    //------将响应数据转换为驱动器信息对象
                    IXRANEX.ProductInfo.Drive.DriveInfo gDriveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(nPnData1,nPnData3,nPnData4,nPnData5,nPnData6);

                    data.DriveInfoRead = gDriveInfo;

                    //驱动器信息
                    data.OnlineDrvInfo.PhyPortType = (uint)PortComm.CommMedia.CommMediaEnum.ETHERNETPORT;
                    // DeviceSn is not written here, so OnlineDrvInfo keeps whatever station number
                    // it already had. The Ethernet settings are stored back as strings.
                    data.OnlineDrvInfo.ProtocolType = (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT;
                    data.OnlineDrvInfo.Pn1325 = nPnData0;
                    data.OnlineDrvInfo.Pn1328 = nPnData2;
                    data.OnlineDrvInfo.Pn1333 = nPnData4;
                    data.OnlineDrvInfo.Pn1334 = nPnData5;
                    data.OnlineDrvInfo.Pn1335 = nPnData6;
                    data.OnlineDrvInfo.DrvInfo = data.DriveInfoRead;
                    data.OnlineDrvInfo.EthernetSettings.NicName = portParam.PortName;
                    data.OnlineDrvInfo.EthernetSettings.RemoteIpAddress = portParam.RemoteIpAddress;
                    data.OnlineDrvInfo.EthernetSettings.RemotePortNo = portParam.RemotePortNo.ToString();
                    data.OnlineDrvInfo.EthernetSettings.Timeout = portParam.Timeout.ToString();
                }

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                //关闭网络连接
                if (udpClient_Ethernet != null)
                {
                    // The catch closes the socket if it was created and reports the exception. The
                    // return value is whatever classification was reached before the throw.
                    udpClient_Ethernet.Close();
                }

                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        #endregion

        #region WIFI端口主协议通讯测试

        private void RunCommTest_WifiPort(ServoLib.DataX.CommSettings commSettings)
        {
        }

        #endregion

        #region WIFI转串口主协议通讯测试

        /// <summary>
        /// WiFi-to-serial PROG_PORT test. Validation mirrors the Ethernet path except that the
        /// interface comes from GetWifiInterfaceByName. There is no connect or disconnect stage:
        /// the test starts with the handshake and, on E200_OK, reads drive info. No socket is held
        /// here, since the helpers own theirs.
        /// </summary>
        private void RunCommTest_WifiToSerialPort_ProgPort()
        {
            CommTestWorkerParam wokerParam = theWorkerParam as CommTestWorkerParam;
            if (wokerParam == null)
            {
                return;
            }
            var commSettings = wokerParam.Settings;
            if (commSettings == null)
            {
                return;
            }
            var wifiToSerialCommSettings = commSettings.GetWifiToSerialCommSettings();
            if (wifiToSerialCommSettings == null)
            {
                return;
            }
            var commTestData = wokerParam.Data;
            if (commTestData == null)
            {
                return;
            }

            // Statuses are reset before validation continues, so any later silent return leaves 0
            // and null.
            commTestData.HandshakeCommStatus = 0;
            commTestData.ReadDriveInfoCommStatus = 0;
            commTestData.DriveInfoRead = null;

            PortComm.Wifi.WifiToSerialPortParam portParam = new PortComm.Wifi.WifiToSerialPortParam();
            portParam.PortName = wifiToSerialCommSettings.NicName;
            PortComm.Port.NicPortInfo nicObject = PortComm.Port.NicPortHelper.GetWifiInterfaceByName(portParam.PortName);
            if (nicObject == null)
            {
                return;
            }
            portParam.NicPortInfoObject = nicObject;
            if (string.IsNullOrWhiteSpace(wifiToSerialCommSettings.RemoteIpAddress))
            {
                return;
            }
            System.Net.IPAddress ipAddress = null;
            if (System.Net.IPAddress.TryParse(wifiToSerialCommSettings.RemoteIpAddress, out ipAddress))
            {
                portParam.RemoteIpAddress = wifiToSerialCommSettings.RemoteIpAddress;
            }
            else
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(wifiToSerialCommSettings.RemotePortNo))
            {
                return;
            }
            int remoteIpPort = 0;
            if (int.TryParse(wifiToSerialCommSettings.RemotePortNo, out remoteIpPort))
            {
                portParam.RemotePortNo = remoteIpPort;
            }
            else
            {
                return;
            }
            int responseTimeout = 0;
            // Same rule as the other paths: an unparsable timeout falls back to 300 sleep
            // iterations.
            if (int.TryParse(wifiToSerialCommSettings.Timeout, out responseTimeout))
            {
                portParam.Timeout = responseTimeout;
            }
            else
            {
                portParam.Timeout = 300; //默认300ms
            }
            // The interface address is parsed here only as a precondition, and the helpers fetch
            // it again.
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                return;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            sMessage = "---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);

            try
            {
                //与设备握手
                sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshake");
                WorkMessageUpdate_RaiseEvent(sMessage);
                // The handshake result gates the read exactly as in the serial path. The 1000 ms
                // pause inside the handshake applies whether or not it succeeded.
                uint eFrame_Response = WifiToSerialPort_ProgPort_Handshake(portParam);
                if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
                {
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手成功;
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeAck");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                else
                {
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手失败;
                    //消息更新
                    if (isWaitToStop)
                    {
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_OperationCancel");
                    }
                    else
                    {
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_DeviceHandshakeNak") + "，" + GetCommText("CommTest_NoDeviceDetected");
                    }
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                //读取设备信息
                if (eFrame_Response == ToolProduct.FrameResult.E200_OK)
                {
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfo");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                    // The read helper stores its results in commTestData and reports success as
                    // E400_OK.
                    eFrame_Response = WifiToSerialPort_ProgPort_ReadDeviceInfo(portParam,commTestData);
                    if (eFrame_Response == ToolProduct.FrameResult.E400_OK)
                    {
                        commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.读取驱动器信息成功;
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoAck");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                    else
                    {
                        commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.接收超时;
                        //消息更新
                        sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoNak");
                        WorkMessageUpdate_RaiseEvent(sMessage);
                    }
                }
            }
            catch (Exception ex)
            {
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + "：" + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            sMessage = "\n---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);
        }

        /// <summary>
        /// 主协议握手
        /// </summary>
        /// <param name="portParam"></param>
        /// <returns></returns>
        private uint WifiToSerialPort_ProgPort_Handshake(PortComm.Wifi.WifiToSerialPortParam portParam)
        {
            // One probe exchange, then an unconditional 1000 ms pause; the result is passed
            // through unchanged.
            if (portParam == null)
            {
                return 0;
            }

            uint eFrame_Response = WifiToSerialPort_ProgPort_HandshakeWithDevice(portParam);
            Thread.Sleep(1000);
            return eFrame_Response;
        }

        /// <summary>
        /// 主协议握手
        /// </summary>
        /// <param name="portParam"></param>
        /// <returns></returns>
        private uint WifiToSerialPort_ProgPort_HandshakeWithDevice(PortComm.Wifi.WifiToSerialPortParam portParam)
        {
            // The same UDP probe exchange as the Ethernet helpers, with the same binding rule
            // (local port equals RemotePortNo), three attempts, and the same return values.
            if (portParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int remoteIpPort = portParam.RemotePortNo;

            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;
            byte[] sendBuffer = new byte[1] { (byte)0x05 };
            int sendCount = sendBuffer.Length;
            int realSendCount = 0;
            byte[] responseBuffer = null;
            uint responseSize = CommProtocol.ProgPortProtocol.GetResponseFrameSize_Write(); 
            int timeout = portParam.Timeout;
            int timeCount = 0;

            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort);
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    realSendCount = udpClient_Ethernet.Send(sendBuffer, sendCount);
                    //发送完整
                    if (realSendCount >= sendCount)
                    {
                        //接收响应帧
                        timeCount = 0;
                        // Polls in 1 ms sleeps until GetResponseFrameSize_Write bytes are buffered
                        // or the timeout count runs out.
                        while (udpClient_Ethernet.Available < responseSize && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= responseSize)
                        {
                            // One datagram is read, and only its first responseSize bytes are
                            // classified.
                            responseBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                            if (responseBuffer != null)
                            {
                                if (responseBuffer.Length >= responseSize)
                                {
                                    eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(responseBuffer, 0, responseSize);
                                }
                            }
                        }
                    }

                    timesCount++;
                }
                while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E200_OK);

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                if (udpClient_Ethernet != null) 
                {
                    udpClient_Ethernet.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        /// <summary>
        /// 主协议读取驱动器信息
        /// </summary>
        /// <param name="portParam"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private uint WifiToSerialPort_ProgPort_ReadDeviceInfo(PortComm.Wifi.WifiToSerialPortParam portParam,
            CommTestData data)
        {
            // The same datagram-assembling drive-info read as the Ethernet path, on the
            // WiFi-to-serial parameters. On E400_OK the decoded values are stored with
            // WIFITOSERIALPORT as the medium. It returns E000_UNDEFINE, the last check result, or
            // 0 on bad input.
            if (portParam == null)
            {
                return 0;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return 0;
            }
            int remoteIpPort = portParam.RemotePortNo;

            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            uint eFrame_Response = ToolProduct.FrameResult.E000_UNDEFINE;

            //读驱动器信息：自PN1325起
            uint drvInfoAddr = 1325;
            uint drvInfoLen = 22;
            byte[] sFrame_Buffer = new byte[32];
            // The same Pn1325, 22-byte read request as the other PROG_PORT paths, built once and
            // resent on each retry.
            int nFrameSize_Send =
                (int)CommProtocol.ProgPortProtocol.FormatFrame_ReadPn(0, drvInfoAddr, drvInfoLen, sFrame_Buffer);

            int sendSize = 0;
            byte[] readBuffer = new byte[1024];
            uint nFrameSize_Receive =
                CommProtocol.ProgPortProtocol.GetResponseFrameSize_Read(drvInfoLen);
            uint receivedSize = 0;
            byte[] receivingBuffer = null;

            int timeout = portParam.Timeout;
            int timeCount = 0;
            int predictSize = 0;
            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort);
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    sendSize = udpClient_Ethernet.Send(sFrame_Buffer, nFrameSize_Send);
                    //发送完整
                    if (sendSize >= nFrameSize_Send)
                    {
                        //接收响应帧
                        timeCount = 0;
                        while (udpClient_Ethernet.Available < nFrameSize_Receive && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= nFrameSize_Receive)
                        {
                            receivedSize = 0;
                            predictSize = 0;
                            // Assembly stops at nFrameSize_Receive bytes, and any surplus of the
                            // last datagram is dropped.
                            while (receivedSize < nFrameSize_Receive && udpClient_Ethernet.Available > 0)
                            {
                                predictSize = (int)(nFrameSize_Receive - receivedSize);
                                receivingBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                                if (receivingBuffer != null)
                                {
                                    if (receivingBuffer.Length <= predictSize)
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, receivingBuffer.Length);
                                        receivedSize += (uint)receivingBuffer.Length;
                                    }
                                    else
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, predictSize);
                                        receivedSize += (uint)predictSize;
                                    }
                                }
                            }
                            // As in the Ethernet read, the 1024-byte buffer satisfies this for any
                            // expected size below 1024.
                            if (readBuffer.Length > nFrameSize_Receive)
                            {
                                eFrame_Response = CommProtocol.ProgPortProtocol.CheckResponseFrame(readBuffer, 0, nFrameSize_Receive);
                            }
                        }
                    }

                    timesCount++;
                }
                while (timesCount < tryTimes && eFrame_Response != ToolProduct.FrameResult.E400_OK);

                //响应为成功
                if (eFrame_Response == ToolProduct.FrameResult.E400_OK)
                {
                    byte[] bData = new byte[drvInfoLen];
                    // The payload of the last assembled frame is unpacked into 22 bytes and
                    // decoded at offsets 0 to 20.
                    CommProtocol.ProgPortProtocol.ParseResponseFrameData(readBuffer, nFrameSize_Receive, bData);

                    ushort nPnData0 = 0;
                    ushort nPnData1 = 0;
                    ushort nPnData2 = 0;
                    ushort nPnData3 = 0;
                    ushort nPnData4 = 0;
                    ushort nPnData5 = 0;
                    ushort nPnData6 = 0;
                    nPnData0 = BitConverter.ToUInt16(bData, 0);
                    nPnData1 = BitConverter.ToUInt16(bData, 4);
                    nPnData2 = BitConverter.ToUInt16(bData, 6);
                    nPnData3 = BitConverter.ToUInt16(bData, 10);
                    nPnData4 = BitConverter.ToUInt16(bData, 16);
                    nPnData5 = BitConverter.ToUInt16(bData, 18);
                    nPnData6 = BitConverter.ToUInt16(bData, 20);

                    //------将响应数据转换为驱动器信息对象
                    IXRANEX.ProductInfo.Drive.DriveInfo gDriveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(nPnData1,nPnData3,nPnData4,nPnData5,nPnData6);

                    data.DriveInfoRead = gDriveInfo;

                    //驱动器信息
                    data.OnlineDrvInfo.PhyPortType = (uint)PortComm.CommMedia.CommMediaEnum.WIFITOSERIALPORT;
                    // OnlineDrvInfo records WIFITOSERIALPORT, PROG_PORT and the WiFi-to-serial
                    // settings. As in the Ethernet path, DeviceSn is left untouched.
                    data.OnlineDrvInfo.ProtocolType = (uint)PortComm.CommProtocol.CommProtocolEnum.PROG_PORT;
                    data.OnlineDrvInfo.Pn1325 = nPnData0;
                    data.OnlineDrvInfo.Pn1328 = nPnData2;
                    data.OnlineDrvInfo.Pn1333 = nPnData4;
                    data.OnlineDrvInfo.Pn1334 = nPnData5;
                    data.OnlineDrvInfo.Pn1335 = nPnData6;
                    data.OnlineDrvInfo.DrvInfo = data.DriveInfoRead;
                    data.OnlineDrvInfo.WifiToSerialSettings.NicName = portParam.PortName;
                    data.OnlineDrvInfo.WifiToSerialSettings.RemoteIpAddress = portParam.RemoteIpAddress;
                    data.OnlineDrvInfo.WifiToSerialSettings.RemotePortNo = portParam.RemotePortNo.ToString();
                    data.OnlineDrvInfo.WifiToSerialSettings.Timeout = portParam.Timeout.ToString();
                }

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                //关闭网络连接
                if (udpClient_Ethernet != null) 
                {
                    // Closing in the catch frees the bound local port when Connect, Send, Receive
                    // or the decode throws.
                    udpClient_Ethernet.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return eFrame_Response;
        }

        #endregion

        #region WIFI转串口Modbus通讯测试

        /// <summary>
        /// Modbus over WiFi-to-serial. Validation matches the PROG_PORT variant, plus the station
        /// number from commSettings.DeviceSn. A single read of eleven registers from 1325 then
        /// serves as the handshake. On success both stages are marked successful; on failure only
        /// the read stage is marked 接收超时.
        /// </summary>
        private void RunCommTest_WifiToSerialPort_Modbus()
        {
            CommTestWorkerParam wokerParam = theWorkerParam as CommTestWorkerParam;
            if (wokerParam == null)
            {
                return;
            }
            var commSettings = wokerParam.Settings;
            if (commSettings == null)
            {
                return;
            }
            var wifiToSerialCommSettings = commSettings.GetWifiToSerialCommSettings();
            if (wifiToSerialCommSettings == null)
            {
                return;
            }
            var commTestData = wokerParam.Data;
            if (commTestData == null)
            {
                return;
            }

            // Only the read status and DriveInfoRead are reset. HandshakeCommStatus is written
            // only on success below, so a failed Modbus run leaves whatever value it had before.
            commTestData.ReadDriveInfoCommStatus = 0;
            commTestData.DriveInfoRead = null;

            PortComm.Wifi.WifiToSerialPortParam portParam = new PortComm.Wifi.WifiToSerialPortParam();
            portParam.PortName = wifiToSerialCommSettings.NicName;
            PortComm.Port.NicPortInfo nicObject = PortComm.Port.NicPortHelper.GetWifiInterfaceByName(portParam.PortName);
            if (nicObject == null)
            {
                return;
            }
            portParam.NicPortInfoObject = nicObject;
            if (string.IsNullOrWhiteSpace(wifiToSerialCommSettings.RemoteIpAddress))
            {
                return;
            }
            System.Net.IPAddress ipAddress = null;
            if (System.Net.IPAddress.TryParse(wifiToSerialCommSettings.RemoteIpAddress, out ipAddress))
            {
                portParam.RemoteIpAddress = wifiToSerialCommSettings.RemoteIpAddress;
            }
            else
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(wifiToSerialCommSettings.RemotePortNo))
            {
                return;
            }
            int remoteIpPort = 0;
            if (int.TryParse(wifiToSerialCommSettings.RemotePortNo, out remoteIpPort))
            {
                portParam.RemotePortNo = remoteIpPort;
            }
            else
            {
                return;
            }
            int responseTimeout = 0;
            if (int.TryParse(wifiToSerialCommSettings.Timeout, out responseTimeout))
            {
                portParam.Timeout = responseTimeout;
            }
            else
            {
                portParam.Timeout = 300; //默认300ms
            }
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                return;
            }
            // DeviceSn is passed on as is, and the read helper rejects values of 256 or more by
            // returning -1.
            uint sn = commSettings.DeviceSn;

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            sMessage = "---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);

            try
            {
                //读取设备信息
                sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfo");
                WorkMessageUpdate_RaiseEvent(sMessage);
                // The helper returns the Modbus response check code (0 is success), or -1 for bad
                // arguments, addresses or station number. Every non-zero value is reported as
                // 接收超时.
                int result = WifiToSerialPort_Modbus_ReadDeviceInfo(portParam,commTestData,sn);
                if (result == 0)
                {
                    // There is no separate Modbus handshake, so a successful read also marks the
                    // handshake stage as successful.
                    commTestData.HandshakeCommStatus = ToolProduct.CommStatusEnum.握手成功;
                    commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.读取驱动器信息成功;
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoAck");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
                else
                {
                    commTestData.ReadDriveInfoCommStatus = ToolProduct.CommStatusEnum.接收超时;
                    //消息更新
                    sMessage = "\n> " + sPortName + GetCommText("CommTest_ReadDeviceInfoNak");
                    WorkMessageUpdate_RaiseEvent(sMessage);
                }
            }
            catch (Exception ex)
            {
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + "：" + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            sMessage = "\n---------- ---------- ---------- ---------- ---------- ---------- ---------- ----------";
            WorkMessageUpdate_RaiseEvent(sMessage);
        }

        /// <summary>
        /// Modbus协议读取驱动器信息
        /// </summary>
        /// <param name="portParam"></param>
        /// <param name="data"></param>
        /// <param name="sn"></param>
        /// <returns></returns>
        private int WifiToSerialPort_Modbus_ReadDeviceInfo(PortComm.Wifi.WifiToSerialPortParam portParam,
            CommTestData data, uint sn)
        {
            // Reads eleven registers from 1325 over UDP with RTU framing. It builds a batch-read
            // request for station nDevSn, sends it up to three times, assembles the reply and
            // validates it with RTU_ReadBatchRegister_ResponseCheck. It returns that check's code
            // (0 is success), or -1 before any I/O on bad input, and fills data on success.
            if (portParam == null || data == null) 
            {
                return -1;
            }

            string sMessage = "";
            string sPortName = "【" + portParam.PortName + "】";

            //获取本地IP
            string localIpAddress = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(portParam.NicPortInfoObject.NetworkInterfaceObject);
            System.Net.IPAddress localIpObject = null;
            if (!System.Net.IPAddress.TryParse(localIpAddress, out localIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidLocalIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return -1;
            }
            int localIpPort = portParam.RemotePortNo;
            //获取远程IP
            System.Net.IPAddress remoteIpObject = null;
            if (!System.Net.IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpObject))
            {
                sMessage = "\n> " + sPortName + GetCommText("CommTest_InvalidRemoteIpAddress");
                WorkMessageUpdate_RaiseEvent(sMessage);
                return -1;
            }
            int remoteIpPort = portParam.RemotePortNo;

            //设备站号
            byte nDevSn;
            // The station number must fit in a byte: sn 5 gives nDevSn 5, while sn 256 returns -1
            // before any socket is opened.
            if (sn < 256)
            {
                nDevSn = (byte)Convert.ToByte(sn);
            }
            else
            {
                return -1;
            }
            System.Net.Sockets.UdpClient udpClient_Ethernet = null;
            // iRet starts at -1, so a run where every attempt fails before the check returns -1,
            // the same code as bad input.
            int iRet = -1;

            //读11字：自PN1325起
            ushort addr = (ushort)(1325);
            ushort len = 11;
            // 11 registers of two bytes give nOutputLen 22, the same 22 data bytes the PROG_PORT
            // reads decode.
            ushort nOutputLen = (ushort)(len * 2);
            byte[] sFrame_Buffer = new byte[32];
            // The request frame is built once for this station and register range and resent
            // unchanged on each retry.
            uint nFrameSize_Send =
                CommProtocol.Modbus.ModbusMaster.RTU_ReadBatchRegister(sFrame_Buffer, nDevSn, addr, len);
            uint nSendSize = 0;

            byte[] readBuffer = new byte[1024];
            // The expected reply length is 5 framing bytes plus the data: 1 + 4 + 22 = 27 bytes.
            // Both the wait and the assembly below aim for exactly 27 bytes.
            uint nFrameSize_Receive = (uint)(1 + 4 + nOutputLen);
            uint receivedSize = 0;
            byte[] receivingBuffer = null;
            int receivingSize = 0;

            int timeout = portParam.Timeout;
            int timeCount = 0;
            try
            {
                //绑定本地IP地址
                var localEP = new System.Net.IPEndPoint(localIpObject,localIpPort); 
                udpClient_Ethernet = new System.Net.Sockets.UdpClient(localEP);
                //远程IP端口
                var remoteEP = new System.Net.IPEndPoint(remoteIpObject, remoteIpPort);
                udpClient_Ethernet.Connect(remoteEP);

                int tryTimes = 3;
                int timesCount = 0;
                do
                {
                    if (isWaitToStop)
                    {
                        break;
                    }
                    
                    //消息更新
                    sMessage = "\n> " + sPortName + "...";
                    WorkMessageUpdate_RaiseEvent(sMessage);

                    //发送请求帧
                    nSendSize = (uint)udpClient_Ethernet.Send(sFrame_Buffer, (int)nFrameSize_Send);
                    //发送完整
                    if (nSendSize >= nFrameSize_Send)
                    {
                        //接收响应帧
                        timeCount = 0;
                        // The wait needs all 27 bytes buffered before anything is read, counted in
                        // 1 ms sleeps up to the timeout.
                        while (udpClient_Ethernet.Available < nFrameSize_Receive && timeCount < timeout)
                        {
                            System.Threading.Thread.Sleep(1);
                            timeCount++;
                        }
                        //响应数量足够
                        if (udpClient_Ethernet.Available >= nFrameSize_Receive)
                        {
                            receivedSize = 0;
                            receivingSize = 0;
                            // Same assembly as the PROG_PORT reads: each datagram is copied in up
                            // to the space still left, so 27 bytes are never exceeded.
                            while (receivedSize < nFrameSize_Receive && udpClient_Ethernet.Available > 0)
                            {
                                receivingSize = (int)(nFrameSize_Receive - receivedSize);
                                receivingBuffer = udpClient_Ethernet.Receive(ref remoteEP);
                                if (receivingBuffer != null)
                                {
                                    if (receivingBuffer.Length <= receivingSize)
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, receivingBuffer.Length);
                                        receivedSize += (uint)receivingBuffer.Length;
                                    }
                                    else
                                    {
                                        Array.Copy(receivingBuffer, 0, readBuffer, receivedSize, receivingSize);
                                        receivedSize += (uint)receivingSize;
                                    }
                                }
                            }

                            if (readBuffer.Length > nFrameSize_Receive)
                            {
                                // The check is given the first 27 bytes and the station number the
                                // reply must carry. Only 0 ends the retry loop early.
                                iRet = CommProtocol.Modbus.ModbusMaster.RTU_ReadBatchRegister_ResponseCheck(readBuffer, nFrameSize_Receive, nDevSn);
                            }
                        }
                    }

                    timesCount++;
                }
                while (timesCount < tryTimes && iRet != 0);

                //响应为成功
                if (iRet == 0)
                {
                    // The register payload is unpacked into 22 bytes. Decoding below uses the same
                    // offsets and byte order as the PROG_PORT paths, so offset 6 is register 1328.
                    byte[] bData = new byte[nOutputLen];
                    CommProtocol.Modbus.ModbusMaster.RTU_ReadBatchRegister_ParseResponseData(readBuffer, nFrameSize_Receive, bData);

                    ushort nPnData0 = 0;
                    ushort nPnData1 = 0;
                    ushort nPnData2 = 0;
                    ushort nPnData3 = 0;
                    ushort nPnData4 = 0;
                    ushort nPnData5 = 0;
                    ushort nPnData6 = 0;
                    nPnData0 = BitConverter.ToUInt16(bData, 0);
                    nPnData1 = BitConverter.ToUInt16(bData, 4);
                    nPnData2 = BitConverter.ToUInt16(bData, 6);
                    nPnData3 = BitConverter.ToUInt16(bData, 10);
                    nPnData4 = BitConverter.ToUInt16(bData, 16);
                    nPnData5 = BitConverter.ToUInt16(bData, 18);
                    nPnData6 = BitConverter.ToUInt16(bData, 20);

                    //------将响应数据转换为驱动器信息对象
                    IXRANEX.ProductInfo.Drive.DriveInfo gDriveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(nPnData1,nPnData3,nPnData4,nPnData5,nPnData6);
                    
                    // DriveInfoRead is built from the same five values as in the PROG_PORT paths.
                    data.DriveInfoRead = gDriveInfo;

                    //驱动器信息
                    data.OnlineDrvInfo.PhyPortType = (uint)PortComm.CommMedia.CommMediaEnum.WIFITOSERIALPORT;
                    data.OnlineDrvInfo.ProtocolType = (uint)PortComm.CommProtocol.CommProtocolEnum.MODBUS;
                    // This is the one path that stores the configured station number in
                    // OnlineDrvInfo.DeviceSn, alongside MODBUS as the protocol.
                    data.OnlineDrvInfo.DeviceSn = sn;
                    data.OnlineDrvInfo.Pn1325 = nPnData0;
                    data.OnlineDrvInfo.Pn1328 = nPnData2;
                    data.OnlineDrvInfo.Pn1333 = nPnData4;
                    data.OnlineDrvInfo.Pn1334 = nPnData5;
                    data.OnlineDrvInfo.Pn1335 = nPnData6;
                    data.OnlineDrvInfo.DrvInfo = data.DriveInfoRead;
                    data.OnlineDrvInfo.WifiToSerialSettings.NicName = portParam.PortName;
                    data.OnlineDrvInfo.WifiToSerialSettings.RemoteIpAddress = portParam.RemoteIpAddress;
                    data.OnlineDrvInfo.WifiToSerialSettings.RemotePortNo = portParam.RemotePortNo.ToString();
                    data.OnlineDrvInfo.WifiToSerialSettings.Timeout = portParam.Timeout.ToString();
                }

                //关闭网络连接
                udpClient_Ethernet.Close();
            }
            catch (Exception ex)
            {
                //关闭网络连接
                if (udpClient_Ethernet != null) 
                {
                    // The socket is closed if it was created, and the exception is reported. iRet
                    // keeps its last value, so a throw after a passing check still returns 0.
                    udpClient_Ethernet.Close();
                }
                //消息更新
                sMessage = "\n> " + sPortName + GetCommText("CommTest_HasException") + ": " + ex.Message;
                WorkMessageUpdate_RaiseEvent(sMessage);
            }

            return iRet;
        }

        #endregion

        //获取UI文本资源
        string GetUiText(string name)
        {
            // Looks up a shared UI string by key through ServoLib's language manager.
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        //获取通讯文本资源
        string GetCommText(string name)
        {
            // Every CommTest_ message key used above resolves through the communication language
            // manager, so the wording of each log line comes from that resource set.
            return CommLanguage.LanguageManager.GetString(name);
        }
    }
}
