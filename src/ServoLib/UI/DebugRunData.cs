namespace ServoLib.UI
{
    /// <summary>
    /// What DebugRunMonitorWorker polls for DebugRunForm: the addresses come from DebugParamsObject,
    /// the values read land in Pn1500 (debug mode), Pn1200 (alarm code) and Pn726 (DO state).
    /// </summary>
    public class DebugRunData
    {
        public DebugParams DebugParamsObject
        {
            get { return debugParams; }
            set { debugParams = value; }
        }

        public ServoLib.Data.DebugData DebugDataObject
        {
            get { return debugData; }
            set { debugData = value; }
        }

        public ushort Pn1500
        {
            get { return pn1500; }
            set { pn1500 = value; }
        }

        public ushort Pn1200
        {
            get { return pn1200; }
            set { pn1200 = value; }
        }

        public ushort Pn726
        {
            get { return pn726; }
            set { pn726 = value; }
        }

        private DebugParams debugParams = null;
        private ServoLib.Data.DebugData debugData = null;
        private ushort pn1500 = 0;
        private ushort pn1200 = 0;
        private ushort pn726 = 0;
    }
}
