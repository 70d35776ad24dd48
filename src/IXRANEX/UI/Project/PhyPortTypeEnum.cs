namespace IXRANEX.UI.Project
{
    /// <summary>
    /// Physical port types of a drive found online; the values are PortComm.Port.PortType's.
    /// </summary>
    public enum PhyPortTypeEnum : uint
    {
        PPT_Serial = PortComm.Port.PortType.SerialPort,
        PPT_Ethernet = PortComm.Port.PortType.Ethernet,
        PPT_Wifi = PortComm.Port.PortType.Wifi,
        PPT_WifiToSerial = PortComm.Port.PortType.WifiToSerialPort,
    }
}
