/*
 * Drives a device over a serial port by getting per-client request and response state ready. Each
 * command method looks up the client, clears its transmit and receive buffers, formats a request
 * frame, records the expected reply size, and then sets State from 0 to 1 without doing any I/O
 * itself. ReadStatus reports State values 0 to 3 as status codes. ReadBuffer decodes the reply
 * only when State is 3, and returns State to 0 once it has judged a frame. Connect opens the port
 * only after a handshake succeeds. If that handshake fails at the configured baud rate, it
 * handshakes at 9600, tells the device to switch back to the configured rate, and handshakes again
 * before opening.
 */
using System;

using PortComm.Client;
using PortComm.Port;
using PortComm.Serial;
using CommProtocol;

namespace DeviceComm.Server
{
    public class DrvProgSerialServer : SerialServer
    {
        #region Command Implementation
        /// <summary>
        /// cmd must hold at least three words. The third goes to the frame formatter and also sizes
        /// the expected read reply, so the reply length follows the requested amount.
        /// </summary>
        public override uint ReadPn(uint clientID, uint[] cmd)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            // State drops to 0 before the buffers are rewritten and rises to 1 only after every
            // size and status field is set, so a State of 1 means a fully prepared request.
            theClient.State = 0;
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadPn(cmd[0], cmd[1], cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = 0;
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read(cmd[2]);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = 0;
            theClient.State = 1;

            // Returns the same code that ReadStatus gives for State 1, since nothing is
            // transmitted inside this method.
            return 20012;
        }

        public override uint WritePn(uint clientID, uint[] cmd, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            theClient.State = 0;
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            // The caller supplies both the payload and its count in cmd[2]. buffer is not checked
            // against that count here.
            theClient.TxSize = ProgPortProtocol.FormatFrame_WritePn(
                cmd[0], cmd[1], buffer, cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = 0;
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            // A write reply has a fixed size that does not depend on the payload, unlike a read
            // reply.
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Write();
            theClient.RxSizeAct = 0;
            theClient.RxStatus = 0;
            theClient.State = 1;

            return 20012;
        }

        public override uint ReadCanBusConfig(uint clientID)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            theClient.State = 0;
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadCanBusConfig(theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = 0;
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            // Sizes the reply with a fixed count of 8 instead of a caller-supplied cmd[2].
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read(8);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = 0;
            theClient.State = 1;

            return 20012;
        }

        public override uint ReadPnByCanBus(uint clientID, uint[] cmd)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            theClient.State = 0;
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            // Same preparation as ReadPn; only the frame formatter differs.
            theClient.TxSize = ProgPortProtocol.FormatFrame_ReadPnByCanBus(
                cmd[0], cmd[1], cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = 0;
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Read(cmd[2]);
            theClient.RxSizeAct = 0;
            theClient.RxStatus = 0;
            theClient.State = 1;

            return 20012;
        }

        public override uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            theClient.State = 0;
            Array.Clear(theClient.TxBuffer, 0, theClient.TxBuffer.Length);
            // Same preparation as WritePn; only the frame formatter differs.
            theClient.TxSize = ProgPortProtocol.FormatFrame_WritePnByCanBus(
                cmd[0], cmd[1], buffer, cmd[2], theClient.TxBuffer);
            theClient.TxSizeAct = 0;
            theClient.TxStatus = 0;
            Array.Clear(theClient.RxBuffer, 0, theClient.RxBuffer.Length);
            theClient.RxSize = ProgPortProtocol.GetResponseFrameSize_Write();
            theClient.RxSizeAct = 0;
            theClient.RxStatus = 0;
            theClient.State = 1;

            return 20012;
        }

        public override uint ReadStatus(uint clientID)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            uint theCmdRetCode = 0;
            // Any State outside 0 to 3 falls through the switch and returns 0.
            switch (theClient.State)
            {
                case 0:
                    theCmdRetCode = 20010;
                    break;
                case 1:
                    theCmdRetCode = 20012;
                    break;
                case 2:
                    theCmdRetCode = 20011;
                    break;
                case 3:
                    theCmdRetCode = 20013;
                    break;
            }

            return theCmdRetCode;
        }

