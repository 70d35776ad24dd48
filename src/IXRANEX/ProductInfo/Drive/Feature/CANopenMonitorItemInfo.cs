namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// One CANopen monitor value: PnCount words from PnAddr, of type DataType (PnDataType), shown
    /// in ViewFormat (10 decimal, 20/21 hex, 30/31 binary: CANopenMonitorForm).
    /// </summary>
    public class CANopenMonitorItemInfo
    {
        public ushort PnAddr { get; set; }
        public int PnCount { get; set; }
        public uint DataType { get; set; }
        public uint ViewFormat { get; set; }
        public string Note { get; set; }
    }
}
