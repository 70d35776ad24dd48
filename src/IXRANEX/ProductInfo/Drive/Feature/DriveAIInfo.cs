/*
 * Holds one analog channel's parameter addresses, each 0 until set; DriveAIConfig's Get*PnItems
 * methods copy seven of them, channel by channel, into caller-supplied uint arrays.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The parameters of one analog input channel.
    /// </summary>
    public class DriveAIInfo
    {
        public ushort AiFuncPnAddr { get; set; }
        public ushort PFuncPnAddr { get; set; }
        public ushort SFuncPnAddr { get; set; }
        public ushort TFuncPnAddr { get; set; }
        public ushort AiFilterPnAddr { get; set; }
        public ushort AiBiasPnAddr { get; set; }
        public ushort AiDeadZonePnAddr { get; set; }
        public ushort AiVoltagePnAddr { get; set; }
    }
}
