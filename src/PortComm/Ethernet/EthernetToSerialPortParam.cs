namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet-To-Serial portParam.
    /// </summary>
    public class EthernetToSerialPortParam : PortComm.Port.PortParam
    {
        /// <summary>
        /// Port parameter object.
        /// </summary>
        private PortComm.Port.NicPortInfo nicInfoObject;

        /// <summary>
        /// Constructor.
        /// </summary>
        public EthernetToSerialPortParam()
        {
            // The base type field is set here so the parameter object reports the
            // ethernet-to-serial port type.
            phyPortType = PortComm.Port.PortType.EthernetToSerialPort;
        }
    }
}
