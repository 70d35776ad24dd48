/*
 * Pairs an axis reference with a fixed 200-byte buffer. Buffer has no setter, so callers fill the
 * array in place and record the count of valid bytes in BufferSize.
 */
using System;

using ServoLib.Data;

namespace ServoLib.UI
{
    public class AlarmMonitorData
    {
        private AxisInfo axisInfoObject = null;
        public AxisInfo AxisInfoObject
        {
            get { return this.axisInfoObject; }
            set { this.axisInfoObject = value; }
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
