/*
 * Implements a Modbus RTU master over a WiFi-to-serial UDP link as a polled state machine per
 * client. ReadPn and WritePn do not transfer anything themselves. They build the request in the
 * client's TxBuffer, record the expected reply length and mark the client READING. Callers then
 * poll ReadStatus until it reports FINISHED and call ReadBuffer, which checks the reply, copies
 * register data for reads and returns the client to IDLE. Connect only opens a UDP socket, and the
 * CanBus operations return 0.
 */
using CommLanguage;
using CommProtocol;
using CommProtocol.Modbus;
using PortComm.Client;
using PortComm.Wifi;
using System;
using System.Net;
using System.Net.Sockets;
using PortComm.Port;

namespace DeviceComm.Server
{
    public class DrvModbusWifiToSerialServer : WifiToSerialServer
    {
        /// <summary>
        /// cmd needs at least three values: cmd[0] is narrowed to a byte, cmd[1] to ushort, and
        /// cmd[2] is a byte count. The casts drop high bits, so a cmd[0] of 300 becomes 44. A
        /// missing client yields COMM_NOPARAM with no state touched.
        /// </summary>
        public override uint ReadPn(uint clientID, uint[] cmd)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            // Modbus registers are 16 bits wide, so the byte count is halved into a register
            // count; cmd[2] = 8 requests four registers, and an odd count such as 7 truncates to
            // 3.
            theClient.TxSize = ModbusMaster.RTU_ReadBatchRegister(theClient.TxBuffer, (byte)cmd[0], (ushort)cmd[1], (ushort)(cmd[2] / 2));
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            // The expected reply length comes from the full byte count cmd[2], not the halved
            // register count.
            theClient.RxSize = ModbusMaster.RTU_ReadBatchRegister_ResponseFrameSize(cmd[2]);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // READING is set only after both buffers and sizes are ready, and the return code
            // mirrors it so the caller starts polling.
            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }
        /// <summary>
        /// Same preparation as ReadPn, but the payload from buffer goes into the request, the
        /// expected reply has a fixed size independent of cmd[2], and the client is still marked
        /// READING while it waits.
        /// </summary>
        public override uint WritePn(uint clientID, uint[] cmd, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ModbusMaster.RTU_WriteBatchRegister(theClient.TxBuffer, (byte)cmd[0], (ushort)cmd[1], (ushort)(cmd[2] / 2), buffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ModbusMaster.RTU_WriteBatchRegister_ResponseFrameSize();
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }
        public override uint ReadCanBusConfig(uint clientID)
        {
            return (uint)0;
        }
        public override uint ReadPnByCanBus(uint clientID, uint[] cmd)
        {
            return (uint)0;
        }
        public override uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer)
        {
            return (uint)0;
        }
        /// <summary>
        /// Translates the client's state into the matching return code; a state outside the four
        /// listed cases leaves retrunCode at 0.
        /// </summary>
        public override uint ReadStatus(uint clientID)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            uint retrunCode = 0;
            switch (theClient.State)
            {
                case ProgPortCommState.PROGPORTCOMMSTATE_IDLE:
                    retrunCode = (uint)ProgPortErrorCode.PROGPORTERRORCODE_IDLE;
                    break;
                case ProgPortCommState.PROGPORTCOMMSTATE_READING:
                    retrunCode = (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
                    break;
                case ProgPortCommState.PROGPORTCOMMSTATE_WRITING:
                    retrunCode = (uint)ProgPortErrorCode.PROGPORTERRORCODE_WRITING;
                    break;
                case ProgPortCommState.PROGPORTCOMMSTATE_FINISH:
                    retrunCode = (uint)ProgPortErrorCode.PROGPORTERRORCODE_FINISHED;
                    break;
            }
            return retrunCode;
        }

        /// <summary>
        /// Requires FINISH with both transfer statuses back at IDLE. Otherwise it returns
        /// READ_STATUS_NOTFINISHED and leaves the state untouched so the caller can poll again.
        /// </summary>
        public override uint ReadBuffer(uint clientID, uint dataSize, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            if (theClient.State != ProgPortCommState.PROGPORTCOMMSTATE_FINISH) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;
            if (theClient.TxStatus != ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;
            if (theClient.RxStatus != ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;

            // The reply kind is detected from RxBuffer itself rather than from the request that
            // was sent. Every branch below resets the client to IDLE, so a finished result can be
            // collected only once.
            if(ModbusMaster.RTU_IsReadBatchResgister(theClient.RxBuffer))
            {
                // TxBuffer[0] is the first request byte, which in Modbus RTU is the slave address,
                // so the reply is checked against the device that was addressed; zero means the
                // check passed.
                if (ModbusMaster.RTU_ReadBatchRegister_ResponseCheck(theClient.RxBuffer, theClient.RxSize, theClient.TxBuffer[0]) == 0)
                {
                    ModbusMaster.RTU_ReadBatchRegister_ParseResponseData(theClient.RxBuffer, theClient.RxSize, buffer);
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_SUCCESSED;
                }
                else
                {
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_ERR_FRAME;
                }
            }
            else if (ModbusMaster.RTU_IsWriteBatchResgister(theClient.RxBuffer))
            {
                if (ModbusMaster.RTU_WriteRegister_ResponseCheck(theClient.RxBuffer, theClient.RxSize, theClient.TxBuffer[0]) == 0)
                {
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_RESPONSE;
                }
                else
                {
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_RESPONSE_FAILED;
                }
            }
            else
            {
                // A reply that is neither a batch read nor a batch write reply is reported as
                // RESPONSE_FAILED.
                theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_RESPONSE_FAILED;
            }
        }

        /// <summary>
        /// Refuses when a UDP client already exists or no port parameters are set; unlike the
        /// PROGPORT variant, it sends nothing to the device.
        /// </summary>
        public override bool Connect()
        {
            if (theUdpClient != null) return false;
            if (theWifiToSerialPortParam == null) return false;
            if (!Connect_HandshakeWithDevice(theWifiToSerialPortParam)) return false;
            return true;
        }

        private bool Connect_HandshakeWithDevice(WifiToSerialPortParam portParam)
        {
            if (portParam == null) return false;
            if (portParam.NicPortInfoObject == null) return false;
            var nic = portParam.NicPortInfoObject.NetworkInterfaceObject;
            if (nic == null) return false;

            string ipLocal = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(nic);
            IPAddress localIpAddress = null;
            if (!IPAddress.TryParse(ipLocal, out localIpAddress)) return false;
            int localPort = portParam.RemotePortNo;

            IPAddress remoteIpAddress = null;
            if (!IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpAddress)) return false;
            int remotePort = portParam.RemotePortNo;

            try
            {
                // UdpClient.Connect on a UDP socket only fixes the default remote endpoint and
                // sends no packet, so success here does not show the device is reachable.
                theLocalIpEndPoint = new IPEndPoint(localIpAddress, localPort);
                theUdpClient = new UdpClient(theLocalIpEndPoint);

                theRemoteIpEndPoint = new IPEndPoint(remoteIpAddress, remotePort);
                theUdpClient.Connect(theRemoteIpEndPoint);

                return true;

            }
            catch (Exception)
            {
                // theUdpClient may already be assigned when a later step throws, so Disconnect
                // runs before failure is reported.
                this.Disconnect();
                return false;
            }
        }

    }
}
