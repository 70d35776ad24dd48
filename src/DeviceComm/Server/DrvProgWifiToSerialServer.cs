/*
 * Drives the PROGPORT protocol over a WiFi-to-serial UDP link with a polled state machine per
 * client. Each request method clears and fills the client's Tx and Rx buffers, records the
 * expected reply size and marks the client READING. The caller then polls ReadStatus, and
 * ReadBuffer interprets the finished reply and returns the client to IDLE. Frame layouts come from
 * ProgPortProtocol. Unlike the Modbus variant, Connect proves the device answers a one-byte query
 * before reporting success and closes the socket when it does not.
 */
using CommLanguage;
using CommProtocol;
using PortComm.Client;
using PortComm.Port;
using PortComm.Wifi;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceComm.Server
{
    public class DrvProgWifiToSerialServer : WifiToSerialServer
    {

        /// <summary>
        /// cmd needs at least three values, which are passed to the frame formatter; cmd[2] also
        /// sizes the expected reply through the read reply size rule. A missing client returns
        /// COMM_NOPARAM with nothing changed.
        /// </summary>
        public override uint ReadPn(uint clientID, uint[] cmd)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            // Clearing to IDLE first discards any finished result still waiting from an earlier
            // request; ReadBuffer can no longer collect it once this call returns.
            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            // Both buffers are zeroed over their full length before formatting, so bytes beyond
            // TxSize or beyond a received reply never carry data from an earlier frame.
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadPn(cmd[0], cmd[1], (uint)cmd[2], theClient.TxBuffer);
            // Counters restart at zero and both statuses at IDLE; ReadBuffer later insists on IDLE
            // statuses before it reads the reply.
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read((uint)cmd[2]);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }

        /// <summary>
        /// Unlike ReadPn, the reply length is fixed by GetResponseFrameSize_Write regardless of
        /// cmd[2]; the client still enters READING while it waits.
        /// </summary>
        public override uint WritePn(uint clientID, uint[] cmd, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_WritePn(cmd[0], cmd[1], buffer, cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Write();
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }

        /// <summary>
        /// Takes no command values and formats a fixed request; the expected reply is sized as for
        /// a read of 8 data bytes.
        /// </summary>
        public override uint ReadCanBusConfig(uint clientID)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadCanBusConfig(theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read((uint)8);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }

        /// <summary>
        /// Same flow as ReadPn with the CanBus frame formatter; the reply is sized from cmd[2] by
        /// the ordinary read rule.
        /// </summary>
        public override uint ReadPnByCanBus(uint clientID, uint[] cmd)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadPnByCanBus(cmd[0], cmd[1], (uint)cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read((uint)cmd[2]);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }

        /// <summary>
        /// Same flow as WritePn with the CanBus frame formatter, expecting a write-sized reply.
        /// </summary>
        public override uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;

            // txFrame
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_WritePnByCanBus(cmd[0], cmd[1], buffer, cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            // rxFrame
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Write();
            theClient.RxSizeAct = 0;
            theClient.RxStatus = ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE;

            theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_READING;

            return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READING;
        }

        /// <summary>
        /// Maps the four known client states onto return codes; any other state value yields 0.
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
        /// Gate: State must be FINISH and both statuses IDLE, otherwise READ_STATUS_NOTFINISHED is
        /// returned and the state stays as it was. Past the gate, every path resets the client to
        /// IDLE, so one result is read only once.
        /// </summary>
        public override uint ReadBuffer(uint clientID, uint dataSize, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_COMM_NOPARAM;

            if (theClient.State != ProgPortCommState.PROGPORTCOMMSTATE_FINISH) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;
            if (theClient.TxStatus != ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;
            if (theClient.RxStatus != ProgPortTransferStatus.PROGPORTTRANSFERSTATUS_IDLE) return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_STATUS_NOTFINISHED;

            // CheckResponseFrame classifies the reply as read success, write success or read
            // failure; anything else is reported as a frame error.
            uint rtCode = ProgPortProtocol.CheckResponseFrame(theClient.RxBuffer, 0, theClient.RxSize);
            if (rtCode == ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_SUCCESSED)
            {
                // The parsed byte count must equal dataSize exactly; asking for 4 bytes when the
                // reply carries 2 returns READ_RX_ERR_FRAME even though the frame checked out.
                if (ProgPortProtocol.ParseResponseFrameData(theClient.RxBuffer, theClient.RxSize, buffer) != dataSize)
                {
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_ERR_FRAME;
                }
                else
                {
                    theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                    return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_SUCCESSED;
                }
            }
            else if (rtCode == ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED)
            {
                // A write acknowledgement copies nothing into buffer and returns READ_RX_RESPONSE.
                theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_RESPONSE;
            }
            else if (rtCode == ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_READ_RESPONSE_FAILED)
            {
                theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_RESPONSE_FAILED;
            }
            else
            {
                theClient.State = ProgPortCommState.PROGPORTCOMMSTATE_IDLE;
                return (uint)ProgPortErrorCode.PROGPORTERRORCODE_READ_RX_ERR_FRAME;
            }
        }

        /// <summary>
        /// Fails without side effects when a UDP client already exists or no port parameters are
        /// set; success requires the device to answer the handshake query.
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

            // These address checks return false before any socket exists, so the early exits need
            // no Disconnect.
            string ipLocal = PortComm.Port.NicPortHelper.GetIntefaceIpAddress(nic);
            IPAddress localIpAddress = null;
            if (!IPAddress.TryParse(ipLocal, out localIpAddress)) return false;
            int localPort = portParam.RemotePortNo;

            IPAddress remoteIpAddress = null;
            if (!IPAddress.TryParse(portParam.RemoteIpAddress, out remoteIpAddress)) return false;
            int remotePort = portParam.RemotePortNo;

            uint rtCode = 0;
            // The handshake frame is the single query function code byte, and its reply is
            // expected to have the size of a write acknowledgement. Only WRITE_RESPONSE_SUCCESSED
            // counts as a valid answer.
            byte[] txFrame = new byte[] { ProgPortProtocol.COMMFUNCTIONCODE_QUERY };
            int txFrameLen = txFrame.Length;
            byte[] rxFrame = null;
            uint rxFrameLen = ProgPortProtocol.GetResponseFrameSize_Write();
            // Timeout comes from the base PortParam and is counted below in steps that each sleep
            // at least 1 ms.
            int defaultTimeout = ((PortParam)portParam).Timeout;
            int timeout = 0;

            try
            {
                theLocalIpEndPoint = new IPEndPoint(localIpAddress, localPort);
                theUdpClient = new UdpClient(theLocalIpEndPoint);

                theRemoteIpEndPoint = new IPEndPoint(remoteIpAddress, remotePort);
                theUdpClient.Connect(theRemoteIpEndPoint);

                // Up to three attempts are made. With Timeout = 100, each attempt polls Available
                // up to 100 times, so a silent device costs at least about 300 ms before Connect
                // fails.
                int retry = 3;
                int retryNo = 0;
                do
                {
                    // A stop request ends the loop early, leaving rtCode at its value from the
                    // previous attempt, or 0 if none ran.
                    if (isWaitStop) break;

                    // A short send leaves rtCode unchanged and counts as a used attempt.
                    if (theUdpClient.Send(txFrame, txFrameLen) >= txFrameLen)
                    {
                        // wait response
                        timeout = 0;
                        // Waits until a full reply's worth of bytes is buffered or the timeout
                        // runs out, whichever comes first.
                        while (theUdpClient.Available < rxFrameLen && timeout < defaultTimeout)
                        {
                            Thread.Sleep(1);
                            timeout++;
                        }
                        if (theUdpClient.Available >= rxFrameLen)
                        {
                            // Receive returns one whole datagram and overwrites
                            // theRemoteIpEndPoint with the sender's endpoint; the check is given
                            // offset 0 and the expected length rxFrameLen.
                            rxFrame = theUdpClient.Receive(ref theRemoteIpEndPoint);
                            if (rxFrame != null)
                            {
                                rtCode = ProgPortProtocol.CheckResponseFrame(rxFrame, 0, rxFrameLen);
                            }
                        }
                        else // recv failed
                        {
                            // No complete reply in time is recorded as a communication error, and
                            // the loop retries.
                            rtCode = ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_COMM;
                        }
                    }

                    retryNo++;
                } while (retryNo < retry && rtCode != ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED);

                // Only a confirmed answer keeps the socket open; any other outcome, including a
                // stop request, closes it through Disconnect.
                if (rtCode == ProgPortProtocol.PROGPORTPROTOCOL_ERRORCODE_WRITE_RESPONSE_SUCCESSED) return true;

                this.Disconnect();
                return false;
            }
            catch (Exception)
            {
                // Creating, binding or using the socket can throw, and Disconnect releases what
                // was created before false is returned.
                this.Disconnect();
                return false;
            }
        }

    }
}
