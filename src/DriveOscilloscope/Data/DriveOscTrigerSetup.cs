namespace DriveOscilloscope.Data
{
    /// <summary>
    /// The trigger as the user sets it up; the run worker turns it into DriveOscPnSetup values.
    /// </summary>
    public class DriveOscTrigerSetup
    {
        /// <summary>
        /// A DriveOscTrigerType value.
        /// </summary>
        private int trigerType = (int)DriveOscTrigerType.ManualInput;
        public int TrigerType
        {
            get { return trigerType; }
            set { trigerType = value; }
        }

        /// <summary>
        /// One-based channel number for the channel and DI/DO bit triggers.
        /// </summary>
        private int trigerChannelNo = 1;
        public int TrigerChannelNo
        {
            get { return trigerChannelNo; }
            set { trigerChannelNo = value; }
        }

        /// <summary>
        /// A DriveOscTrigerCondition value.
        /// </summary>
        private int trigerCondition = DriveOscTrigerCondition.Eq;
        public int TrigerCondition
        {
            get { return trigerCondition; }
            set { trigerCondition = value; }
        }

        /// <summary>
        /// Trigger channel value as the 4 bytes the drive compares (int32 or float32).
        /// </summary>
        private byte[] trigerChValue = new byte[4];
        public byte[] TrigerChValue
        {
            get { return trigerChValue; }
        }

        /// <summary>
        /// Data type of the trigger channel (DriveOscChParam.DATATYPE_*).
        /// </summary>
        private int trigerChDataType = DriveOscChParam.DATATYPE_S32;
        public int TrigerChDataType
        {
            get { return trigerChDataType; }
            set { trigerChDataType = value; }
        }

        private bool trigerBitValue = true;
        public bool TrigerBitValue
        {
            get { return trigerBitValue; }
            set { trigerBitValue = value; }
        }

        /// <summary>
        /// Percent of the record shown before the trigger point, 5 to 95.
        /// </summary>
        private ushort trigerDelay = 50;
        public ushort TrigerDelay
        {
            get { return trigerDelay; }
            set { trigerDelay = value; }
        }

        private ushort trigerPnAddr;
        public ushort TrigerPnAddr
        {
            get { return trigerPnAddr; }
            set { trigerPnAddr = value; }
        }

        /// <summary>
        /// A DriveOscPnDataType value.
        /// </summary>
        private ushort trigerPnDataType = DriveOscPnDataType.S16;
        public ushort TrigerPnDataType
        {
            get { return trigerPnDataType; }
            set { trigerPnDataType = value; }
        }

        private byte[] trigerPnValue = new byte[4];
        public byte[] TrigerPnValue
        {
            get { return trigerPnValue; }
        }

        private bool enabledSaveSampleDataToFlash;
        public bool EnabledSaveSampleDataToFlash
        {
            get { return enabledSaveSampleDataToFlash; }
            set { enabledSaveSampleDataToFlash = value; }
        }

        private ushort saveSampleDataToFlashStatus;
        public ushort SaveSampleDataToFlashStatus
        {
            get { return saveSampleDataToFlashStatus; }
            set { saveSampleDataToFlashStatus = value; }
        }

        private ushort saveSampleDataToFlashIndex;
        public ushort SaveSampleDataToFlashIndex
        {
            get { return saveSampleDataToFlashIndex; }
            set { saveSampleDataToFlashIndex = value; }
        }

        public void Copy(DriveOscTrigerSetup src)
        {
            trigerType = src.trigerType;
            trigerChannelNo = src.trigerChannelNo;
            trigerCondition = src.trigerCondition;
            System.Array.Copy(src.trigerChValue, trigerChValue, 4);
            trigerChDataType = src.trigerChDataType;
            trigerBitValue = src.trigerBitValue;
            trigerDelay = src.trigerDelay;
            trigerPnAddr = src.trigerPnAddr;
            trigerPnDataType = src.trigerPnDataType;
            System.Array.Copy(src.trigerPnValue, trigerPnValue, 4);
            enabledSaveSampleDataToFlash = src.enabledSaveSampleDataToFlash;
            saveSampleDataToFlashStatus = src.saveSampleDataToFlashStatus;
            saveSampleDataToFlashIndex = src.saveSampleDataToFlashIndex;
        }
    }
}
