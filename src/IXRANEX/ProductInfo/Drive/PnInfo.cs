namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// One parameter of a drive as the .vmsi file describes it. Values are little-endian in 8-byte
    /// arrays, of the width DataType (Feature.PnDataType) gives; EffectiveTime is a
    /// Feature.PnEffectTiming code; P, S and T say in which control modes it applies.
    /// </summary>
    public class PnInfo
    {
        private byte[] defaultValue = new byte[8];
        private byte[] minValue = new byte[8];
        private byte[] maxValue = new byte[8];

        /// <summary>
        /// Editor group code: 10 system, 20 gain/filter, 30 control mode, 40 port, 50 PLC and
        /// EtherCAT, 70 robot (ParamEditorData).
        /// </summary>
        public uint Group { get; set; }
        public bool Enable { get; set; }
        public bool EnableBatchDownload { get; set; }
        public ushort Address { get; set; }
        public uint Name { get; set; }
        public uint Note { get; set; }
        public uint DataType { get; set; }
        public byte[] DefaultValue { get { return defaultValue; } }
        public byte[] MinValue { get { return minValue; } }
        public byte[] MaxValue { get { return maxValue; } }
        public uint EffectiveTime { get; set; }
        public bool P { get; set; }
        public bool S { get; set; }
        public bool T { get; set; }
    }
}
