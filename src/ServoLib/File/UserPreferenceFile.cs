/*
 * Saves and restores a user's preferences as an XML file whose UserPreference root holds Version,
 * RecentPath, RecentFiles, DeviceParameters, CommParameters and CreatePrjParameters sections.
 * Attach must be called first with the data object; Load and Save return false without it. The
 * constructor fills two dictionaries keyed by element name, and both directions route each section
 * through them. Load reads Version first and continues only if it is "1.0", then hands every child
 * of each UserPreference element to its loader. Save stamps version "1.0" and calls the savers in
 * a fixed order. Values move as strings, and any conversion is left to the data object.
 */
using System;
using System.Xml;

namespace ServoLib.File
{
    /// <summary>提供访问载入/保存用户设置文件的类</summary>
    public class UserPreferenceFile
    {
        #region private variable
        /// <summary>
        /// Serves both as the XML declaration version and as the only preference Version that Load
        /// accepts; Save writes it into Version, so a file it saves always passes Load's check.
        /// </summary>
        private const string fileVersion10 = "1.0";
        /// <summary>
        /// Set only through Attach; every getter and setter call goes to this object, and the
        /// private Save* methods rely on Save having checked it for null.
        /// </summary>
        private UserPreferenceBase userPreferData;

        /// <summary>
        /// Element names shared by the loaders and savers; renaming one changes the file format,
        /// and Load silently ignores any element whose name has no match.
        /// </summary>
        private const string nameUserPreference = "UserPreference";
        private const string nameVersion = "Version";
        private const string nameRecentPath = "RecentPath";
        private const string nameRecentFiles = "RecentFiles";
        private const string nameDeviceParameters = "DeviceParameters";
        private const string nameDeviceSeries = "DeviceSeries";
        private const string nameDeviceModel = "DeviceModel";
        private const string nameCommParameters = "CommParameters";
        private const string nameCommPort = "Port";
        private const string nameCommBaudrate = "Baudrate";
        private const string namePortType = "PortType";
        private const string nameProtocolType = "ProtocolType";
        private const string nameSerialCommTimeout = "SerialCommTimeout";
        /// <summary>
        /// The _WifiToSerial and _Ethernet names belong inside CommParameters, and the _CreatePrj
        /// names inside CreatePrjParameters.
        /// </summary>
        private const string name_NicName_WifiToSerial = "NicName_WifiToSerial";
        private const string name_RemoteIpAddress_WifiToSerial = "RemoteIpAddress_WifiToSerial";
        private const string name_RemotePortNo_WifiToSerial = "RemotePortNo_WifiToSerial";
        private const string name_Timeout_WifiToSerial = "Timeout_WifiToSerial";
        private const string name_NicName_Ethernet = "NicName_Ethernet";
        private const string name_RemoteIpAddress_Ethernet = "RemoteIpAddress_Ethernet";
        private const string name_RemotePortNo_Ethernet = "RemotePortNo_Ethernet";
        private const string name_Timeout_Ethernet = "Timeout_Ethernet";
        private const string name_CreatePrj = "CreatePrjParameters";
        private const string name_PortType_CreatePrj = "PortType_CreatePrj";
        private const string name_ProtocolType_CreatePrj = "ProtocolType_CreatePrj";
        private const string name_SlaveNumberStart_CreatePrj = "SlaveNumberStart_CreatePrj";
        private const string name_SlaveNumberEnd_CreatePrj = "SlaveNumberEnd_CreatePrj";
        private const string name_SerialCommPort_CreatePrj = "SerialCommPort_CreatePrj";
        private const string name_SerialCommBaudrate_CreatePrj = "SerialCommBaudrate_CreatePrj";
        private const string name_SerialCommTimeout_CreatePrj = "SerialCommTimeout_CreatePrj";
        private const string name_WifiToSerialNicName_CreatePrj = "WifiToSerialNicName_CreatePrj";
        private const string name_WifiToSerialRemoteIpAddress_CreatePrj = "WifiToSerialRemoteIpAddress_CreatePrj";
        private const string name_WifiToSerialRemotePortNo_CreatePrj = "WifiToSerialRemotePortNo_CreatePrj";
        private const string name_WifiToSerialTimeout_CreatePrj = "WifiToSerialTimeout_CreatePrj";
        /// <summary>
        /// Name of each entry written under RecentFiles; LoadRecentFiles reads entries by position
        /// and does not check this name.
        /// </summary>
        private const string nameItem = "Item";

