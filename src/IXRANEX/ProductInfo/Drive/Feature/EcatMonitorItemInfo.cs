namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// One EtherCAT monitor value: PnCount words from PnAddr, of type DataType (PnDataType),
    /// shown in ViewFormat.
    /// </summary>
    public class EcatMonitorItemInfo
    {
        public ushort PnAddr { get; set; }
        public int PnCount { get; set; }
        public uint DataType { get; set; }
        public uint ViewFormat { get; set; }
        public string Note { get; set; }
    }
}
