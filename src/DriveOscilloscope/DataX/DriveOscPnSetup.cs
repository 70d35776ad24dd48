namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// The scope block of the drive as written to (and read back from) Pn1400-1424.
    /// </summary>
    public class DriveOscPnSetup
    {
        // Pn1400-1401
        private byte[] trigerChValue = new byte[4];
        public byte[] TrigerChValue
        {
            get { return trigerChValue; }
        }

        // Pn1402: trigger channel number or trigger Pn address
        private ushort trigerNo;
        public ushort TrigerNo
        {
            get { return trigerNo; }
            set { trigerNo = value; }
        }

        // Pn1403
        private ushort trigerCondition;
        public ushort TrigerCondition
        {
            get { return trigerCondition; }
            set { trigerCondition = value; }
        }

        // Pn1404: percent of the record after the trigger point
        private ushort trigerDelay;
        public ushort TrigerDelay
        {
            get { return trigerDelay; }
            set { trigerDelay = value; }
        }

        // Pn1405: buffer slot just after the trigger point
        private ushort trigerIndex;
        public ushort TrigerIndex
        {
            get { return trigerIndex; }
            set { trigerIndex = value; }
        }

        // Pn1406
        private ushort trigerType;
        public ushort TrigerType
        {
            get { return trigerType; }
            set { trigerType = value; }
        }

        // Pn1407: control cycles per sample
        private ushort sampleCycle;
        public ushort SampleCycle
        {
            get { return sampleCycle; }
            set { sampleCycle = value; }
        }

        // Pn1408: channels interleaved in the buffer
        private ushort chCount;
        public ushort ChCount
        {
            get { return chCount; }
            set { chCount = value; }
        }

        // Pn1454: data type code of the trigger channel value
        private ushort trigerDataType;
        public ushort TrigerDataType
        {
            get { return trigerDataType; }
            set { trigerDataType = value; }
        }

        // Pn1409-1416: data source id of each channel slot
        private ushort[] sampleChDataSourceItems = new ushort[8];
        public ushort[] SampleChDataSourceItems
        {
            get { return sampleChDataSourceItems; }
        }

        // Pn1417: control word (1 start, 2 stop, 3 manual trigger)
        private ushort runCtrl;
        public ushort RunCtrl
        {
            get { return runCtrl; }
            set { runCtrl = value; }
        }

        // Pn1418: 1 while sampling
        private ushort runStatus;
        public ushort RunStatus
        {
            get { return runStatus; }
            set { runStatus = value; }
        }

        // Pn1419
        private ushort trigerPnDataType;
        public ushort TrigerPnDataType
        {
            get { return trigerPnDataType; }
            set { trigerPnDataType = value; }
        }

        // Pn1420-1421
        private byte[] trigerPnValue = new byte[4];
        public byte[] TrigerPnValue
        {
            get { return trigerPnValue; }
        }

        // Pn1422-1424
        private ushort saveSampleDataToFlashEnable;
        public ushort SaveSampleDataToFlashEnable
        {
            get { return saveSampleDataToFlashEnable; }
            set { saveSampleDataToFlashEnable = value; }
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
    }
}
