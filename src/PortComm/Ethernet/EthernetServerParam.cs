namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet server parameter.
    /// </summary>
    public class EthernetServerParam : PortComm.Server.CommServerParam
    {
        /// <summary>
        /// Port parameter.
        /// </summary>
        private EthernetPortParam portParam;
        /// <summary>
        /// Port parameter.
        /// </summary>
        public EthernetPortParam PortParam { get { return portParam; } set { portParam = value; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public EthernetServerParam()
        {

        }
    }
}
