namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// One status monitor value: PnCount words from PnAddr of type DataType (PnDataType), shown
    /// times Scale in Format with Unit.
    /// </summary>
    public class ParamMonitorItemInfo
    {
        public ushort PnAddr { get; set; }
        public int PnCount { get; set; }
        public uint DataType { get; set; }
        public float Scale { get; set; }
        public string Format { get; set; }
        public string Unit { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
    }
}
