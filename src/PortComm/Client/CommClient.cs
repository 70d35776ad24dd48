using System;

namespace PortComm.Client
{
    /// <summary>
    /// Communication client class.
    /// </summary>
    public class CommClient
    {
        /// <summary>
        /// Client state while a staged request is served: 1 staged, 2 on the wire, 3 done.
        /// </summary>
        public enum COMMCLIENT_STATE : uint
        {
            TRY_WRITE_READ_TX = 1,
            WRITE_READ = 2,
            COMPLETE_WRITE_READ = 3,
        }

        /// <summary>
        /// Client ID.
        /// </summary>
        private UInt32 id;

        /// <summary>
        /// Client state.
        /// </summary>
        private UInt32 state;

        /// <summary>
        /// Transmit buffer.
        /// </summary>
        private byte[] txBuffer = new byte[65536];

        /// <summary>
        /// Transmit buffer size.
        /// </summary>
        private UInt32 txSize;

        /// <summary>
        /// Actual transit buffer size.
        /// </summary>
        private UInt32 txSizeAct;

        /// <summary>
        /// Transmit status.
        /// </summary>
        private UInt32 txStatus;

        /// <summary>
        /// Receiving buffer.
        /// </summary>
        private byte[] rxBuffer = new byte[65536];

        /// <summary>
        /// Receiving buffer size.
        /// </summary>
        private UInt32 rxSize;

        /// <summary>
        /// Actual receiving buffer size.
        /// </summary>
        private UInt32 rxSizeAct;

        /// <summary>
        /// Receiving command timeout.
        /// </summary>
        private UInt32 rxTimeout;

        /// <summary>
        /// Receiving status.
        /// </summary>
        private UInt32 rxStatus;

        /// <summary>
        /// Client ID.
        /// </summary>
        public UInt32 ID { get { return id; } set { id = value; } }

        /// <summary>
        /// Client state.
        /// </summary>
        public UInt32 State { get { return state; } set { state = value; } }

        /// <summary>
        /// Transmit buffer.
        /// </summary>
        public Byte[] TxBuffer { get { return txBuffer; } }

        /// <summary>
        /// Transmit buffer size.
        /// </summary>
        public UInt32 TxSize { get { return txSize; } set { txSize = value; } }

        /// <summary>
        /// Actual transit buffer size.
        /// </summary>
        public UInt32 TxSizeAct { get { return txSizeAct; } set { txSizeAct = value; } }

        /// <summary>
        /// Transmit status.
        /// </summary>
        public UInt32 TxStatus { get { return txStatus; } set { txStatus = value; } }

        /// <summary>
        /// Receiving buffer.
        /// </summary>
        public Byte[] RxBuffer { get { return rxBuffer; } }

        /// <summary>
        /// Receiving buffer size.
        /// </summary>
        public UInt32 RxSize { get { return rxSize; } set { rxSize = value; } }

        /// <summary>
        /// Actual receiving buffer size.
        /// </summary>
        public UInt32 RxSizeAct { get { return rxSizeAct; } set { rxSizeAct = value; } }

        /// <summary>
        /// Receiving command timeout.
        /// </summary>
        public UInt32 RxTimeout { get { return rxTimeout; } set { rxTimeout = value; } }

        /// <summary>
        /// Receiving status.
        /// </summary>
        public UInt32 RxStatus { get { return rxStatus; } set { rxStatus = value; } }
    }
}
