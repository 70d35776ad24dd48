namespace DriveOscilloscope.Data
{
    /// <summary>
    /// The samples of the last capture: one channel data group (one DriveOscChData per channel
    /// slot, each sized for the longest record), plus the counts and trigger position that
    /// describe it.
    /// </summary>
    public class DriveOscSampleData
    {
        private DriveOscChDataGroup[] theGroups;

        public DriveOscSampleData(int maxChannelsCount, int maxSamplePtCount)
        {
            theGroups = new DriveOscChDataGroup[1];
            for (int g = 0; g < theGroups.Length; g++)
            {
                DriveOscChDataGroup group = new DriveOscChDataGroup();
                group.Index = g;
                for (int i = 0; i < maxChannelsCount; i++)
                {
                    DriveOscChData chData = new DriveOscChData();
                    chData.Index = i;
                    chData.Load(maxSamplePtCount);
                    group.AddChData(chData);
                }
                theGroups[g] = group;
            }
        }

        public int MaxGroupCount
        {
            get { return theGroups.Length; }
        }

        private int activeGroupIdx;
        public int ActiveGroupIdx
        {
            get { return activeGroupIdx; }
        }

        public DriveOscChDataGroup GetGroup(int idx)
        {
            if (idx >= 0 && idx < theGroups.Length)
            {
                return theGroups[idx];
            }
            return null;
        }

        public DriveOscChDataGroup GetActiveGroup()
        {
            return GetGroup(activeGroupIdx);
        }

        /// <summary>
        /// Channels shown (the setup's count) and channels interleaved in the drive's buffer.
        /// </summary>
        private int channelsCountSet;
        public int ChannelsCountSet
        {
            get { return channelsCountSet; }
            set { channelsCountSet = value; }
        }

        private int channelsCountAct;
        public int ChannelsCountAct
        {
            get { return channelsCountAct; }
            set { channelsCountAct = value; }
        }

        private int samplePtCount;
        public int SamplePtCount
        {
            get { return samplePtCount; }
            set { samplePtCount = value; }
        }

        /// <summary>
        /// Index of the trigger point within the unrolled record.
        /// </summary>
        private int trigerPtIndex;
        public int TrigerPtIndex
        {
            get { return trigerPtIndex; }
            set { trigerPtIndex = value; }
        }

        public void Clear()
        {
            for (int g = 0; g < theGroups.Length; g++)
            {
                theGroups[g].ClearAll();
            }
            channelsCountSet = 0;
            channelsCountAct = 0;
            samplePtCount = 0;
            trigerPtIndex = 0;
        }
    }
}
