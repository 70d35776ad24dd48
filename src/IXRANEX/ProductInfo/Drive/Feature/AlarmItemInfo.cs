namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// One alarm slot: the parameter that holds its alarm code.
    /// </summary>
    public class AlarmItemInfo
    {
        public ushort AlarmCodePnAddr { get; set; }
    }
}
