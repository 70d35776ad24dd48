/*
 * Holds the latest polled values: Pn35 or Pn38, whichever the drive series reads, plus a fixed
 * 200-byte buffer that is filled in place, with BufferSize giving how many bytes are valid.
 */
using System;

namespace ServoLib.UI
{
    public class EcatMonitorData
    {
        private ushort pn35 = 0;
        public ushort Pn35
        {
            get { return this.pn35; }
            set { this.pn35 = value; }
        }

        private ushort pn38 = 0;
        public ushort Pn38
        {
            get { return this.pn38; }
            set { this.pn38 = value; }
        }


        private int bufferSize = 0;
        private byte[] buffer = new byte[200];
        public byte[] Buffer
        {
            get { return buffer; }
        }
        public int BufferSize
        {
            get { return this.bufferSize; }
            set { this.bufferSize = value; }
        }
    }

}
