namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// One sample of a channel: its position, the raw 4 bytes from the drive and the value decoded
    /// from them (I32Value, UI32Value or F32Value, by the channel's data type).
    /// </summary>
    public class DriveOscSamplePoint
    {
        private int samplePtIdx;
        public int SamplePtIdx
        {
            get { return samplePtIdx; }
            set { samplePtIdx = value; }
        }

        /// <summary>
        /// One-based position on the time axis (SamplePtIdx + 1).
        /// </summary>
        private float x;
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        private int i32Value;
        public int I32Value
        {
            get { return i32Value; }
            set { i32Value = value; }
        }

        private uint ui32Value;
        public uint UI32Value
        {
            get { return ui32Value; }
            set { ui32Value = value; }
        }

        private float f32Value;
        public float F32Value
        {
            get { return f32Value; }
            set { f32Value = value; }
        }

        private byte[] buffer = new byte[4];
        public byte[] Buffer
        {
            get { return buffer; }
        }

        public void Clear()
        {
            samplePtIdx = 0;
            x = 0;
            i32Value = 0;
            ui32Value = 0;
            f32Value = 0;
            System.Array.Clear(buffer, 0, buffer.Length);
        }

        public void Copy(DriveOscSamplePoint src)
        {
            samplePtIdx = src.samplePtIdx;
            x = src.x;
            i32Value = src.i32Value;
            ui32Value = src.ui32Value;
            f32Value = src.f32Value;
            System.Array.Copy(src.buffer, buffer, buffer.Length);
        }
    }
}
