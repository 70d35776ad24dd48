/*
 * Keeps the user's remembered choices as plain strings in memory: file version, working path, a
 * most-recent-first file list of up to six names, device series and model, and connection
 * settings. The settings fall into two groups. One is the last-used serial, Wi-Fi-to-serial and
 * Ethernet connection values. The other is a separate _CreatePrj group that
 * UserPreferenceCreateProject reads and writes when the communication settings pane loads or
 * changes. Every field starts as an empty string and no setter validates or parses its value, so
 * callers must handle empty or malformed text. The constructor creates a UserPreferenceFile and
 * attaches this instance to it.
 */
using System;
using System.Collections.Generic;
using ServoLib.File;

namespace ServoLib.Project
{
    public class UserPreference : UserPreferenceBase
    {
        /// <summary>
        /// Created and attached once in the constructor and exposed through FileHelper; this class
        /// never reassigns it.
        /// </summary>
        private UserPreferenceFile fileHelper = null;
        /// <summary>
        /// Fixed name with no setter, exposed read-only through FileName.
        /// </summary>
        private string fileName = "srvuser.xml";

        private string fileversion = "";
        private string workpath = "";
        /// <summary>
        /// Ordered newest first; UpdateRecentFileList caps it at six entries and keeps each name
        /// once.
        /// </summary>
        private List<string> fileList = new List<string>();
        private string devSeries = "";
        private string devModel = "";
        private string portType = "";
        private string protocolType = "";
        private string serialCommPort = "";
        private string serialCommBaudrate = "";
        private string serialCommTimeout = "";
        private string nicName_WifiToSerial = "";
        private string remoteIpAddress_WifiToSerial = "";
        private string remotePortNo_WifiToSerial = "";
        private string timeout_WifiToSerial = "";
        private string nicName_Ethernet = "";
        private string remoteIpAddress_Ethernet = "";
        private string remotePortNo_Ethernet = "";
        private string timeout_Ethernet = "";

        /// <summary>
        /// The _CreatePrj fields are independent of the same-named fields above; setting one group
        /// leaves the other unchanged. Slave numbers, port type and protocol type are held as text
        /// and parsed by the reader.
        /// </summary>
        private string portType_CreatePrj = "";
        private string protocolType_CreatePrj = "";
        private string slaveNumberStart_CreatePrj = "";
        private string slaveNumberEnd_CreatePrj = "";
        private string serialCommPort_CreatePrj = "";
        private string serialCommBaudrate_CreatePrj = "";
        private string serialCommTimeout_CreatePrj = "";
        private string wifiToSerialNicName_CreatePrj = "";
        private string wifiToSerialRemoteIpAddress_CreatePrj = "";
        private string wifiToSerialRemotePortNo_CreatePrj = "";
        private string wifiToSerialTimeout_CreatePrj = "";

        public UserPreference()
        {
            this.fileHelper = new UserPreferenceFile();
            this.fileHelper.Attach(this);
        }

        public string FileName
        {
            get { return fileName; }
        }

        public UserPreferenceFile FileHelper
        {
            get { return fileHelper; }
        }

        public override void SetVersion(string version)
        {
            this.fileversion = version;
        }

        public override string GetVersion()
        {
            return this.fileversion;
        }

        public override void SetRecentPath(string path)
        {
            this.workpath = path;
        }

        public override string GetRecentPath()
        {
            return this.workpath;
        }

        /// <summary>
        /// Moves or adds newFileName to the front. Example: list [a, b, c] and newFileName b gives
        /// [b, a, c]; with six entries [a..f] and new name g the list briefly holds seven, then
        /// RemoveRange(6, 1) drops f, the oldest.
        /// </summary>
        public override void UpdateRecentFileList(string newFileName)
        {
            // Contains and Remove use default string equality, so names differing only in case or
            // path form are kept as separate entries.
            if (fileList.Contains(newFileName))
            {
                fileList.Remove(newFileName);
            }
            fileList.Insert(0, newFileName);

            // Six is the only limit on the list; it is not configurable from outside.
            int nMaxCount = 6;
            if (fileList.Count > nMaxCount)
            {
                fileList.RemoveRange(nMaxCount, fileList.Count - nMaxCount);
            }
        }

        public override string[] GetRecentFileList()
        {
            // ToArray returns a new array, so callers cannot change the stored list through it.
            return this.fileList.ToArray();
        }

