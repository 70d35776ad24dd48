/*
 * Holds one device's communication choice: a physical port type, a protocol, a device number and a
 * settings object for each of four port kinds. DeviceSn is routed by the current port and
 * protocol. With port type 5 and protocol 10 it reads and writes slaveNumber; otherwise it uses
 * deviceSn. For that reason PhyPortType and ProtocolType must be set before DeviceSn. CopyFrom
 * copies every stored value into this instance's existing objects.
 */
using PortComm.Serial;
using PortComm.Ethernet;
using PortComm.Wifi;

namespace ServoLib.DataX
{
    public class CommSettings
    {
        /// <summary>
        /// The port types CommSettingFormX offers (PortComm's port type ids).
        /// </summary>
        public static class PhyPortTypeCode
        {
            public const uint SERIAL_PORT = PortComm.Port.PortType.SerialPort;
            public const uint ETHERNET_PORT = PortComm.Port.PortType.Ethernet;
            public const uint WIFI_PORT = PortComm.Port.PortType.Wifi;
            public const uint WIFI_TO_SERIAL_PORT = PortComm.Port.PortType.WifiToSerialPort;
        }

        /// <summary>
        /// The protocol CommSettingFormX sets with a port type: the programming port on the serial
        /// port, Modbus master (the slave-numbered link DeviceSn routes for port 5) on the Wi-Fi
        /// module.
        /// </summary>
        public static class ProtocolTypeCode
        {
            public const uint PPLC_SERIAL_PORT = PortComm.Port.CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT;
            public const uint UMCP_WIFI_MODULE = PortComm.Port.CommProtocolTypeInfo.PROTOCOLTYPE_MODBUSMASTER;
        }

        private uint deviceSn = 0;
        private uint phyPortType = 1;
        private uint protocolType = 1;

        /// <summary>
        /// The two numbers are kept apart, so changing the port type changes which one DeviceSn
        /// returns. After setting 7 on port type 5 with protocol 10, switching to port type 1
        /// returns deviceSn, which is still 0 by default.
        /// </summary>
        public uint DeviceSn
        {
            get
            {
                if (PhyPortType == 1)
                {
                    return deviceSn;
                }
                else if (PhyPortType == 5
                    && ProtocolType == 10)
                {
                    return slaveNumber;
                }
                return deviceSn;
            }
            set
            {
                // Port type 1 with protocol 1 and the final else both store into deviceSn. Only
                // port type 5 with protocol 10 stores elsewhere.
                if (PhyPortType == 1
                    && ProtocolType == 1)
                {
                    deviceSn = value;
                }
                else if (PhyPortType == 5
                    && ProtocolType == 10)
                {
                    SlaveNumber = value;
                }
                else
                {
                    deviceSn = value;
                }
            }
        }

        public uint PhyPortType { get { return phyPortType; } set { phyPortType = value; } }

        public uint ProtocolType { get { return protocolType; } set { protocolType = value; } }

        /// <summary>
        /// These objects are created once and never replaced. Objects returned by the Get methods
        /// therefore stay the live settings of this instance, and CopyFrom updates them in place.
        /// </summary>
        private SerialCommSettings serialSetting = new SerialCommSettings();
        private EthernetCommSettings ethernetSettings = new EthernetCommSettings();
        private WifiCommSettings wifiSettings = new WifiCommSettings();
        private WifiToSerialCommSettings wifiToSerialSettings = new WifiToSerialCommSettings();

        private uint slaveNumber = 1;
        private uint SlaveNumber { get => slaveNumber; set => slaveNumber = value; }

        /// <summary>
        /// Timeout is stored as text. Each of the four port kinds starts at "300".
        /// </summary>
        public CommSettings()
        {
            serialSetting.Timeout = "300";
            ethernetSettings.Timeout = "300";
            wifiSettings.Timeout = "300";
            wifiToSerialSettings.Timeout = "300";
        }

        public SerialCommSettings GetSerialCommSettings()
        {
            return serialSetting;
        }

        public EthernetCommSettings GetEthernetCommSettings()
        {
            return ethernetSettings;
        }

        public WifiCommSettings GetWifiCommSettings()
        {
            return wifiSettings;
        }

        public WifiToSerialCommSettings GetWifiToSerialCommSettings()
        {
            return wifiToSerialSettings;
        }

        public void CopyFrom(CommSettings settings)
        {
            // Device Port Setting
            deviceSn = settings.deviceSn;
            // Reads the fields directly, bypassing DeviceSn's routing, so both deviceSn and
            // slaveNumber carry over whatever the port type is. settings must not be null.
            SlaveNumber = settings.SlaveNumber;
            phyPortType = settings.phyPortType;
            protocolType = settings.protocolType;

            serialSetting.CopyFrom(settings.serialSetting);
            ethernetSettings.CopyFrom(settings.ethernetSettings);
            wifiSettings.CopyFrom(settings.wifiSettings);
            wifiToSerialSettings.CopyFrom(settings.wifiToSerialSettings);
        }
    }
}
