namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet-To-Serial server parameter.
    /// </summary>
    public class EthernetToSerialServerParam : PortComm.Server.CommServerParam
    {
        /// <summary>
        /// Port parameter.
        /// </summary>
        private EthernetPortParam portParam;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EthernetToSerialServerParam()
        {

        }
    }
}
