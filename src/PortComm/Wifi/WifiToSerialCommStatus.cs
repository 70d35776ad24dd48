/*
 * Status codes for the wifi-to-serial port: zero means no error, other values name a failure.
 */
using System;

namespace PortComm.Wifi
{
    /// <summary>
    /// Wifi-To-Serial port communication status.
    /// </summary>
    public static class WifiToSerialCommStatus
    {
        public const UInt32 WIFI_TO_SERIAL_PORT_NO_ERROR = 0;
        public const UInt32 WIFI_TO_SERIAL_PORT_TX_ERROR = 10;
        public const UInt32 WIFI_TO_SERIAL_PORT_RX_ERROR = 11;
        /// <summary>
        /// Shares the value 12 with SerialCommStatus.SERIAL_PORT_INVALID_PARAM.
        /// </summary>
        public const UInt32 WIFI_TO_SERIAL_PORT_INVALID_PARAM = 12;
    }
}