        /// <summary>
        /// Signatures of the per-section handlers stored in LoadMethods and SaveMethods.
        /// </summary>
        private delegate void LoadMethod(XmlNode xmlNode);
        private delegate void SaveMethod(XmlDocument xmlDoc, XmlElement xmlNode_Parent);
        #endregion private variable

        #region public method
        /// <summary>关联数据对象</summary>
        /// <param name="userPrefer">数据对象</param>
        public void Attach(UserPreferenceBase userPrefer)
        {
            // Replaces any previously attached object, so later Load and Save calls work on the
            // new one.
            userPreferData = userPrefer;
        }

        /// <summary>从文件加载用户设置信息</summary>
        /// <param name="fileName">指定的文件名</param>
        public bool Load(string fileName)
        {
            // Each early false leaves the data object unchanged; a missing file is reported the
            // same way as a missing data object.
            if (userPreferData == null)
                return false;

            if (string.IsNullOrEmpty(fileName))
                return false;

            if (!System.IO.File.Exists(fileName))
                return false;

            XmlDocument xDoc = new XmlDocument();
            // With no resolver, external resources the file refers to, such as a DTD, are not
            // fetched while loading.
            xDoc.XmlResolver = null;
            // Malformed XML makes XmlDocument.Load throw, and the exception is not caught here.
            xDoc.Load(fileName);

            // Matches every UserPreference element anywhere in the document, not only the root,
            // and both passes below walk all of them.
            XmlNodeList xmlNodeList_UserPreference = xDoc.GetElementsByTagName(nameUserPreference);
            #region 优先获取Version属性值
            // The first pass reads only Version, taking the first Version child of each match;
            // with several matches, the last one read wins.
            foreach (XmlNode xmlNode in xmlNodeList_UserPreference)
            {
                foreach (XmlNode xmlNode_Setting in xmlNode.ChildNodes)
                {
                    if (xmlNode_Setting.Name == nameVersion)
                    {
                        LoadVersion(xmlNode_Setting);
                        break;
                    }
                }
            }
            // The file's Version has already been stored in the data object, so after a mismatch
            // the object holds the rejected value while every other setting stays as it was. If
            // the file has no Version, the check uses whatever version the object held before.
            string pVersion = userPreferData.GetVersion();
            if (!string.Equals(pVersion, fileVersion10))
                return false;
            #endregion 优先获取Version属性值

            #region 载入数据
            // The second pass dispatches every child, Version included, so the version is set
            // again with the same value.
            foreach (XmlNode xmlNode in xmlNodeList_UserPreference)
            {
                LoadUserPreference(xmlNode);
            }
            #endregion 载入数据

            // True means the version matched and each section present was handed to its loader,
            // not that every setting was found.
            return true;
        }

        /// <summary>
        /// Hands each child element to Load(XmlNode); children whose names have no loader are
        /// skipped.
        /// </summary>
        private void LoadUserPreference(XmlNode xmlNode_UserPreference)
        {
            foreach (XmlNode xmlNode_Setting in xmlNode_UserPreference.ChildNodes)
            {
                Load(xmlNode_Setting);
            }
        }

