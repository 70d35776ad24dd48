/*
 * Connects the online communication-settings pane to the saved user preferences for creating a
 * project. PassTheProjectMgr stores the project manager in a static field and subscribes two
 * handlers to static pane events. One handler fills a CommSettingData from the _CreatePrj
 * preference values, supplying and saving defaults where values are missing or invalid. The other
 * copies every value from a CommSettingData back into the preferences. Both handlers return
 * without effect until a manager with a non-null UserPreference has been passed and the pane
 * supplies non-null data.
 */
using System;

namespace ServoLib.Project
{
    /// <summary>
    /// This class helps to create new project
    /// </summary>
    public static class UserPreferenceCreateProject
    {
        /// <summary>
        /// Shared by both handlers and read on every event, so replacing it redirects later loads
        /// and saves to the new manager's preferences.
        /// </summary>
        public static DriveProjectManager theProjectMgr;

        public static void PassTheProjectMgr(DriveProjectManager driveProjectManager)
        {
            theProjectMgr = driveProjectManager;

            // Each call adds the handlers again, so calling this twice makes each pane event run
            // its handler twice; the subscriptions are never removed here.
            IXRANEX.UI.Project.UcOnlinePane.InitialCommSettingData += new IXRANEX.UI.Project.UcOnlinePane.LoadUserPreference(UserPreference_LoadParams);
            IXRANEX.UI.Project.UcOnlinePane.CommSettingDataChange += new IXRANEX.UI.Project.UcOnlinePane.LoadUserPreference(UserPreference_UpdateCurrentParams);
        }

        private static string GetDefaultPortName()
        {
            // Any exception from listing ports is swallowed and yields an empty name, the same
            // result as when no port is available.
            try
            {
                string[] portList = PortComm.Port.SerialPortHelper.GetAvailablePortList();
                if ((portList != null) && (portList.Length > 0))
                {
                    return portList[0];
                }
            }
            catch (Exception)
            {
                return "";
            }

            return "";
        }

        private static string GetDefaultBaurate()
        {
            string[] baudrateList = PortComm.Port.SerialPortHelper.GetAvailableBaudrateList();
            if (baudrateList != null)
            {
                // Picks the fifth entry when the list has more than four, otherwise the first; for
                // example a list of eight rates gives index 4, a list of three gives index 0.
                return ((baudrateList.Length > 4) ? baudrateList[4] : baudrateList[0]);
            }

            return "";
        }

        private static string GetDefaultCommTimeout()
        {
            // Shared default for both the serial and the Wi-Fi-to-serial timeouts, kept as text
            // like every preference value.
            return "500";
        }

