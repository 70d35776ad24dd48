using System;
using PortComm.Port;

namespace VM.CommParamDefs
{
    /// <summary>
    /// Port types of the comm settings; the values are those of PortType.
    /// </summary>
    public static class CommPortType
    {
        public const UInt32 Serial = PortType.SerialPort;
        public const UInt32 Ethernet = PortType.Ethernet;
        public const UInt32 Wifi = PortType.Wifi;
        public const UInt32 WifiToSerialPort = PortType.WifiToSerialPort;
    }
}
