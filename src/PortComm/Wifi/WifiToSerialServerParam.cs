/*
 * Server parameters for WifiToSerialServer; its SetParam rejects an instance whose PortParam is
 * still null.
 */
using PortComm.Server;
//
namespace PortComm.Wifi
{
    public class WifiToSerialServerParam : CommServerParam
    {
        private WifiToSerialPortParam portParam = null;
        public WifiToSerialPortParam PortParam { get { return portParam; } set { portParam = value; } }
    }
}