        private static void UserPreference_LoadParams(IXRANEX.UI.Project.CommSettingData settingData)
        {
            if (theProjectMgr == null)
            {
                return;
            }

            UserPreference theUserPreference = theProjectMgr.UserPreference;
            if (theUserPreference == null)
            {
                return;
            }

            if (settingData == null)
            {
                return;
            }

            // uint.TryParse sets val_uint to 0 when parsing fails, so the legality check below
            // also covers blank or non-numeric text.
            uint val_uint = 0;

            // port type
            string info_PortType = theUserPreference.GetRecentPortType_CreatePrj();
            if (uint.TryParse(info_PortType, out val_uint))
            {
                if (PortComm.Port.PortType.IsLegalType(val_uint))
                {
                    settingData.PhyPortType = val_uint;
                }
            }
            // Falls back to type 1 and saves it when the stored value is not legal. Example:
            // stored text "abc" does not parse, val_uint stays 0, and if 0 is not legal the pane
            // gets 1 and the preference becomes "1".
            if (!PortComm.Port.PortType.IsLegalType(val_uint))
            {
                settingData.PhyPortType = 1u;
                theUserPreference.SetRecentPortType_CreatePrj(settingData.PhyPortType.ToString());
            }

            // protocol type
            uint val_uint2 = 0;
            string info_ProtocolType = theUserPreference.GetRecentProtocolType_CreatePrj();
            if (uint.TryParse(info_ProtocolType, out val_uint2))
            {
                if (CommProtocol.CommProtocolType.IsLegalType(val_uint2))
                {
                    settingData.ProtocolType = val_uint2;
                }
            }
            // Same fallback as for port type: an unparsable or illegal protocol value becomes 1
            // and is written back.
            if (!CommProtocol.CommProtocolType.IsLegalType(val_uint2))
            {
                settingData.ProtocolType = 1u;
                theUserPreference.SetRecentProtocolType_CreatePrj(settingData.ProtocolType.ToString());
            }

            // serial
            PortComm.Serial.SerialCommSettings serialCommSettings = settingData.GetSerialCommSettings();
            // serial port name
            string info_SerialCommPortName = theUserPreference.GetRecentSerialCommPort_CreatePrj();
            // A missing port name is replaced by the first available port, or by an empty string
            // when there is none, and saved; an empty result leaves the next load to look again.
            if (string.IsNullOrEmpty(info_SerialCommPortName))
            {
                info_SerialCommPortName = GetDefaultPortName();
                theUserPreference.SetRecentSerialCommPort_CreatePrj(info_SerialCommPortName);
            }
            serialCommSettings.PortName = info_SerialCommPortName;
            // serial baudrate
            string info_SerialCommBaudrate = theUserPreference.GetRecentSerialCommBaudrate_CreatePrj();
            if (string.IsNullOrEmpty(info_SerialCommBaudrate))
            {
                info_SerialCommBaudrate = GetDefaultBaurate();
                theUserPreference.SetRecentSerialCommBaudrate_CreatePrj(info_SerialCommBaudrate);
            }
            serialCommSettings.Baudrate = info_SerialCommBaudrate;
            // serial connection timeout
            string info_SerialCommTimeout = theUserPreference.GetRecentSerialCommTimeout_CreatePrj();
            if (string.IsNullOrEmpty(info_SerialCommTimeout))
            {
                info_SerialCommTimeout = GetDefaultCommTimeout();
                theUserPreference.SetRecentSerialCommTimeout_CreatePrj(info_SerialCommTimeout);
            }
            serialCommSettings.Timeout = info_SerialCommTimeout;

            // wifi
            PortComm.Wifi.WifiToSerialCommSettings wifiCommSettings = settingData.GetWifiToSerialCommSettings();
            // nic name
            string info_NicName = theUserPreference.GetRecentWifiToSerialNicName_CreatePrj();
            // Blank or whitespace-only values are ignored and not saved, leaving the NIC name
            // already on the settings object in place; the IP address and port number below follow
            // the same rule.
            if (info_NicName !=null)
            {
                if (info_NicName.Trim() != "")
                {
                    wifiCommSettings.NicName = info_NicName;
                }
            }
            // remote ip address
            string info_RemoteIpAddress = theUserPreference.GetRecentWifiToSerialRemoteIpAddress_CreatePrj();
            if (info_RemoteIpAddress != null)
            {
                if (info_RemoteIpAddress.Trim() != "")
                {
                    wifiCommSettings.RemoteIpAddress = info_RemoteIpAddress;
                }
            }
            // remote ip port no
            string info_RemotePortNo = theUserPreference.GetRecentWifiToSerialRemotePortNo_CreatePrj();
            if (info_RemotePortNo != null)
            {
                if (info_RemotePortNo.Trim() != "")
                {
                    wifiCommSettings.RemotePortNo = info_RemotePortNo;
                }
            }
            // connection timeout
            string info_CommTimeout = theUserPreference.GetRecentWifiToSerialTimeout_CreatePrj();
            // Unlike the three Wi-Fi fields above, an empty timeout gets the default "500" and
            // that default is saved.
            if (string.IsNullOrEmpty(info_CommTimeout))
            {
                info_CommTimeout = GetDefaultCommTimeout();
                theUserPreference.SetRecentWifiToSerialTimeout_CreatePrj(info_CommTimeout);
            }
            wifiCommSettings.Timeout = info_CommTimeout;

            // slave number
            uint val_uint3 = 0;
            string info_SlaveNumberStart = theUserPreference.GetRecentSlaveNumberStart_CreatePrj();
            // Slave numbers are applied only when they parse as uint; no range or start-before-end
            // check is made here.
            if (uint.TryParse(info_SlaveNumberStart, out val_uint3))
            {
                settingData.SlaveNumber = val_uint3;
            }

            // slave number
            uint val_uint4 = 0;
            string info_SlaveNumberEnd = theUserPreference.GetRecentSlaveNumberEnd_CreatePrj();
            if (uint.TryParse(info_SlaveNumberEnd, out val_uint4))
            {
                settingData.SlaveNumberEnd = val_uint4;
            }
        }

        private static void UserPreference_UpdateCurrentParams(IXRANEX.UI.Project.CommSettingData settingData)
        {
            if (theProjectMgr == null)
            {
                return;
            }
            if (settingData == null)
            {
                return;
            }

            UserPreference theUserPreference = theProjectMgr.UserPreference;
            if (theUserPreference == null)
            {
                return;
            }

            // Values are copied without validation, including empty or null strings, so the next
            // load's defaults and fallbacks decide how they are read back.
            theUserPreference.SetRecentPortType_CreatePrj(settingData.PhyPortType.ToString());
            theUserPreference.SetRecentProtocolType_CreatePrj(settingData.ProtocolType.ToString());

            theUserPreference.SetRecentSlaveNumberStart_CreatePrj(settingData.SlaveNumber.ToString());
            theUserPreference.SetRecentSlaveNumberEnd_CreatePrj(settingData.SlaveNumberEnd.ToString());

            // serial
            PortComm.Serial.SerialCommSettings serialCommSettings = settingData.GetSerialCommSettings();
            theUserPreference.SetRecentSerialCommPort_CreatePrj(serialCommSettings.PortName);
            theUserPreference.SetRecentSerialCommBaudrate_CreatePrj(serialCommSettings.Baudrate);
            theUserPreference.SetRecentSerialCommTimeout_CreatePrj(serialCommSettings.Timeout);

            // wifi
            PortComm.Wifi.WifiToSerialCommSettings wifiCommSettings = settingData.GetWifiToSerialCommSettings();
            theUserPreference.SetRecentWifiToSerialNicName_CreatePrj(wifiCommSettings.NicName);
            theUserPreference.SetRecentWifiToSerialRemoteIpAddress_CreatePrj(wifiCommSettings.RemoteIpAddress);
            theUserPreference.SetRecentWifiToSerialRemotePortNo_CreatePrj(wifiCommSettings.RemotePortNo);
            theUserPreference.SetRecentWifiToSerialTimeout_CreatePrj(wifiCommSettings.Timeout);
        }

    }
}