        /// <summary>保存用户设置信息至文件</summary>
        /// <param name="fileName">指定的文件名</param>
        public bool Save(string fileName)
        {
            if (userPreferData == null)
                return false;

            if (string.IsNullOrEmpty(fileName))
                return false;

            // An existing file is removed before the new document is built and written.
            if (System.IO.File.Exists(fileName))
                System.IO.File.Delete(fileName);

            XmlDocument xDoc = new XmlDocument();
            // The empty standalone argument leaves that attribute out of the declaration.
            XmlDeclaration xDeclar = xDoc.CreateXmlDeclaration(fileVersion10, "UTF-8", "");
            xDoc.AppendChild(xDeclar);

            XmlElement xmlElem_UserPreference = Xml_AddRootNode(xDoc, nameUserPreference);
            // Setting the version before the savers run makes SaveVersion write "1.0" whatever the
            // object held before.
            userPreferData.SetVersion(fileVersion10);
            // These calls fix the element order in the file; Load finds sections by name, so it
            // does not depend on that order.
            Save(xDoc, xmlElem_UserPreference, nameVersion);
            Save(xDoc, xmlElem_UserPreference, nameRecentPath);
            Save(xDoc, xmlElem_UserPreference, nameRecentFiles);
            Save(xDoc, xmlElem_UserPreference, nameDeviceParameters);
            Save(xDoc, xmlElem_UserPreference, nameCommParameters);
            Save(xDoc, xmlElem_UserPreference, name_CreatePrj);

            // Exceptions from writing are not caught here.
            xDoc.Save(fileName);
            return true;
        }
        #endregion public method

        #region 加载配置信息至上级变量
        /// <summary>
        /// 保存各个的加载功能方法
        /// </summary>
        private System.Collections.Generic.Dictionary<string, LoadMethod> LoadMethods = new System.Collections.Generic.Dictionary<string, LoadMethod>();

        /// <summary>
        /// Field initializers run before this body, so both dictionaries exist here even though
        /// SaveMethods is declared further down. Each name is added once, since Dictionary.Add
        /// throws on a repeated key. The same six names key both dictionaries, so every section
        /// Save writes has a loader.
        /// </summary>
        public UserPreferenceFile()
        {
            LoadMethods.Add(nameVersion, new LoadMethod(LoadVersion));
            LoadMethods.Add(nameRecentPath, new LoadMethod(LoadRecentPath));
            LoadMethods.Add(nameRecentFiles, new LoadMethod(LoadRecentFiles));
            LoadMethods.Add(nameDeviceParameters, new LoadMethod(LoadRecentDeviceParameters));
            LoadMethods.Add(nameCommParameters, new LoadMethod(LoadRecentCommParameters));
            LoadMethods.Add(name_CreatePrj, new LoadMethod(LoadRecentCreatePrjParameters));
            SaveMethods.Add(nameVersion, new SaveMethod(SaveVersion));
            SaveMethods.Add(nameRecentPath, new SaveMethod(SaveRecentPath));
            SaveMethods.Add(nameRecentFiles, new SaveMethod(SaveRecentFiles));
            SaveMethods.Add(nameDeviceParameters, new SaveMethod(SaveRecentDeviceParameters));
            SaveMethods.Add(nameCommParameters, new SaveMethod(SaveCommParameters));
            SaveMethods.Add(name_CreatePrj, new SaveMethod(SaveCreatePrjParameters));
        }

        /// <summary>
        /// The dictionary's default comparer is case-sensitive, so an element named "version" would
        /// not match "Version"; unknown names are ignored.
        /// </summary>
        private void Load(XmlNode xmlNode)
        {
            if (LoadMethods.ContainsKey(xmlNode.Name))
                LoadMethods[xmlNode.Name](xmlNode);
        }

