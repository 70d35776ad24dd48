namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet portParam.
    /// </summary>
    public class EthernetPortParam : PortComm.Port.PortParam
    {
        /// <summary>
        /// Port parameter object.
        /// </summary>
        private PortComm.Port.NicPortInfo nicPortInfoObject;
        /// <summary>
        /// Remote IP address.
        /// </summary>
        private string remoteIpAddress = "";
        /// <summary>
        /// Remote port No.
        /// </summary>
        private int remotePortNo;

        /// <summary>
        /// Port parameter object.
        /// </summary>
        public PortComm.Port.NicPortInfo NicPortInfoObject { get { return nicPortInfoObject; } set { nicPortInfoObject = value; } }
        /// <summary>
        /// Remote IP address.
        /// </summary>
        public string RemoteIpAddress { get { return remoteIpAddress; } set { remoteIpAddress = value; } }
        /// <summary>
        /// Remote port No.
        /// </summary>
        public int RemotePortNo { get { return remotePortNo; } set { remotePortNo = value; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        public EthernetPortParam()
        {
            // The base type field is set here so the parameter object reports the wired ethernet
            // port type; NicPortInfoObject stays null until assigned.
            phyPortType = PortComm.Port.PortType.Ethernet;
        }
    }
}
