/*
 * Lists the machine's network interfaces as NicPortInfo records, finds one by name, or reads an
 * interface's IPv4 address. GetAllInterfaceList copies every interface. The Ethernet and Wi-Fi
 * lists copy only interfaces whose type equals Ethernet or Wireless80211 exactly. Each ByName
 * lookup rebuilds its list from a fresh GetAllNetworkInterfaces call, so results follow adapter
 * changes but cost a full enumeration per call. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using CommException;
//
namespace PortComm.Port
{
//
    public static class NicPortHelper
    {
        #region (1) 전체 인터페이스 리스트 검색 기능
        //
        public static List<NicPortInfo> GetAllInterfaceList() {
            // The variable is reused, but a new NicPortInfo is created on each pass, so list
            // entries never share an object.
            NicPortInfo info = null;
            List<NicPortInfo> interfaceList = new List<NicPortInfo>();
            //
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            // With a null array or no interfaces, the result is an empty list rather than null.
            if (interfaces != null) {
                foreach (NetworkInterface ni in interfaces) {
                    info = new NicPortInfo();
                    info.NetworkInterfaceObject = ni;
                    info.NicName = ni.Name;
                    info.NicId = ni.Id;
                    // PhysicalAddress.ToString gives the bytes as hex digits with no separators,
                    // e.g. 12 characters for a six-byte address, and an empty string for an
                    // address with no bytes.
                    info.NicMac = ni.GetPhysicalAddress().ToString();
                    // Stores the enum member name, such as Ethernet or Wireless80211, as text.
                    info.NicInterfaceType = ni.NetworkInterfaceType.ToString();
                    info.NicDescription = ni.Description;
                    interfaceList.Add(info);
                }
            }
            //
            return interfaceList;
            //
        }
        //
        public static NicPortInfo GetNetworkInterfaceByName(string nicName) {
            List<NicPortInfo> interfaceList = GetAllInterfaceList();
            NicPortInfo info = null;
            // Compares with ==, so matching is exact and case-sensitive; the first match wins, and
            // null means no interface has that name.
            foreach (NicPortInfo ni in interfaceList) { if (ni.NicName == nicName) { info = ni; break; } }
            return info;
        }
        #endregion

        #region (2) INTERFACE CATEGORIES
        //
        public static List<NicPortInfo> GetEthernetInterfaceList() {
            NicPortInfo info = null;
            List<NicPortInfo> interfaceList = new List<NicPortInfo>();
            //
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            if (interfaces != null) {
                foreach (NetworkInterface ni in interfaces) {
                    // This is an equality test, so related types such as GigabitEthernet or
                    // Ethernet3Megabit are left out.
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet) {
                        info = new NicPortInfo();
                        info.NetworkInterfaceObject = ni;
                        info.NicName = ni.Name;
                        info.NicId = ni.Id;
                        info.NicMac = ni.GetPhysicalAddress().ToString();
                        info.NicInterfaceType = ni.NetworkInterfaceType.ToString();
                        info.NicDescription = ni.Description;
                        interfaceList.Add(info);
                    }
                }
            }
            //
            return interfaceList;
            //
        }
        //
        public static NicPortInfo GetEthernetInterfaceByName(string nicName) {
            // An interface that exists under a non-Ethernet type returns null here.
            List<NicPortInfo> interfaceList = GetEthernetInterfaceList();
            NicPortInfo info = null;
            foreach (NicPortInfo ni in interfaceList) { if (ni.NicName == nicName) { info = ni; break; } }
            return info;
        }
        #endregion

        #region (3) WIFI CATEGORIES
        //
        public static List<NicPortInfo> GetWifiInterfaceList() {
            NicPortInfo info = null;
            List<NicPortInfo> interfaceList = new List<NicPortInfo>();
            //
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            if (interfaces != null) {
                foreach (NetworkInterface ni in interfaces) {
                    if (ni.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) {
                        info = new NicPortInfo();
                        info.NetworkInterfaceObject = ni;
                        info.NicName = ni.Name;
                        info.NicId = ni.Id;
                        info.NicMac = ni.GetPhysicalAddress().ToString();
                        info.NicInterfaceType = ni.NetworkInterfaceType.ToString();
                        info.NicDescription = ni.Description;
                        interfaceList.Add(info);
                    }
                }
            }
            //
            return interfaceList;
            //
        }
        //
        public static NicPortInfo GetWifiInterfaceByName(string nicName) {
            // Returns null when the named interface exists but is not of type Wireless80211.
            List<NicPortInfo> interfaceList = GetWifiInterfaceList();
            NicPortInfo info = null;
            foreach (NicPortInfo ni in interfaceList) { if (ni.NicName == nicName) { info = ni; break; } }
            return info;
        }
        #endregion

        #region (4) IP USING UNICAST
        //
        public static string GetIntefaceIpAddress(NetworkInterface ni) {
            // A null interface or null properties yields an empty string, the same result as an
            // interface with no IPv4 address.
            if (ni == null) { return ""; }
            IPInterfaceProperties properties = ni.GetIPProperties();
            if (properties == null) { return ""; }
            //
            string ipAddress = "";
            foreach (UnicastIPAddressInformation addr in properties.UnicastAddresses) {
                if (addr.Address.AddressFamily == AddressFamily.InterNetwork){
                    ipAddress = addr.Address.ToString();
                    break;
                }
            }
            return ipAddress;
        }
        //
        #endregion
    }
}
