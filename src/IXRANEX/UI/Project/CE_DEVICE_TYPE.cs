namespace IXRANEX.UI.Project
{
    /// <summary>
    /// Port types as SelectOnlineDeviceForm_N names them; the values are PortComm.Port.PortType's.
    /// </summary>
    public enum CE_DEVICE_TYPE : uint
    {
        CE_SERIAL_PORT_TYPE = PortComm.Port.PortType.SerialPort,
        CE_ETHERNET_HOST_TYPE = PortComm.Port.PortType.Ethernet,
        CE_WIFI_TYPE = PortComm.Port.PortType.Wifi,
        CE_WIFI_TO_SERIAL_PORT_TYPE = PortComm.Port.PortType.WifiToSerialPort,
    }
}
