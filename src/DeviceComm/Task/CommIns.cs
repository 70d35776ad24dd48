/*
 * Holds the data for one instruction: a status code, transmit and receive buffers each with a
 * separate size, a retry count and a delay after execution. The sizes are not tied to the buffer
 * lengths. The setters store the array references without copying, so changing an array later also
 * changes the instruction.
 */
namespace DeviceComm.Task
{
    public class CommIns
    {
        private uint insStatus;

        private int txSize;
        private byte[] txBuffer;

        private int rxSize;
        private byte[] rxBuffer;

        private int retryCount;
        private int delayAfterExe;
        #region OperEntity 属性

        public uint Status
        {
            get { return insStatus; }
            set { insStatus = value; }
        }

        public int TxSize
        {
            get { return txSize; }
            set { txSize = value; }
        }

        public byte[] TxBuffer
        {
            get { return txBuffer; }
            set { txBuffer = value; }
        }

        public int RxSize
        {
            get { return rxSize; }
            set { rxSize = value; }
        }

        public byte[] RxBuffer
        {
            get { return rxBuffer; }
            set { rxBuffer = value; }
        }

        public int RetryCount
        {
            get { return retryCount; }
            set { retryCount = value; }
        }

        public int DelayAfterExe
        {
            get { return delayAfterExe; }
            set { delayAfterExe = value; }
        }
        #endregion
    }
}