        /// <summary>
        /// Stores the element's text, which is an empty string when the element is empty.
        /// </summary>
        private void LoadVersion(XmlNode xmlNode_Version)
        {
            if (userPreferData != null)
            {
                userPreferData.SetVersion(xmlNode_Version.InnerText);
            }
        }
        private void LoadRecentPath(XmlNode xmlNode_RecentPath)
        {
            if (userPreferData != null)
            {
                // InnerText joins all text below the element, so the path is passed on exactly as
                // written.
                userPreferData.SetRecentPath(xmlNode_RecentPath.InnerText);
            }
        }
        /// <summary>
        /// Feeds each child's text to UpdateRecentFileList in document order. SaveRecentFiles
        /// writes the list reversed, so entries arrive here in the reverse of the order
        /// GetRecentFileList returned them. Example: a list A, B, C is saved as C, B, A and passed
        /// back as C, then B, then A.
        /// </summary>
        private void LoadRecentFiles(XmlNode xmlNode_RecentFiles)
        {
            if (userPreferData == null)
                return;

            string fileName;
            int count = xmlNode_RecentFiles.ChildNodes.Count;

            for (int idx = 0; idx < count; idx++)//为了显示便利
            {
                fileName = xmlNode_RecentFiles.ChildNodes[idx].InnerText;
                userPreferData.UpdateRecentFileList(fileName);
            }
        }
        /// <summary>
        /// Only DeviceSeries and DeviceModel children are used; others are skipped, and a missing
        /// child leaves that setting unchanged.
        /// </summary>
        private void LoadRecentDeviceParameters(XmlNode xmlNode_RecentDeviceParameters)
        {
            if (userPreferData == null)
                return;

            foreach (XmlNode xmlSub in xmlNode_RecentDeviceParameters.ChildNodes)
            {
                if (xmlSub.Name == nameDeviceSeries)
                    userPreferData.SetRecentDeviceSeries(xmlSub.InnerText);
                else if (xmlSub.Name == nameDeviceModel)
                    userPreferData.SetRecentDeviceModel(xmlSub.InnerText);
            }
        }
        /// <summary>
        /// Each recognised child passes its raw text to the matching setter. Unrecognised children
        /// are skipped and absent ones leave their setting as it was, so a file lacking some fields
        /// still loads.
        /// </summary>
        private void LoadRecentCommParameters(XmlNode xmlNode_CommParams)
        {
            if (userPreferData == null)
                return;

            foreach (XmlNode xmlSub in xmlNode_CommParams.ChildNodes)
            {
                switch (xmlSub.Name)
                {
                    case nameCommPort:
                        userPreferData.SetRecentSerialCommPort(xmlSub.InnerText);
                        break;
                    case nameCommBaudrate:
                        userPreferData.SetRecentSerialCommBaudrate(xmlSub.InnerText);
                        break;
                    case namePortType:
                        userPreferData.SetRecentPortType(xmlSub.InnerText);
                        break;
                    case nameProtocolType:
                        userPreferData.SetRecentProtocolType(xmlSub.InnerText);
                        break;
                    case nameSerialCommTimeout:
                        userPreferData.SetRecentSerialCommTimeout(xmlSub.InnerText);
                        break;
                    case name_NicName_WifiToSerial:
                        userPreferData.SetRecentNicName_WifiToSerial(xmlSub.InnerText);
                        break;
                    case name_RemoteIpAddress_WifiToSerial:
                        userPreferData.SetRecentRemoteIpAddress_WifiToSerial(xmlSub.InnerText);
                        break;
                    case name_RemotePortNo_WifiToSerial:
                        userPreferData.SetRecentRemotePortNo_WifiToSerial(xmlSub.InnerText);
                        break;
                    case name_Timeout_WifiToSerial:
                        userPreferData.SetRecentTimeout_WifiToSerial(xmlSub.InnerText);
                        break;
                    case name_NicName_Ethernet:
                        userPreferData.SetRecentNicName_Ethernet(xmlSub.InnerText);
                        break;
                    case name_RemoteIpAddress_Ethernet:
                        userPreferData.SetRecentRemoteIpAddress_Ethernet(xmlSub.InnerText);
                        break;
                    case name_RemotePortNo_Ethernet:
                        userPreferData.SetRecentRemotePortNo_Ethernet(xmlSub.InnerText);
                        break;
                    case name_Timeout_Ethernet:
                        userPreferData.SetRecentTimeout_Ethernet(xmlSub.InnerText);
                        break;
                }
            }
        }
        /// <summary>
        /// Follows the same pattern as the communication loader, but for the CreatePrjParameters
        /// section and its eleven _CreatePrj names.
        /// </summary>
        private void LoadRecentCreatePrjParameters(XmlNode xmlNode_CommParams)
        {
            if (userPreferData == null)
                return;

            foreach (XmlNode xmlSub in xmlNode_CommParams.ChildNodes)
            {
                switch (xmlSub.Name)
                {
                    case name_PortType_CreatePrj:
                        userPreferData.SetRecentPortType_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_ProtocolType_CreatePrj:
                        userPreferData.SetRecentProtocolType_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_SlaveNumberStart_CreatePrj:
                        userPreferData.SetRecentSlaveNumberStart_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_SlaveNumberEnd_CreatePrj:
                        userPreferData.SetRecentSlaveNumberEnd_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_SerialCommPort_CreatePrj:
                        userPreferData.SetRecentSerialCommPort_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_SerialCommBaudrate_CreatePrj:
                        userPreferData.SetRecentSerialCommBaudrate_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_SerialCommTimeout_CreatePrj:
                        userPreferData.SetRecentSerialCommTimeout_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_WifiToSerialNicName_CreatePrj:
                        userPreferData.SetRecentWifiToSerialNicName_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_WifiToSerialRemoteIpAddress_CreatePrj:
                        userPreferData.SetRecentWifiToSerialRemoteIpAddress_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_WifiToSerialRemotePortNo_CreatePrj:
                        userPreferData.SetRecentWifiToSerialRemotePortNo_CreatePrj(xmlSub.InnerText);
                        break;
                    case name_WifiToSerialTimeout_CreatePrj:
                        userPreferData.SetRecentWifiToSerialTimeout_CreatePrj(xmlSub.InnerText);
                        break;
                }
            }
        }
        #endregion 加载配置信息至上级变量