        /// <summary>
        /// Does nothing when the name is absent; the other entries keep their order.
        /// </summary>
        public override void RemoveRecentFile(string fileName)
        {
            if (fileList.Contains(fileName))
            {
                fileList.Remove(fileName);
            }
        }

        public override void SetRecentDeviceSeries(string deviceSeries)
        {
            this.devSeries = deviceSeries;
        }

        public override string GetRecentDeviceSeries()
        {
            return this.devSeries;
        }

        public override void SetRecentDeviceModel(string deviceModel)
        {
            this.devModel = deviceModel;
        }

        /// <summary>
        /// Returns the value stored by SetRecentDeviceModel; the two methods share the devModel
        /// field.
        /// </summary>
        public override string GetRecentInternalModel()
        {
            return this.devModel;
        }

        public override void SetRecentPortType(string _portType)
        {
            this.portType = _portType;
        }

        public override string GetRecentPortType()
        {
            return this.portType;
        }

        public override void SetRecentProtocolType(string _protocolType)
        {
            this.protocolType = _protocolType;
        }

        public override string GetRecentProtocolType()
        {
            return this.protocolType;
        }

        /// <summary>
        /// The serial values here hold whatever text the caller passes, including null; nothing
        /// checks that the port exists or the baud rate is numeric.
        /// </summary>
        public override void SetRecentSerialCommPort(string port)
        {
            this.serialCommPort = port;
        }

        public override string GetRecentSerialCommPort()
        {
            return this.serialCommPort;
        }

        public override void SetRecentSerialCommBaudrate(string baudrate)
        {
            this.serialCommBaudrate = baudrate;
        }

        public override string GetRecentSerialCommBaudrate()
        {
            return this.serialCommBaudrate;
        }

        public override void SetRecentSerialCommTimeout(string timeout)
        {
            this.serialCommTimeout = timeout;
        }

        public override string GetRecentSerialCommTimeout()
        {
            return this.serialCommTimeout;
        }

        /// <summary>
        /// The Wi-Fi-to-serial and Ethernet groups below mirror each other field for field but are
        /// stored separately.
        /// </summary>
        public override void SetRecentNicName_WifiToSerial(string nicName)
        {
            this.nicName_WifiToSerial = nicName;
        }

        public override string GetRecentNicName_WifiToSerial()
        {
            return this.nicName_WifiToSerial;
        }

        public override void SetRecentRemoteIpAddress_WifiToSerial(string ipAddress)
        {
            this.remoteIpAddress_WifiToSerial = ipAddress;
        }

        public override string GetRecentRemoteIpAddress_WifiToSerial()
        {
            return this.remoteIpAddress_WifiToSerial;
        }

        public override void SetRecentRemotePortNo_WifiToSerial(string portNo)
        {
            this.remotePortNo_WifiToSerial = portNo;
        }

        public override string GetRecentRemotePortNo_WifiToSerial()
        {
            return this.remotePortNo_WifiToSerial;
        }

        public override void SetRecentTimeout_WifiToSerial(string timeout)
        {
            this.timeout_WifiToSerial = timeout;
        }

        public override string GetRecentTimeout_WifiToSerial()
        {
            return this.timeout_WifiToSerial;
        }

        public override void SetRecentNicName_Ethernet(string nicName)
        {
            this.nicName_Ethernet = nicName;
        }

        public override string GetRecentNicName_Ethernet()
        {
            return this.nicName_Ethernet;
        }

        public override void SetRecentRemoteIpAddress_Ethernet(string ipAddress)
        {
            this.remoteIpAddress_Ethernet = ipAddress;
        }

        public override string GetRecentRemoteIpAddress_Ethernet()
        {
            return this.remoteIpAddress_Ethernet;
        }

        public override void SetRecentRemotePortNo_Ethernet(string portNo)
        {
            this.remotePortNo_Ethernet = portNo;
        }

        public override string GetRecentRemotePortNo_Ethernet()
        {
            return this.remotePortNo_Ethernet;
        }

        public override void SetRecentTimeout_Ethernet(string timeout)
        {
            this.timeout_Ethernet = timeout;
        }

        public override string GetRecentTimeout_Ethernet()
        {
            return this.timeout_Ethernet;
        }

