/*
 * Bridges clients to a remote serial device over UDP as a CommServer. SetParam takes a
 * WifiToSerialServerParam, and the background loop polls registered clients in turn whenever a
 * UdpClient and remote endpoint are set. For a client in TRY_WRITE_READ_TX, the loop sends TxSize
 * bytes of TxBuffer and waits for RxSize bytes to become available. It then copies received
 * datagrams into RxBuffer and marks the client COMPLETE_WRITE_READ. When Stop sets isWaitStop,
 * clients are cleared and the UdpClient is closed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommException;
using PortComm.Server;
using PortComm.Client;
using PortComm.Port;
using PortComm.Wifi;
//


namespace PortComm.Wifi
{//
	/// <summary>
	///     Wifi To Serial (TCP IP to Serial UART) Communication Server(Using the TCP/IP)
	/// </summary>
    public class WifiToSerialServer : CommServer
    {//

        protected WifiToSerialServerParam theWifiToSerialServerParam = null;
        protected WifiToSerialPortParam theWifiToSerialPortParam = null;
        //
        protected UdpClient theUdpClient = null;
        /// <summary>
        /// The loop only talks to clients while theUdpClient and theRemoteIpEndPoint are both
        /// non-null; Disconnect resets the client and both endpoints to null.
        /// </summary>
        protected IPEndPoint theLocalIpEndPoint = null;
        protected IPEndPoint theRemoteIpEndPoint = null;

        /// <summary>
        ///     ▣ 파라미터 설정
        /// </summary>
        public override uint SetParam(CommServerParam param)
        {//
            // As in SerialServer, settings are refused while any client is registered, and a param
            // of another type or with a null PortParam gets E_SP_INVALID_PARAM.
            if (CommIsBusy()) { return (uint)ERROR.E_SP_RUNNING; }
            if (param == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            //
            WifiToSerialServerParam wargs = param as WifiToSerialServerParam;
            if (wargs == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            if (wargs.PortParam == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            //
            theServerParam = param;
            theWifiToSerialServerParam = wargs;
            theWifiToSerialPortParam = theWifiToSerialServerParam.PortParam;
            //
            return (uint)ERROR.E_SP_SUCCESS;
            //
        }

        /// <summary>
        ///     ▣ 포트 종료하기
        /// </summary>
        public override void Disconnect()
        {//
            if (theUdpClient != null)
            {
                // Closing and nulling the client sends the service loop back to its 5 ms idle
                // sleep until a new client object is assigned.
                theUdpClient.Close();
                theUdpClient = null;
                theLocalIpEndPoint = null;
                theRemoteIpEndPoint = null;
            }
            //
        }


        #region (1) Initialize

        /// <summary>
        ///     ▣ 생성자
        /// </summary>
        public WifiToSerialServer() { 
            //
            Initialize();
            //
		}

		/// <summary>
		///     ▣ 초기화 작업
		/// </summary>
		void Initialize() { 
			//
		}

        #endregion

        #region (2) 백그라운드 작업 서비스
        /// <summary>
        ///     ▣ 백그라운드 서비스 작업 내용 (override)
        /// </summary>
        protected override void DoServiceWork() {
            ServiceRun_RaiseEvent();
            Wifi2SerialCommService();
            ServiceStop_RaiseEvent();
        }

        /// <summary>
        ///     ▣ Wifi2Serial Communication 처리
        /// </summary>
        void Wifi2SerialCommService()
        {
            //
            if (theWifiToSerialServerParam == null) { return; }
            if (theWifiToSerialPortParam == null) { return; }
            //
            int clientCount = 0;
            int clientIdx = 0;
            CommClient client = null;
            //
            int nWatingLoop = 0;
            // Timeout counts 1 ms sleep passes, so the default of 1000 allows at least about a
            // second of waiting for a reply.
            int timeout = theWifiToSerialPortParam.Timeout;
            byte[] readTemp = null;
            int totalRead = 0;
            int currRead = 0;
            //
            do
            {
                //
                clientCount = this.theClientMgr.GetClientCount();
                if ((clientCount > 0) && (theUdpClient != null) && (theRemoteIpEndPoint != null))
                {
                    client = theClientMgr.GetClientByIdx(clientIdx);
                    if ((client != null) && (client.State == (uint)CommClient.COMMCLIENT_STATE.TRY_WRITE_READ_TX))
                    {
                        client.State = (uint)CommClient.COMMCLIENT_STATE.WRITE_READ;
                        // Records whether Send finished, so the catch below can charge a socket
                        // error to the transmit side or the receive side.
                        bool txDone = false;
                        try
                        {
                        client.TxSizeAct = (uint)theUdpClient.Send(client.TxBuffer, (int)client.TxSize);
                        txDone = true;
                        // A short send, e.g. 6 of 8 bytes, is reported as E_TX_WRITE_ERROR and
                        // skips the read.
                        if (client.TxSizeAct >= client.TxSize) { client.TxStatus = (uint)ERROR.E_SUCCESS; }
                        else { 
                            client.TxStatus = (uint)ERROR.E_TX_WRITE_ERROR;
                            Console.WriteLine("Tx Error : " + client.TxStatus.ToString());
                        }
                        //
                        if (client.TxStatus == (uint)ERROR.E_SUCCESS)
                        {
                            nWatingLoop = 0;
                            // Polls Available every 1 ms until RxSize bytes are queued, the
                            // timeout count runs out, or a stop is requested.
                            while ((theUdpClient.Available < client.RxSize) && (nWatingLoop < timeout)) { 
                                if (isWaitStop) { break; }
                                Thread.Sleep(1);
                                nWatingLoop++;
                            }
                            //
                            if (theUdpClient.Available >= client.RxSize)
                            { 
                                totalRead = 0;
                                // The loop also stops when nothing is left to read, which can end
                                // it short of RxSize.
                                while ((totalRead < client.RxSize) && (theUdpClient.Available > 0)) {
                                    currRead = (int)(client.RxSize - totalRead);
                                    // Receive returns one whole datagram and overwrites
                                    // theRemoteIpEndPoint with its sender.
                                    readTemp = theUdpClient.Receive(ref theRemoteIpEndPoint);
                                    if (readTemp != null) {
                                        // Example with RxSize 8: a 5-byte datagram is copied whole
                                        // (totalRead 5); for a next datagram of 6 bytes, currRead
                                        // is 3, so only 3 bytes are copied and its last 3 are
                                        // dropped.
                                        if (readTemp.Length <= currRead)
                                        {
                                            Array.Copy(readTemp, 0, client.RxBuffer, totalRead, readTemp.Length);
                                            totalRead = totalRead + readTemp.Length;
                                        }
                                        else
                                        {
                                            Array.Copy(readTemp, 0, client.RxBuffer, totalRead, currRead);
                                            totalRead = totalRead + currRead;
                                        }
                                    }
                                }
                                client.RxSizeAct = (uint)totalRead;
                                // RxStatus becomes E_SUCCESS only when the full RxSize arrived; a
                                // short read leaves RxStatus as it was, while RxSizeAct still
                                // records the count.
                                if (client.RxSizeAct >= client.RxSize) { client.RxStatus = (uint)ERROR.E_SUCCESS; } 
                            }
                            else
                            {
                                // Reached when a stop or the timeout ends the wait with fewer than
                                // RxSize bytes available; no datagram is read.
                                client.RxStatus = (uint)ERROR.E_RX_READ_ERROR;
                                Console.WriteLine("Rx Error: " + client.RxStatus.ToString());
                            }
                        }
                        }
                        catch (SocketException ex)
                        {
                            if (txDone) { client.RxStatus = (uint)ERROR.E_RX_READ_ERROR; }
                            else { client.TxStatus = (uint)ERROR.E_TX_WRITE_ERROR; }
                            Console.WriteLine("Socket Error : " + ex.Message);
                        }
                        // Also reached after a caught SocketException, so the client leaves
                        // WRITE_READ; any other exception type ends the loop through
                        // CommServer.RunService.
                        client.State = (uint)CommClient.COMMCLIENT_STATE.COMPLETE_WRITE_READ;
                    }
                    clientIdx++;
                    if (clientIdx >= clientCount) { clientIdx = 0; }
                }
                else
                {
                    // Idle passes sleep 5 ms between checks of isWaitStop.
                    Thread.Sleep(5);
                }
                //
            } while (!isWaitStop);
            //
            ClearAllClient();
            Disconnect();
            //
        }
        #endregion
    }
}
