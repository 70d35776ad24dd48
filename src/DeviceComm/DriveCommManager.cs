/*
 * Maps a pair of numeric codes, a physical port type and a protocol type, to one of several
 * CommServer instances and remembers one of them as the active server. All server objects are
 * created along with the manager, and the constructor registers them into one dictionary per
 * protocol, keyed by port type. GetCommServer picks the dictionary by protocol and then looks up
 * the port type, yielding null when either code is unknown. SetActiveCommServer goes through that
 * lookup, and StopAllCommServer walks both dictionaries.
 */
using CommProtocol;
using CommProtocol.Modbus;
using PortComm.Port;
using PortComm.Server;
using System.Collections.Generic;
using System.Linq;
using DeviceComm.Server;

namespace DeviceComm
{
    public class DriveCommManager
    {
        public CommServer GetActiveCommServer()
        {
            return theActiveCommServer;
        }

        /// <summary>
        /// Stores the lookup result even when it is null, so an unknown pair clears any previously
        /// active server; both branches return the stored field.
        /// </summary>
        public CommServer SetActiveCommServer(uint portType, uint protocolType)
        {
            theActiveCommServer = GetCommServer(portType, protocolType);
            if (theActiveCommServer != null)
            {
                return theActiveCommServer;
            }
            else
            {
                return null;
            }
        }

        public PortTypeInfo[] GetPortTypeInfoItems()
        {
            var arrayItems = thePortTypeInfoDict.Values.ToArray<PortTypeInfo>();
            return arrayItems;
        }

        public CommProtocolTypeInfo[] GetCommProtocolTypeInfoItems()
        {
            var arrayItems = theProtocolTypeInfoDict.Values.ToArray<CommProtocolTypeInfo>();
            return arrayItems;
        }

        /// <summary>
        /// Protocol is checked first; for Modbus master, any port type other than the
        /// WiFi-to-serial one yields null because only that key is registered for it.
        /// </summary>
        public CommServer GetCommServer(uint portType, uint protocolType)
        {
            if (protocolType == CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT)
            {
                return GetCommServer_ProgPort(portType);
            }
            else if (protocolType == CommProtocolTypeInfo.PROTOCOLTYPE_MODBUSMASTER)
            {
                return GetCommServer_ModbusMaster(portType);
            }
            return null;
        }

        /// <summary>
        /// Stops every server in either dictionary, including ones never made active, and leaves
        /// the active server reference in place.
        /// </summary>
        public void StopAllCommServer()
        {
            foreach (var item in theProgPortServer.Values)
            {
                item.Stop();
            }
            foreach (var item in theModbusMasterPortServer.Values)
            {
                item.Stop();
            }
        }

        private Dictionary<uint, PortTypeInfo> thePortTypeInfoDict = new Dictionary<uint, PortTypeInfo>();
        private Dictionary<uint, CommProtocolTypeInfo> theProtocolTypeInfoDict = new Dictionary<uint, CommProtocolTypeInfo>();

        /// <summary>
        /// Null until SetActiveCommServer runs; only that method assigns it.
        /// </summary>
        private CommServer theActiveCommServer;

        // >>>>>> for Prog Port
        private Dictionary<uint, CommServer> theProgPortServer = new Dictionary<uint, CommServer>();
        /// <summary>
        /// Field initializers run before the constructor body, so these instances exist by the time
        /// the load methods add them.
        /// </summary>
        private DrvProgSerialServer theDrvProgSerialPortServer = new DrvProgSerialServer();
        private DrvProgEthernetServer theDrvProgEthernetServer = new DrvProgEthernetServer();
        private DrvProgWifiServer theDrvProgWifiServer = new DrvProgWifiServer();
        private DrvProgWifiToSerialServer theDrvProgWifiToSerialPortServer = new DrvProgWifiToSerialServer();

        // >>>>>> for modbus Master
        private Dictionary<uint, CommServer> theModbusMasterPortServer = new Dictionary<uint, CommServer>();
        private DrvModbusWifiToSerialServer theDrvModbusWifiToSerialServer = new DrvModbusWifiToSerialServer();

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so a port type constant used twice within one
        /// load method would make construction fail.
        /// </summary>
        public DriveCommManager()
        {
            LoadPortTypeInfo();
            LoadProtocolTypeInfo();

            LoadCommServer_ProgPort();
            LoadCommServer_ModbusMaster();
        }

        private void LoadPortTypeInfo()
        {
        }

        private void LoadProtocolTypeInfo()
        {
        }

        private void LoadCommServer_ProgPort()
        {
            theProgPortServer.Add(PortTypeInfo.PORTTYPE_SERIAL, theDrvProgSerialPortServer);
            theProgPortServer.Add(PortTypeInfo.PORTTYPE_ETHERNET, theDrvProgEthernetServer);
            theProgPortServer.Add(PortTypeInfo.PORTTYPE_WIFI, theDrvProgWifiServer);
            theProgPortServer.Add(PortTypeInfo.PORTTYPE_WIFI_TO_SERIAL, theDrvProgWifiToSerialPortServer);
        }

        /// <summary>
        /// ContainsKey guards the indexer, which would otherwise throw KeyNotFoundException for an
        /// unregistered port type.
        /// </summary>
        private CommServer GetCommServer_ProgPort(uint portType)
        {
            if (theProgPortServer.ContainsKey(portType))
            {
                return theProgPortServer[portType];
            }
            return null;
        }

        private void LoadCommServer_ModbusMaster()
        {
            theModbusMasterPortServer.Add(PortTypeInfo.PORTTYPE_WIFI_TO_SERIAL, theDrvModbusWifiToSerialServer);
        }

        private CommServer GetCommServer_ModbusMaster(uint portType)
        {
            if (theModbusMasterPortServer.ContainsKey(portType))
            {
                return theModbusMasterPortServer[portType];
            }
            return null;
        }
    }
}
