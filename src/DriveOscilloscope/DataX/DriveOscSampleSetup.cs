namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Channel count, sample interval and the record length that follows from them. The drive
    /// keeps 8192 four-byte slots, shared by the sampled channels.
    /// </summary>
    public class DriveOscSampleSetup
    {
        private const int theMaxChannelsCount = 8;
        private const int theBufferSlotCount = 8192;

        public int MaxChannelsCount
        {
            get { return theMaxChannelsCount; }
        }

        /// <summary>
        /// The record length of one channel on its own, the longest there is.
        /// </summary>
        public int MaxSamplePtCount
        {
            get { return theBufferSlotCount; }
        }

        private int channelsCount = 4;
        public int ChannelsCount
        {
            get { return channelsCount; }
            set { channelsCount = value; }
        }

        /// <summary>
        /// The channel count the drive interleaves: ChannelsCount rounded up to 1, 2, 4 or 8, so the
        /// 8192 slots split into whole records. Example: 3 channels are sampled as 4.
        /// </summary>
        public int GetActualChannelsCount()
        {
            int count = 1;
            while (count < channelsCount && count < theMaxChannelsCount)
            {
                count *= 2;
            }
            return count;
        }

        private int samplePtCount = theBufferSlotCount / 4;
        public int SamplePtCount
        {
            get { return samplePtCount; }
        }

        /// <summary>
        /// Recomputes the points per channel after ChannelsCount changed. Example: 2 channels give
        /// 4096 points.
        /// </summary>
        public void UpdateSamplePtCount()
        {
            samplePtCount = theBufferSlotCount / GetActualChannelsCount();
        }

        /// <summary>
        /// DriveOscSampleTimeSetMode: a cycle count (SampleCycle) or a time (SampleCycleTime, ms).
        /// </summary>
        private int sampleTimeSetMode = DriveOscSampleTimeSetMode.SampleCycleNum;
        public int SampleTimeSetMode
        {
            get { return sampleTimeSetMode; }
            set { sampleTimeSetMode = value; }
        }

        /// <summary>
        /// SampleTimeViewMode of the time axis.
        /// </summary>
        private int sampleTimeViewMode = (int)DriveOscilloscope.SampleTimeViewMode.Milisecond;
        public int SampleTimeViewMode
        {
            get { return sampleTimeViewMode; }
            set { sampleTimeViewMode = value; }
        }

        // Control cycles per sample, and per record.
        private int sampleCycle = 1;
        public int SampleCycle
        {
            get { return sampleCycle; }
            set { sampleCycle = value; }
        }

        private int sampleCycleTotal = theBufferSlotCount / 4;
        public int SampleCycleTotal
        {
            get { return sampleCycleTotal; }
            set { sampleCycleTotal = value; }
        }

        // Milliseconds per sample, and per record.
        private float sampleCycleTime = 0.125f;
        public float SampleCycleTime
        {
            get { return sampleCycleTime; }
            set { sampleCycleTime = value; }
        }

        private float sampleCycleTimeTotal = 0.125f * theBufferSlotCount / 4;
        public float SampleCycleTimeTotal
        {
            get { return sampleCycleTimeTotal; }
            set { sampleCycleTimeTotal = value; }
        }

        /// <summary>
        /// Control cycle in ms of the drive that took the samples; 1 stands in while it is unknown,
        /// so times read as cycle counts.
        /// </summary>
        private float controlCycleRead = 1.0f;
        public float ControlCycleRead
        {
            get { return controlCycleRead; }
            set { controlCycleRead = value; }
        }

        private bool controlCycleReadOK;
        public bool ControlCycleReadOK
        {
            get { return controlCycleReadOK; }
            set { controlCycleReadOK = value; }
        }

        public void Copy(DriveOscSampleSetup src)
        {
            channelsCount = src.channelsCount;
            samplePtCount = src.samplePtCount;
            sampleTimeSetMode = src.sampleTimeSetMode;
            sampleTimeViewMode = src.sampleTimeViewMode;
            sampleCycle = src.sampleCycle;
            sampleCycleTotal = src.sampleCycleTotal;
            sampleCycleTime = src.sampleCycleTime;
            sampleCycleTimeTotal = src.sampleCycleTimeTotal;
            controlCycleRead = src.controlCycleRead;
            controlCycleReadOK = src.controlCycleReadOK;
        }
    }
}
