using PortComm.Port;

namespace PortComm.CommProtocol
{
    /// <summary>
    /// Protocol of the comm settings; the values are those of CommProtocolTypeInfo.
    /// </summary>
    public enum CommProtocolEnum : uint
    {
        PROG_PORT = CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT,
        MODBUS = CommProtocolTypeInfo.PROTOCOLTYPE_MODBUSMASTER,
    }
}