        #region 保存上级变量的配置信息
        /// <summary>
        /// 保存各个的保存功能方法
        /// </summary>
        private System.Collections.Generic.Dictionary<string, SaveMethod> SaveMethods = new System.Collections.Generic.Dictionary<string, SaveMethod>();

        /// <summary>
        /// A name with no saver writes nothing; every name Save passes is registered in the
        /// constructor.
        /// </summary>
        private void Save(XmlDocument xmlDoc, XmlElement xmlNode_Parent, string xmlNodeName)
        {
            if (SaveMethods.ContainsKey(xmlNodeName))
                SaveMethods[xmlNodeName](xmlDoc, xmlNode_Parent);
        }

        /// <summary>
        /// Writes whatever the data object returns, which Save has just set to "1.0".
        /// </summary>
        private void SaveVersion(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            XmlElement xmlElem_version = Xml_AddChildNode(xmlDoc, xmlNode_Parent, nameVersion);
            xmlElem_version.InnerText = userPreferData.GetVersion();
        }
        private void SaveRecentPath(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            XmlElement xmlElem_recentpath = Xml_AddChildNode(xmlDoc, xmlNode_Parent, nameRecentPath);
            xmlElem_recentpath.InnerText = userPreferData.GetRecentPath();
        }
        /// <summary>
        /// A null list writes no RecentFiles element at all, while an empty list writes an empty
        /// one. Array.Reverse works in place on the array GetRecentFileList returned.
        /// </summary>
        private void SaveRecentFiles(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            string[] filesList = userPreferData.GetRecentFileList();
            if (filesList == null)
                return;
            Array.Reverse(filesList);

            XmlElement xmlElem_recentfiles = Xml_AddChildNode(xmlDoc, xmlNode_Parent, nameRecentFiles);
            XmlElement xmlElem_file;

            int count = filesList.Length;
            for (int idx = 0; idx < count; idx ++)
            {
                // One Item element per entry, in the reversed order.
                xmlElem_file = Xml_AddChildNode(xmlDoc, xmlElem_recentfiles, nameItem);
                xmlElem_file.InnerText = filesList[idx];
            }
        }

