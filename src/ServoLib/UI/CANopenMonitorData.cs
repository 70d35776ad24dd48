/*
 * Holds CANopen monitor readings as raw bytes in a fixed 200-byte array, which
 * CANopenMonitorWorker overwrites in place each cycle. BufferSize tells how many leading bytes are
 * valid.
 */
using System;

namespace ServoLib.UI
{
    /// <summary>
    /// CANopenMonitorData
    /// </summary>
    public class CANopenMonitorData
    {
        public UInt16 Pn1155
        {
            get { return this.pn1155; }
            set { this.pn1155 = value; }
        }
        private UInt16 pn1155 = 0;

        public byte[] Buffer
        {
            get { return this.buffer; }
        }
        /// <summary>
        /// 实际用到的Buffer的Size。
        /// </summary>
        public Int32 BufferSize
        {
            get { return this.bufferSize; }
            set { this.bufferSize = value; }
        }
        private Int32 bufferSize = 0;
        /// <summary>
        /// Allocated once and exposed without a setter, so every reader keeps the same array. The
        /// monitor parse fills 106 of its 200 bytes.
        /// </summary>
        private byte[] buffer = new byte[200];

        public CANopenMonitorData()
        {
        }
    }
}
