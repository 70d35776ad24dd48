/*
 * Holds one device's communication setup: the physical port type, the protocol type, a
 * slave-number range, and one settings object per port kind. SlaveNumber stores its value in one
 * of two fields, chosen by the current port and protocol pair, so the order of writes matters.
 */
namespace IXRANEX.UI.Project
{
    public class CommSettingData
    {
        /// <summary>
        /// Backs SlaveNumber for every port/protocol pair except 5/10; defaults to 0.
        /// </summary>
        private uint deviceSn;
        private uint slaveNumberStart = 1;  // 从站号开始
        private uint slaveNumberEnd = 1;    // 从站号结束
        /// <summary>
        /// Both type fields start at 1, so on a fresh instance SlaveNumber reads and writes
        /// deviceSn.
        /// </summary>
        private uint phyPortType = 1;
        private uint protocolType = 1;
        
        // 不同类型的通讯口的通讯参数信息
        private PortComm.Serial.SerialCommSettings serialSettings = new PortComm.Serial.SerialCommSettings();
        private PortComm.Ethernet.EthernetCommSettings ethernetSettings = new PortComm.Ethernet.EthernetCommSettings();
        private PortComm.Wifi.WifiCommSettings wifiSettings = new PortComm.Wifi.WifiCommSettings();
        private PortComm.Wifi.WifiToSerialCommSettings wifiToSerialSettings = new PortComm.Wifi.WifiToSerialCommSettings();

        // 从站号开始，兼容多串口RTU总线
        public uint SlaveNumber
        {
            get
            {
            	// Example: phyPortType 5 with protocolType 10 returns slaveNumberStart;
            	// phyPortType 5 with protocolType 1 returns deviceSn.
            	if(phyPortType == 5u
                   && protocolType == 10u)
                    return slaveNumberStart;
                else
                    return deviceSn;
            }
            set
            {
            	// Set PhyPortType and ProtocolType before SlaveNumber, or the value lands in the
            	// other field; changing the types later switches the field SlaveNumber reads
            	// without copying anything.
            	if(phyPortType == 5u
                   && protocolType == 10u)
                    slaveNumberStart = value;
            	else
                    deviceSn = value;
            }
        }
        // 从站号结束
        public uint SlaveNumberEnd
        {
            get
            {
                return slaveNumberEnd;
            }
            set
            {
                // Not checked against SlaveNumber, so the end may be below the start.
                slaveNumberEnd = value;
            }
        }
        public uint PhyPortType
        {
        	get
        	{
        		return phyPortType;
        	}
        	set
        	{
                phyPortType = value;
            }
        }
        public uint ProtocolType
        {
        	get
        	{
        		return protocolType;
        	}
        	set
        	{
                protocolType = value;
            }
        }

        /// <summary>
        /// All four settings objects are created up front and never reassigned, so each getter
        /// returns the same non-null instance whatever phyPortType is.
        /// </summary>
        public PortComm.Serial.SerialCommSettings GetSerialCommSettings()
        {
        	return serialSettings;
        }
        
        public PortComm.Ethernet.EthernetCommSettings GetEthernetCommSettings()
        {
        	return ethernetSettings;
        }
        
        public PortComm.Wifi.WifiCommSettings GetWifiCommSettings()
        {
        	return wifiSettings;
        }
        
        public PortComm.Wifi.WifiToSerialCommSettings GetWifiToSerialCommSettings()
        {
        	return wifiToSerialSettings;
        }
    }
}
