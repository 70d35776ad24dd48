/*
 * Serves serial exchanges as a CommServer. SetParam accepts a SerialServerParam with port
 * settings, and the background loop polls registered clients in turn while the native port is
 * open. A client in TRY_WRITE_READ_TX has its TxBuffer written and, on success, its RxBuffer
 * filled by a read using the port Timeout. It is then marked COMPLETE_WRITE_READ. When Stop sets
 * isWaitStop, the loop clears all clients and closes the port.
 */
using System.Net.Sockets;
using System.Threading;
using CommException;
using PortComm.Server;
using PortComm.Client;
using PortComm.Port;
using PortComm.Wifi;
//


namespace PortComm.Serial
{//
	/// <summary>
	///     Serial Communication Server
	/// </summary>
    public class SerialServer : CommServer
    {//
        protected SerialServerParam theSerialServerParam = null;
        protected SerialPortParam theSerialPortParam = null;
        //
        protected SerialPortNative theSerialPort = null;

        /// <summary>
        ///     ▣ 파라미터 설정
        /// </summary>
        public override uint SetParam(CommServerParam param)
        {//
            // Settings are refused while any client is registered, whether or not the service is
            // running, because CommIsBusy only counts clients.
            if (CommIsBusy()) { return (uint)ERROR.E_SP_RUNNING; }
            if (param == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            //
            SerialServerParam sargs = param as SerialServerParam;
            // as yields null for any other CommServerParam type, so a WifiToSerialServerParam, for
            // example, gets E_SP_INVALID_PARAM and the old settings stay.
            if (sargs == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            if (sargs.PortParam == null) { return (uint)ERROR.E_SP_INVALID_PARAM; }
            //
            theServerParam = param;
            theSerialServerParam = sargs;
            theSerialPortParam = theSerialServerParam.PortParam;
            //
            return (uint)ERROR.E_SP_SUCCESS;
            //
        }

        /// <summary>
        ///     ▣ 포트 종료하기
        /// </summary>
        public override void Disconnect()
        {//
            if (theSerialPort != null) { theSerialPort.Close(); }
            //
        }


        #region (1) Initialize

        /// <summary>
        ///     ▣ 生成者
        /// </summary>
        public SerialServer() {
            //
            Initialize();
            //
		}

		/// <summary>
		///     ▣ Initialize
		/// </summary>
		void Initialize() {
			//
            theSerialPort = new SerialPortNative();
		}

        #endregion

        #region (2) 백그라운드 작업 서비스
        /// <summary>
        ///     ▣ 백그라운드 서비스 작업 내용 (override)
        /// </summary>
        protected override void DoServiceWork() {
            ServiceRun_RaiseEvent();
            RunSerialCommService();
            ServiceStop_RaiseEvent();
        }

        /// <summary>
        ///     ▣ Serial Communication 처리
        /// </summary>
        void RunSerialCommService()
        {
            //
            if (theSerialServerParam == null) { return; }
            if (theSerialPortParam == null) { return; }
            if (theSerialPort == null) { return; }
            //
            int clientCount = 0;
            int clientIdx = 0;
            uint timeout = (uint)theSerialPortParam.Timeout;
            CommClient client = null;
            //
            do
            {
                //
                clientCount = this.theClientMgr.GetClientCount();
                // The port must already be open; with no clients or a closed port, the loop only
                // sleeps 5 ms and rechecks isWaitStop.
                if ((clientCount > 0) && (theSerialPort.IsOpen))
                {
                    // Under the lock LogIn/LogOut take, so a client leaving cannot shrink the list
                    // between the index check and the read.
                    lock (theClientMgr) { client = theClientMgr.GetClientByIdx(clientIdx); }
                    if ((client != null) && (client.State == (uint)CommClient.COMMCLIENT_STATE.TRY_WRITE_READ_TX))
                    {
                        // A client is picked up only in TRY_WRITE_READ_TX, held in WRITE_READ
                        // during the exchange, and set to COMPLETE_WRITE_READ whether or not it
                        // succeeded.
                        client.State = (uint)CommClient.COMMCLIENT_STATE.WRITE_READ;
                        client.TxStatus = theSerialPort.Write(client.TxBuffer, client.TxSize);
                        if (client.TxStatus == (uint)ERROR.E_SUCCESS)
                        {
                            // The read runs only after a successful write; if the write fails,
                            // RxStatus keeps its previous value.
                            client.RxStatus = theSerialPort.Read(client.RxBuffer, client.RxSize, timeout);
                        }
                        client.State = (uint)CommClient.COMMCLIENT_STATE.COMPLETE_WRITE_READ;
                    }
                    clientIdx++;
                    // Round robin over indices: with three clients the index runs 0, 1, 2, then
                    // wraps to 0, and a client that isn't ready still uses up its turn.
                    if (clientIdx >= clientCount) { clientIdx = 0; }
                }
                else
                {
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
