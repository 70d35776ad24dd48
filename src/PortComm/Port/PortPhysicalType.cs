namespace PortComm.Port
{
    /// <summary>
    /// Physical port type of a port parameter; the values are those of PortType.
    /// </summary>
    public enum PortPhysicalType : uint
    {
        SERIAL = PortType.SerialPort,
        WIFI = PortType.Wifi,
        WIFI2SERIAL = PortType.WifiToSerialPort,
    }
}