        /// <summary>
        /// Copies the parsed reply into buffer. It refuses with 20022, leaving State unchanged,
        /// unless State is 3 and both TxStatus and RxStatus are 0.
        /// </summary>
        public override uint ReadBuffer(uint clientID, uint dataSize, byte[] buffer)
        {
            CommClient theClient = theClientMgr.GetClientById(clientID);
            if (theClient == null)
            {
                return 20020;
            }

            if (theClient.State != 3)
            {
                return 20022;
            }
            if (theClient.TxStatus != 0)
            {
                return 20022;
            }
            if (theClient.RxStatus != 0)
            {
                return 20022;
            }

            // Validate Response Frame
            uint iErrorCode = ProgPortProtocol.CheckResponseFrame(theClient.RxBuffer, 0, theClient.RxSize);
            // A check result of 400 is a data reply. If the parsed length differs from dataSize,
            // it returns 20023 and State stays at 3, so a later call parses the same frame again.
            if (iErrorCode == 400)
            {
                if (ProgPortProtocol.ParseResponseFrameData(theClient.RxBuffer, theClient.RxSize, buffer) != dataSize)
                {
                    return 20023;
                }

                theClient.State = 0;
                return 10000;
            }
            else if (iErrorCode == 200)
            {
                // A check result of 200 maps to 10100 and copies no data.
                theClient.State = 0;
                return 10100;
            }
            else if (iErrorCode == 300)
            {
                // A check result of 300 maps to 10200 and copies no data.
                theClient.State = 0;
                return 10200;
            }

            // Any other check result ends the exchange with 20023 and State back at 0.
            theClient.State = 0;
            return 20023;
        }
        #endregion

