namespace PortComm.Port
{
    /// <summary>
    /// Protocol type information class: the protocol type ids a comm server is picked by.
    /// </summary>
    public class CommProtocolTypeInfo
    {
        /// <summary>
        /// Drive programming-port protocol (the default protocol type 1).
        /// </summary>
        public const uint PROTOCOLTYPE_PROGPORT = 1;
        /// <summary>
        /// Modbus RTU master (protocol type 10 in CommSettings).
        /// </summary>
        public const uint PROTOCOLTYPE_MODBUSMASTER = 10;
    }
}