        /// <summary>
        /// From here on the setters feed project creation: UserPreference_LoadParams in
        /// UserPreferenceCreateProject reads them, and UserPreference_UpdateCurrentParams
        /// overwrites all of them whenever the pane's settings change.
        /// </summary>
        public override void SetRecentPortType_CreatePrj(string portType)
        {
            this.portType_CreatePrj = portType;
        }

        public override string GetRecentPortType_CreatePrj()
        {
            return this.portType_CreatePrj;
        }

        public override void SetRecentProtocolType_CreatePrj(string protocolType)
        {
            this.protocolType_CreatePrj = protocolType;
        }

        public override string GetRecentProtocolType_CreatePrj()
        {
            return this.protocolType_CreatePrj;
        }

        /// <summary>
        /// Stored as text; UserPreference_LoadParams only applies it when uint.TryParse succeeds,
        /// so a blank or negative value leaves the pane's slave number unchanged.
        /// </summary>
        public override void SetRecentSlaveNumberStart_CreatePrj(string slaveNumberStart)
        {
            this.slaveNumberStart_CreatePrj = slaveNumberStart;
        }

        public override string GetRecentSlaveNumberStart_CreatePrj()
        {
            return this.slaveNumberStart_CreatePrj;
        }

        public override void SetRecentSlaveNumberEnd_CreatePrj(string slaveNumberEnd)
        {
            this.slaveNumberEnd_CreatePrj = slaveNumberEnd;
        }

        public override string GetRecentSlaveNumberEnd_CreatePrj()
        {
            return this.slaveNumberEnd_CreatePrj;
        }

        /// <summary>
        /// The value passed in is stored as the serial port name; UserPreference_LoadParams
        /// replaces an empty value with the first available port and saves that back here.
        /// </summary>
        public override void SetRecentSerialCommPort_CreatePrj(string nicName)
        {
            this.serialCommPort_CreatePrj = nicName;
        }

        public override string GetRecentSerialCommPort_CreatePrj()
        {
            return this.serialCommPort_CreatePrj;
        }

        /// <summary>
        /// An empty value here makes UserPreference_LoadParams substitute a default baud rate from
        /// the serial port helper and store it back through this setter.
        /// </summary>
        public override void SetRecentSerialCommBaudrate_CreatePrj(string nicName)
        {
            this.serialCommBaudrate_CreatePrj = nicName;
        }

        public override string GetRecentSerialCommBaudrate_CreatePrj()
        {
            return this.serialCommBaudrate_CreatePrj;
        }

        public override void SetRecentSerialCommTimeout_CreatePrj(string timeout)
        {
            this.serialCommTimeout_CreatePrj = timeout;
        }

        public override string GetRecentSerialCommTimeout_CreatePrj()
        {
            return this.serialCommTimeout_CreatePrj;
        }

        /// <summary>
        /// UserPreference_LoadParams copies this only when it is non-null and not blank after
        /// trimming; otherwise the pane keeps its own NIC name and nothing is written back.
        /// </summary>
        public override void SetRecentWifiToSerialNicName_CreatePrj(string nicName)
        {
            this.wifiToSerialNicName_CreatePrj = nicName;
        }

        public override string GetRecentWifiToSerialNicName_CreatePrj()
        {
            return this.wifiToSerialNicName_CreatePrj;
        }

        public override void SetRecentWifiToSerialRemoteIpAddress_CreatePrj(string remoteIpAddress)
        {
            this.wifiToSerialRemoteIpAddress_CreatePrj = remoteIpAddress;
        }

        public override string GetRecentWifiToSerialRemoteIpAddress_CreatePrj()
        {
            return this.wifiToSerialRemoteIpAddress_CreatePrj;
        }

        public override void SetRecentWifiToSerialRemotePortNo_CreatePrj(string remotePortNo)
        {
            this.wifiToSerialRemotePortNo_CreatePrj = remotePortNo;
        }

        public override string GetRecentWifiToSerialRemotePortNo_CreatePrj()
        {
            return this.wifiToSerialRemotePortNo_CreatePrj;
        }

        /// <summary>
        /// An empty timeout is replaced by "500" in UserPreference_LoadParams and then saved here,
        /// as for the serial timeout.
        /// </summary>
        public override void SetRecentWifiToSerialTimeout_CreatePrj(string timeout)
        {
            this.wifiToSerialTimeout_CreatePrj = timeout;
        }

        public override string GetRecentWifiToSerialTimeout_CreatePrj()
        {
            return this.wifiToSerialTimeout_CreatePrj;
        }
    }
}