        /// <summary>
        /// DeviceModel is filled from GetRecentInternalModel, and LoadRecentDeviceParameters hands
        /// the same element to SetRecentDeviceModel.
        /// </summary>
        private void SaveRecentDeviceParameters(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            XmlElement xmlElem_device = Xml_AddChildNode(xmlDoc, xmlNode_Parent, nameDeviceParameters);

            XmlElement xmlElem_deviceSeries = Xml_AddChildNode(xmlDoc, xmlElem_device, nameDeviceSeries);
            xmlElem_deviceSeries.InnerText = userPreferData.GetRecentDeviceSeries();

            XmlElement xmlElem_deviceModel = Xml_AddChildNode(xmlDoc, xmlElem_device, nameDeviceModel);
            xmlElem_deviceModel.InnerText = userPreferData.GetRecentInternalModel();
        }
        /// <summary>
        /// Writes all thirteen communication fields, each as its own child element, under the names
        /// LoadRecentCommParameters switches on.
        /// </summary>
        private void SaveCommParameters(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            XmlElement xmlElem_commParams = Xml_AddChildNode(xmlDoc, xmlNode_Parent, nameCommParameters);

            XmlElement xmlElem_CommPort = Xml_AddChildNode(xmlDoc, xmlElem_commParams, nameCommPort);
            xmlElem_CommPort.InnerText = userPreferData.GetRecentSerialCommPort();

            XmlElement xmlElem_Baudrate = Xml_AddChildNode(xmlDoc, xmlElem_commParams, nameCommBaudrate);
            xmlElem_Baudrate.InnerText = userPreferData.GetRecentSerialCommBaudrate();

            XmlElement xmlElem_PortType = Xml_AddChildNode(xmlDoc, xmlElem_commParams, namePortType);
            xmlElem_PortType.InnerText = userPreferData.GetRecentPortType();

            XmlElement xmlElem_ProtocolType = Xml_AddChildNode(xmlDoc, xmlElem_commParams, nameProtocolType);
            xmlElem_ProtocolType.InnerText = userPreferData.GetRecentProtocolType();

            XmlElement xmlElem_SerialCommTimeout = Xml_AddChildNode(xmlDoc, xmlElem_commParams, nameSerialCommTimeout);
            xmlElem_SerialCommTimeout.InnerText = userPreferData.GetRecentSerialCommTimeout();

            XmlElement xmlElem_NicName_WifiToSerial = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_NicName_WifiToSerial);
            xmlElem_NicName_WifiToSerial.InnerText = userPreferData.GetRecentNicName_WifiToSerial();

            XmlElement xmlElem_RemoteIpAddress_WifiToSerial = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_RemoteIpAddress_WifiToSerial);
            xmlElem_RemoteIpAddress_WifiToSerial.InnerText = userPreferData.GetRecentRemoteIpAddress_WifiToSerial();

