using PortComm.Port;

namespace CommProtocol
{
    /// <summary>
    /// Protocol types a comm setting may hold.
    /// </summary>
    public static class CommProtocolType
    {
        public static bool IsLegalType(uint protocolType)
        {
            return protocolType == CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT
                || protocolType == CommProtocolTypeInfo.PROTOCOLTYPE_MODBUSMASTER;
        }
    }
}
