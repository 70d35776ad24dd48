/*
 * Port parameters tagged with physical type WIFI by the constructor; no public settings are added.
 */
using PortComm.Port;
//
namespace PortComm.Wifi
{
    public class WifiPortParam : PortParam
    {
        public WifiPortParam() { 
            phyPortType = (uint)PortPhysicalType.WIFI;
        }
        //
        private NicPortInfo nicInfoObject = null;

    }
}