        #region Client Management
        /// <summary>
        /// An already open port returns true at once with no handshake. Otherwise both a port
        /// object and stored parameters are needed.
        /// </summary>
        public override bool Connect()
        {
            if (theSerialPort == null)
            {
                return false;
            }
            if (theSerialPort.IsOpen)
            {
                return true;
            }
            if (theSerialPortParam == null)
            {
                return false;
            }

            // Open Serial Port by Original Serial Param
            SerialPortParam theSerialPortParamAct = new SerialPortParam();
            // Works on a copy so the fallback below can change its Baudrate while
            // theSerialPortParam keeps the configured rate.
            theSerialPortParamAct.PortName = theSerialPortParam.PortName;
            theSerialPortParamAct.Baudrate = theSerialPortParam.Baudrate;
            theSerialPortParamAct.DataBits = theSerialPortParam.DataBits;
            theSerialPortParamAct.Parity = theSerialPortParam.Parity;
            theSerialPortParamAct.StopBits = theSerialPortParam.StopBits;
            theSerialPortParamAct.Timeout = theSerialPortParam.Timeout;
            // Each handshake opens and closes the port itself, so the port is opened again here
            // for normal use. A failed open is followed by Close so the port is left shut.
            if (Connect_HandshakeWithDevice(theSerialPort, theSerialPortParamAct) == 200)
            {
                if (theSerialPort.Open(theSerialPortParamAct) != 0)
                {
                    theSerialPort.Close();
                    return false;
                }

                return true;
            }

            // If handshake failed, port device might be another baudrate
            // initialize this port at 9600 baudrate and try to handshake again.
            if (theSerialPortParam.Baudrate == 9600)
            {
                // At 9600 the fallback would just repeat the attempt that failed, so the connect
                // fails at once.
                return false;
            }

            theSerialPortParamAct.Baudrate = 9600;
            if (Connect_HandshakeWithDevice(theSerialPort, theSerialPortParamAct) != 200)
            {
                return false;
            }

            // Example: configured at 115200 with the device at 9600. The handshake at 115200 fails
            // and the one at 9600 succeeds. The device is then told to use 115200, and the
            // handshake at 115200 below must pass before the port opens.
            if (Connect_SetDeviceBaudrate(theSerialPort, theSerialPortParam) != 200)
            {
                return false;
            }

            // Device baudrate is restored. Try handshak again at original baudrate and open serial port.
            theSerialPortParamAct.Baudrate = theSerialPortParam.Baudrate;
            if (Connect_HandshakeWithDevice(theSerialPort, theSerialPortParamAct) != 200)
            {
                return false;
            }
            if (theSerialPort.Open(theSerialPortParamAct) != 0)
            {
                theSerialPort.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the port, sends the enquiry, and closes the port on every path, including after an
        /// exception. Returns 0 for null arguments, for a failed open, or when no reply was read.
        /// Otherwise it returns the last reply's check result.
        /// </summary>
        uint Connect_HandshakeWithDevice(SerialPortNative serialPort, SerialPortParam serialPortParam)
        {
            if (serialPort == null)
            {
                return 0;
            }
            if (serialPortParam == null)
            {
                return 0;
            }

            uint iRet = 0;

            // send 0x05   --- enquiry as Handshake signal
            byte[] byCmd = {
                0x05
            };
            uint iCmdSize = (uint)byCmd.Length;
            byte[] byRespBuffer = new byte[4];
            uint iRespBufferSize = ProgPortProtocol.GetResponseFrameSize_Write();
            uint iTimeout = (uint)serialPortParam.Timeout;
            try
            {
                if (serialPort.Open(serialPortParam) == 0)
                {
                    int iTimer = 3;
                    int j = 0;

                    do
                    {
                        // isWaitStop ends the attempts early, leaving iRet at whatever the last
                        // attempt produced.
                        if (isWaitStop)
                        {
                            break;
                        }

                        if (serialPort.Write(byCmd, iCmdSize) == 0)
                        {
                            if (serialPort.Read(byRespBuffer, iRespBufferSize, iTimeout) == 0)
                            {
                                iRet = ProgPortProtocol.CheckResponseFrame(byRespBuffer, 0, iRespBufferSize);
                            }
                        }

                        // A failed write or read still counts as an attempt, so at most three
                        // enquiries are sent. A check result of 200 stops the loop sooner.
                        j += 1;
                    }
                    while ((j < iTimer) && (iRet != 200));
                }
                serialPort.Close();
            }
            catch (Exception)
            {
                serialPort.Close();
            }
            return iRet;
        }

        /// <summary>
        /// Returns 0 for null arguments, an empty frame from GetToggleBaurateFrame, or a failed
        /// open. Returns 300 when the write fails or the reply checks as 300, and 200 in every
        /// other case.
        /// </summary>
        uint Connect_SetDeviceBaudrate(SerialPortNative serialPort, SerialPortParam serialPortParam)
        {
            if (serialPort == null)
            {
                return 0;
            }
            if (serialPortParam == null)
            {
                return 0;
            }

            byte[] theCmd = new byte[8];
            uint theCmdSize = ProgPortProtocol.GetToggleBaurateFrame(theCmd, serialPortParam.Baudrate);
            if (theCmdSize == 0)
            {
                return 0;
            }

            // Open Serial Port by 9600
            SerialPortParam theSerialParamAct = new SerialPortParam();
            theSerialParamAct.PortName = serialPortParam.PortName;
            // The switch command is always sent at 9600, the rate at which Connect has just had a
            // successful handshake.
            theSerialParamAct.Baudrate = 9600;
            theSerialParamAct.DataBits = serialPortParam.DataBits;
            theSerialParamAct.Parity = serialPortParam.Parity;
            theSerialParamAct.StopBits = serialPortParam.StopBits;
            theSerialParamAct.Timeout = serialPortParam.Timeout;
            if (serialPort.Open(theSerialParamAct) == 0)
            {
                uint theRet = 0;
                uint theWriteRet = serialPort.Write(theCmd, theCmdSize);
                if (theWriteRet == 0)
                { //send ok
                    #region validate response
                    byte[] theRespBuffer = new byte[4];
                    // Waits for a single reply byte, unlike the handshake, which reads a
                    // write-reply-sized frame. A read timeout leaves theRet at 0, which still
                    // gives 200 when the write succeeded.
                    uint theRespBufferSize = 1;
                    uint theTimeout = (uint)serialPortParam.Timeout;
                    if (serialPort.Read(theRespBuffer, theRespBufferSize, theTimeout) == 0)
                    { // read ok
                        theRet = ProgPortProtocol.CheckResponseFrame(theRespBuffer, 0, theRespBufferSize);
                    }
                    #endregion
                }

                serialPort.Close();
                if (theRet == 300)
                {
                    return 300;
                }

                if (theWriteRet == 0)
                { //send ok
                    return 200;
                }

                return 300;
            }

            // Close is called even though the open failed, matching the cleanup in Connect.
            serialPort.Close();
            return 0;
        }
        #endregion
    }
}
