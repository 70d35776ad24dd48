/*
 * A plain record for one network interface, filled by NicPortHelper: name, ID, MAC text, type
 * name, description, and the live NetworkInterface it was read from.
 */
using System.Net.Sockets;
//
namespace PortComm.Port
{
//
    public class NicPortInfo
    {
        private string nicName = "";
        public string NicName { get { return nicName; } set { nicName = value; } }
        //
        private string nicMac = "";
        public string NicMac { get { return nicMac; } set { nicMac = value; } }
        //
        private string nicId = "";
        public string NicId { get { return nicId; } set { nicId = value; } }
        //
        private string nicDescription = "";
        public string NicDescription { get { return nicDescription; } set { nicDescription = value; } }
        //
        private string nicInterfaceType = "";
        public string NicInterfaceType { get { return nicInterfaceType; } set { nicInterfaceType = value; } }
        //
        private System.Net.NetworkInformation.NetworkInterface networkInterfaceObject = null;
        /// <summary>
        /// Keeps the live interface so that later queries such as GetIntefaceIpAddress read its
        /// current state, not the strings copied here.
        /// </summary>
        public System.Net.NetworkInformation.NetworkInterface NetworkInterfaceObject { get { return networkInterfaceObject; } set { networkInterfaceObject = value; } }
    }
}
