/*
 * Server parameters carrying a WifiPortParam, which stays null until PortParam is set.
 */
using PortComm.Server;
//
namespace PortComm.Wifi
{
    public class WifiServerParam : CommServerParam
    {
        private WifiPortParam portParam = null;
        public WifiPortParam PortParam { get { return portParam; } set { portParam = value; } }
    }
}