            XmlElement xmlElem_RemotePortNo_WifiToSerial = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_RemotePortNo_WifiToSerial);
            xmlElem_RemotePortNo_WifiToSerial.InnerText = userPreferData.GetRecentRemotePortNo_WifiToSerial();

            XmlElement xmlElem_Timeout_WifiToSerial = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_Timeout_WifiToSerial);
            xmlElem_Timeout_WifiToSerial.InnerText = userPreferData.GetRecentTimeout_WifiToSerial();

            XmlElement xmlElem_NicName_Ethernet = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_NicName_Ethernet);
            xmlElem_NicName_Ethernet.InnerText = userPreferData.GetRecentNicName_Ethernet();

            // The variable is reused for the remaining Ethernet fields, but each Xml_AddChildNode
            // call still creates and appends a separate element.
            xmlElem_NicName_Ethernet = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_RemoteIpAddress_Ethernet);
            xmlElem_NicName_Ethernet.InnerText = userPreferData.GetRecentRemoteIpAddress_Ethernet();

            xmlElem_NicName_Ethernet = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_RemotePortNo_Ethernet);
            xmlElem_NicName_Ethernet.InnerText = userPreferData.GetRecentRemotePortNo_Ethernet();

            xmlElem_NicName_Ethernet = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_Timeout_Ethernet);
            xmlElem_NicName_Ethernet.InnerText = userPreferData.GetRecentTimeout_Ethernet();
        }

        /// <summary>
        /// Writes the eleven project-creation fields under CreatePrjParameters, using the names
        /// LoadRecentCreatePrjParameters reads back.
        /// </summary>
        private void SaveCreatePrjParameters(XmlDocument xmlDoc, XmlElement xmlNode_Parent)
        {
            XmlElement xmlElem_commParams = Xml_AddChildNode(xmlDoc, xmlNode_Parent, name_CreatePrj);

            XmlElement xmlElem_PortType_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_PortType_CreatePrj);
            xmlElem_PortType_CreatePrj.InnerText = userPreferData.GetRecentPortType_CreatePrj();

            XmlElement xmlElem_ProtocolType_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_ProtocolType_CreatePrj);
            xmlElem_ProtocolType_CreatePrj.InnerText = userPreferData.GetRecentProtocolType_CreatePrj();

            XmlElement xmlElem_SlaveNumberStart_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_SlaveNumberStart_CreatePrj);
            xmlElem_SlaveNumberStart_CreatePrj.InnerText = userPreferData.GetRecentSlaveNumberStart_CreatePrj();

            XmlElement xmlElem_SlaveNumberEnd_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_SlaveNumberEnd_CreatePrj);
            xmlElem_SlaveNumberEnd_CreatePrj.InnerText = userPreferData.GetRecentSlaveNumberEnd_CreatePrj();

            XmlElement xmlElem_SerialCommPort_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_SerialCommPort_CreatePrj);
            xmlElem_SerialCommPort_CreatePrj.InnerText = userPreferData.GetRecentSerialCommPort_CreatePrj();

            XmlElement xmlElem_SerialCommBaudrate_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_SerialCommBaudrate_CreatePrj);
            xmlElem_SerialCommBaudrate_CreatePrj.InnerText = userPreferData.GetRecentSerialCommBaudrate_CreatePrj();

            XmlElement xmlElem_SerialCommTimeout_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_SerialCommTimeout_CreatePrj);
            xmlElem_SerialCommTimeout_CreatePrj.InnerText = userPreferData.GetRecentSerialCommTimeout_CreatePrj();

            XmlElement xmlElem_WifiToSerialNicName_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_WifiToSerialNicName_CreatePrj);
            xmlElem_WifiToSerialNicName_CreatePrj.InnerText = userPreferData.GetRecentWifiToSerialNicName_CreatePrj();

            XmlElement xmlElem_WifiToSerialRemoteIpAddress_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_WifiToSerialRemoteIpAddress_CreatePrj);
            xmlElem_WifiToSerialRemoteIpAddress_CreatePrj.InnerText = userPreferData.GetRecentWifiToSerialRemoteIpAddress_CreatePrj();

            XmlElement xmlElem_WifiToSerialRemotePortNo_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_WifiToSerialRemotePortNo_CreatePrj);
            xmlElem_WifiToSerialRemotePortNo_CreatePrj.InnerText = userPreferData.GetRecentWifiToSerialRemotePortNo_CreatePrj();

            XmlElement xmlElem_WifiToSerialTimeout_CreatePrj = Xml_AddChildNode(xmlDoc, xmlElem_commParams, name_WifiToSerialTimeout_CreatePrj);
            xmlElem_WifiToSerialTimeout_CreatePrj.InnerText = userPreferData.GetRecentWifiToSerialTimeout_CreatePrj();
        }

        /// <summary>
        /// Appends the root after the declaration; an XmlDocument accepts only one root element, so
        /// this is called once per document.
        /// </summary>
        private XmlElement Xml_AddRootNode(XmlDocument xmlDoc, string root_Name)
        {
            XmlElement xmlElem_root = xmlDoc.CreateElement(root_Name);
            xmlDoc.AppendChild(xmlElem_root);
            return xmlElem_root;
        }
        /// <summary>
        /// Creates the element in xmlDoc, which must own xmlNode_Parent, and appends it as the last
        /// child, so call order sets element order.
        /// </summary>
        private XmlElement Xml_AddChildNode(XmlDocument xmlDoc, XmlElement xmlNode_Parent, string child_Name)
        {
            XmlElement xmlElem_child = xmlDoc.CreateElement(child_Name);
            xmlNode_Parent.AppendChild(xmlElem_child);
            return xmlElem_child;
        }
        #endregion 保存上级变量的配置信息
    }
}
