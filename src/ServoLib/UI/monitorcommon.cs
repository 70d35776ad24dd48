/*
 * Holds the state shared between callers and the Pn workers. PnWriteData carries the address,
 * count and bytes for a write, while PnMonitorData carries the same for reads and also has a write
 * section. Each buffer is a fixed 256-byte array with no setter, so callers fill or read the same
 * array in place and cannot replace it. PnMonitorWorker copies read results into ReadBuffer and
 * reports the number of bytes filled in ReadSize.
 */
namespace ServoLib.UI
{
    ///
    /// 写参数线程共享数据包
    ///
    public class PnWriteData
    {
        public ushort WritePnAddr
        {
            get { return writePnAddr; }
            set { writePnAddr = value; }
        }
        public ushort WritePnCount
        {
            get { return writePnCount; }
            set { writePnCount = value; }
        }
        public byte[] WriteBuffer
        {
            get { return writeBuffer; }
        }
        public int WriteSize
        {
            get { return writeSize; }
            set { writeSize = value; }
        }
        ushort writePnAddr = 0;
        ushort writePnCount = 0;
        /// <summary>
        /// PnWriteWorker passes this array, together with WritePnAddr and WritePnCount, straight to
        /// its write command.
        /// </summary>
        byte[] writeBuffer = new byte[256];
        int writeSize = 0;
    }
    ///
    /// 监控数据共享包
    ///
    public class PnMonitorData
    {
        public ushort ReadPnAddr
        {
            get { return readPnAddr; }
            set { readPnAddr = value; }
        }
        public ushort ReadPnCount
        {
            get { return readPnCount; }
            set { readPnCount = value; }
        }
        /// <summary>
        /// PnMonitorWorker stores 8 bytes per read command here, so 256 bytes hold the results of
        /// 32 commands, which means a ReadPnCount of up to 128.
        /// </summary>
        public byte[] ReadBuffer
        {
            get { return readBuffer; }
        } 
        public int ReadSize
        {
            get { return readSize; }
            set { readSize = value; }
        }
        public ushort WritePnAddr
        {
            get { return writePnAddr; }
            set { writePnAddr = value; }
        }
        public ushort WritePnCount
        {
            get { return writePnCount; }
            set { writePnCount = value; }
        }
        public byte[] WriteBuffer
        {
            get { return writeBuffer; }
        }
        public int WriteSize
        {
            get { return writeSize; }
            set { writeSize = value; }
        }
        ushort readPnAddr = 0;
        ushort readPnCount = 0;
        byte[] readBuffer = new byte[256];
        int readSize = 0;
        ushort writePnAddr = 0;
        ushort writePnCount = 0;
        byte[] writeBuffer = new byte[256];
        int writeSize = 0;
    }
}
