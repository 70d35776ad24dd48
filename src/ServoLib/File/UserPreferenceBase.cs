/*
 * Defines the contract for storing and reading back user preference values: a version, the last
 * create/open path, a list of recently opened files, the last device selection, and the last
 * communication settings for serial, Wi-Fi-to-serial and Ethernet links. Every value crosses the
 * contract as a string, so parsing and range checks fall to the implementing class or its callers.
 * Most settings come as a Set/Get pair, and the settings used when creating a project are declared
 * apart from the general connection settings, under a _CreatePrj suffix with their own methods.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.File
{
    #region ********** User Preference 정보를 다루는 추상 메서드를 정의한 UserPreferenceBase 클래스 선언 ***********
    //
    // User Preference 정보를 다루는 추상 메서드를 정의한 UserPreferenceBase 클래스 선언
    //
    // ==============================================================================
    // 해당 크래스는 User Preference 정보를 저장하거나 읽어오는 추상메서드가 정의되어있는 추상 클래스이다.
    // 실제 User Preference 정보를 저장하거나 읽어오는 EntryPoint 클래스에서 상송되어 사용되어야 한다.
    // ==============================================================================
    public abstract class UserPreferenceBase
    {
        #region ***** ServoStudio User Preference Initial Version *****
        public abstract void SetVersion(string version);
        public abstract string GetVersion();
        #endregion ***** ServoStudio User Preference Initial Version *****

        #region ***** ServoStudio User Preference Recent Create/Open File Path *****
        /// <summary>
        /// One path pair serves both create and open; there is no separate setter for each flow.
        /// </summary>
        public abstract void SetRecentPath(string path);
        public abstract string GetRecentPath();
        #endregion ***** ServoStudio User Preference Recent Create/Open File Path *****

        #region ***** ServoStudio User Preference Recent Open File List *****
        /// <summary>
        /// The recent-file list has no setter for the whole list: callers add one name with
        /// UpdateRecentFileList, drop one with RemoveRecentFile, and read the current entries as an
        /// array.
        /// </summary>
        public abstract void UpdateRecentFileList(string newFileName);
        public abstract string[] GetRecentFileList();
        public abstract void RemoveRecentFile(string fileName);
        #endregion ***** ServoStudio User Preference Recent Open File List *****

        #region ***** ServoStudio User Preference Recent Device(Series,Model,IndependentPort,IndependentProtocol) *****
        /// <summary>
        /// The device group has setters for series and model, and getters for series and an
        /// internal model; no getter here is named for the device model itself.
        /// </summary>
        public abstract void SetRecentDeviceSeries(string deviceSeries);
        public abstract string GetRecentDeviceSeries();
        public abstract void SetRecentDeviceModel(string deviceModel);
        public abstract string GetRecentInternalModel();
        #endregion ***** ServoStudio User Preference Recent Device(Series,Model,IndependentPort,IndependentProtocol) *****

        #region ***** ServoStudio User Preference Recent Serial Comm Communication Port / Baudrate / Timeout *****
        /// <summary>
        /// Baud rate and timeout are strings, so a caller must parse them, for example "115200"
        /// into an int, and must handle text that does not parse.
        /// </summary>
        public abstract void SetRecentSerialCommPort(string port);
        public abstract string GetRecentSerialCommPort();
        public abstract void SetRecentSerialCommBaudrate(string baudrate);
        public abstract string GetRecentSerialCommBaudrate();
        public abstract void SetRecentSerialCommTimeout(string timeout);
        public abstract string GetRecentSerialCommTimeout();
        public abstract void SetRecentPortType(string _portType);
        public abstract string GetRecentPortType();
        public abstract void SetRecentProtocolType(string _protocolType);
        public abstract string GetRecentProtocolType();

        /// <summary>
        /// Wi-Fi-to-serial settings are an adapter name, remote IP address, remote port number and
        /// timeout, all strings; the Ethernet group below has the same four fields under its own
        /// methods.
        /// </summary>
        public abstract void SetRecentNicName_WifiToSerial(string nicName);
        public abstract string GetRecentNicName_WifiToSerial();
        public abstract void SetRecentRemoteIpAddress_WifiToSerial(string ipAddress);
        public abstract string GetRecentRemoteIpAddress_WifiToSerial();
        public abstract void SetRecentRemotePortNo_WifiToSerial(string portNo);
        public abstract string GetRecentRemotePortNo_WifiToSerial();
        public abstract void SetRecentTimeout_WifiToSerial(string timeout);
        public abstract string GetRecentTimeout_WifiToSerial();


        public abstract void SetRecentNicName_Ethernet(string nicName);
        public abstract string GetRecentNicName_Ethernet();
        public abstract void SetRecentRemoteIpAddress_Ethernet(string ipAddress);
        public abstract string GetRecentRemoteIpAddress_Ethernet();
        public abstract void SetRecentRemotePortNo_Ethernet(string portNo);
        public abstract string GetRecentRemotePortNo_Ethernet();
        public abstract void SetRecentTimeout_Ethernet(string timeout);
        public abstract string GetRecentTimeout_Ethernet();

        /// <summary>
        /// From here on each setting carries the _CreatePrj suffix and has its own methods,
        /// separate from the same-named connection settings above.
        /// </summary>
        public abstract void SetRecentPortType_CreatePrj(string portType);
        public abstract string GetRecentPortType_CreatePrj();

        public abstract void SetRecentProtocolType_CreatePrj(string protocolType);
        public abstract string GetRecentProtocolType_CreatePrj();

        /// <summary>
        /// The slave number range is two independent strings; relating them, such as reading "1" to
        /// "4" as four slaves, is up to the caller.
        /// </summary>
        public abstract void SetRecentSlaveNumberStart_CreatePrj(string slaveNumberStart);
        public abstract string GetRecentSlaveNumberStart_CreatePrj();
        public abstract void SetRecentSlaveNumberEnd_CreatePrj(string slaveNumberEnd);
        public abstract string GetRecentSlaveNumberEnd_CreatePrj();

        public abstract void SetRecentSerialCommPort_CreatePrj(string port);
        public abstract string GetRecentSerialCommPort_CreatePrj();
        public abstract void SetRecentSerialCommBaudrate_CreatePrj(string baudrate);
        public abstract string GetRecentSerialCommBaudrate_CreatePrj();
        public abstract void SetRecentSerialCommTimeout_CreatePrj(string timeout);
        public abstract string GetRecentSerialCommTimeout_CreatePrj();

        /// <summary>
        /// The create-project group has Wi-Fi-to-serial fields but no Ethernet fields, unlike the
        /// connection settings above.
        /// </summary>
        public abstract void SetRecentWifiToSerialNicName_CreatePrj(string nicName);
        public abstract string GetRecentWifiToSerialNicName_CreatePrj();
        public abstract void SetRecentWifiToSerialRemoteIpAddress_CreatePrj(string remoteIpAddress);
        public abstract string GetRecentWifiToSerialRemoteIpAddress_CreatePrj();
        public abstract void SetRecentWifiToSerialRemotePortNo_CreatePrj(string remotePortNo);
        public abstract string GetRecentWifiToSerialRemotePortNo_CreatePrj();
        public abstract void SetRecentWifiToSerialTimeout_CreatePrj(string timeout);
        public abstract string GetRecentWifiToSerialTimeout_CreatePrj();
       
        #endregion ***** ServoStudio User Preference Recent Serial Comm Communication Port / Baudrate / Timeout *****
    }
    #endregion ********** User Preference 정보를 다루는 추상 메서드를 정의한 UserPreferenceBase 클래스 선언 ***********
}
