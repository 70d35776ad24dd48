using PortComm.Port;

namespace PortComm.CommMedia
{
    /// <summary>
    /// Communication media of the comm settings; the values are those of PortType.
    /// </summary>
    public enum CommMediaEnum : uint
    {
        SERIALPORT = PortType.SerialPort,
        ETHERNETPORT = PortType.Ethernet,
        WIFIPORT = PortType.Wifi,
        WIFITOSERIALPORT = PortType.WifiToSerialPort,
    }
}
