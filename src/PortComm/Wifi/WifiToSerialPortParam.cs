/*
 * Port parameters for WifiToSerialServer, tagged WIFI2SERIAL, adding the local interface record, a
 * remote IP address as text and a remote port number.
 */
using PortComm.Port;
//
namespace PortComm.Wifi
{
    public class WifiToSerialPortParam : PortParam
    {
        public WifiToSerialPortParam() { 
            phyPortType = (uint)PortPhysicalType.WIFI2SERIAL;
        }
        //
        private NicPortInfo nicPortInfoObject = null;
        public NicPortInfo NicPortInfoObject { get { return nicPortInfoObject; } set { nicPortInfoObject = value; } }
        //
        private string remoteIpAddress = "";
        public string RemoteIpAddress { get { return remoteIpAddress; } set { remoteIpAddress = value; } }
        //
        private int remotePortNo = 0;
        /// <summary>
        /// Defaults to 0, and the remote address defaults to empty.
        /// </summary>
        public int RemotePortNo { get { return remotePortNo; } set { remotePortNo = value; } }
                
    }
}
