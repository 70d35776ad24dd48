namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The drive's built-in PLC: whether its X inputs and Y outputs are mapped to the ports.
    /// </summary>
    public class PLCConfig
    {
        public bool XIsEnabled { get; set; }
        public bool YIsEnabled { get; set; }
    }
}
