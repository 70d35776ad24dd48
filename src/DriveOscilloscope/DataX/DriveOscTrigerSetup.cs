namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// The trigger as the user sets it up; the run worker turns it into DriveOscPnSetup values.
    /// </summary>
    public class DriveOscTrigerSetup
    {
        // TrigerType values the setup panel tells apart (DriveOscTrigerType).
        public const int TrigerType_Channel = DriveOscTrigerType.Channel_ValueTriger;
        public const int TrigerType_Pn = DriveOscTrigerType.Pn_ValueTriger;
        public const int TrigerType_Di_Do = DriveOscTrigerType.Bit_ValueTriger;

        // TrigerChDataType values (DriveOscChDataType); pulse and square are the DI/DO word and bit.
        public const int TrigerDataType_Float = (int)DriveOscChDataType.Float32;
        public const int TrigerDataType_I32 = (int)DriveOscChDataType.Int32;
        public const int TrigerDataType_U32 = (int)DriveOscChDataType.UInt32;
        public const int TrigerDataType_I16 = (int)DriveOscChDataType.Int16;
        public const int TrigerDataType_U16 = (int)DriveOscChDataType.UInt16;
        public const int TrigerDataType_I8 = (int)DriveOscChDataType.Int8;
        public const int TrigerDataType_U8 = (int)DriveOscChDataType.UInt8;
        public const int TrigerDataType_Pulse = (int)DriveOscChDataType.OctetArray16;
        public const int TrigerDataType_Square = (int)DriveOscChDataType.OctetArray8;

        // TrigerPnDataType values: a 16-bit Pn or a signed 32-bit Pn pair.
        public const ushort TrigerPnDataType_Hex = 0;
        public const ushort TrigerPnDataType_I32 = 1;

        /// <summary>
        /// A DriveOscTrigerType value.
        /// </summary>
        private int trigerType = DriveOscTrigerType.Any_ValueTriger;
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
        private int trigerCondition = DriveOscTrigerCondition.Bigger;
        public int TrigerCondition
        {
            get { return trigerCondition; }
            set { trigerCondition = value; }
        }

        /// <summary>
        /// Trigger channel value as the 4 bytes the drive compares, coded by TrigerChDataType.
        /// </summary>
        private byte[] trigerChValue = new byte[4];
        public byte[] TrigerChValue
        {
            get { return trigerChValue; }
        }

        /// <summary>
        /// Data type of the trigger channel (DriveOscChDataType).
        /// </summary>
        private int trigerChDataType = TrigerDataType_I32;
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
        /// TrigerPnDataType_Hex or TrigerPnDataType_I32.
        /// </summary>
        private ushort trigerPnDataType = TrigerPnDataType_Hex;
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
