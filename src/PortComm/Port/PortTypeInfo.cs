/*
 * Re-exposes four of the PortType ids as uint constants with PORTTYPE_ names.
 */
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace PortComm.Port
{
    /// <summary>
    /// Port type information class.
    /// </summary>
    public class PortTypeInfo
    {
        /// <summary>
        /// Values come from PortType, so these ids are set in one place only.
        /// </summary>
        public const uint PORTTYPE_SERIAL = PortType.SerialPort;
        public const uint PORTTYPE_ETHERNET = PortType.Ethernet;
        public const uint PORTTYPE_WIFI = PortType.Wifi;
        public const uint PORTTYPE_WIFI_TO_SERIAL = PortType.WifiToSerialPort;
    }
}
