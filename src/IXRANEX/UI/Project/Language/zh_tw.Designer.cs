namespace IXRANEX.UI.Project.Language {
    /// <summary>
    ///   Provides localized strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class zh_tw {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zh_tw() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IXRANEX.UI.Project.Language.zh_tw", typeof(zh_tw).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 离线创建.
        /// </summary>
        internal static string CreateNewProject_Offline {
            get {
                return ResourceManager.GetString("CreateNewProject_Offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 联机创建.
        /// </summary>
        internal static string CreateNewProject_Online {
            get {
                return ResourceManager.GetString("CreateNewProject_Online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 620平台基础型.
        /// </summary>
        internal static string CreateProj_620BasicDescription {
            get {
                return ResourceManager.GetString("CreateProj_620BasicDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 620平台增强型.
        /// </summary>
        internal static string CreateProj_620PlusDescription {
            get {
                return ResourceManager.GetString("CreateProj_620PlusDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 620平台增强型+锁存.
        /// </summary>
        internal static string CreateProj_620ResolverDescription {
            get {
                return ResourceManager.GetString("CreateProj_620ResolverDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 浏览.
        /// </summary>
        internal static string CreateProj_Browse {
            get {
                return ResourceManager.GetString("CreateProj_Browse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 总线类型：.
        /// </summary>
        internal static string CreateProj_BusType {
            get {
                return ResourceManager.GetString("CreateProj_BusType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消.
        /// </summary>
        internal static string CreateProj_Cancel {
            get {
                return ResourceManager.GetString("CreateProj_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 是否需要中断工程创建?.
        /// </summary>
        internal static string CreateProj_CancelCreate {
            get {
                return ResourceManager.GetString("CreateProj_CancelCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【工程保存名称】&lt;br /&gt;1：可用英文、数字、下划线、连字符&lt;br /&gt;2：不可包含以下字符 \ / : &apos; &quot; &lt; &gt; * ?  。 .&lt;/b&gt;.
        /// </summary>
        internal static string CreateProj_CheckNameNote {
            get {
                return ResourceManager.GetString("CreateProj_CheckNameNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【工程保存路径】&lt;br /&gt;1：保存路径不可包含以下字符 :  * ? &apos; &quot; &lt; &gt; | &lt;/b&gt;.
        /// </summary>
        internal static string CreateProj_CheckPathNote {
            get {
                return ResourceManager.GetString("CreateProj_CheckPathNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 关闭页面.
        /// </summary>
        internal static string CreateProj_CloseWindow {
            get {
                return ResourceManager.GetString("CreateProj_CloseWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建工程.
        /// </summary>
        internal static string CreateProj_Create {
            get {
                return ResourceManager.GetString("CreateProj_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 联机创建工程.
        /// </summary>
        internal static string CreateProj_CreateOnline {
            get {
                return ResourceManager.GetString("CreateProj_CreateOnline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D-BUS主机.
        /// </summary>
        internal static string CreateProj_DbusMaster {
            get {
                return ResourceManager.GetString("CreateProj_DbusMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to D-BUS从机.
        /// </summary>
        internal static string CreateProj_DbusSlave {
            get {
                return ResourceManager.GetString("CreateProj_DbusSlave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 描述:.
        /// </summary>
        internal static string CreateProj_Description {
            get {
                return ResourceManager.GetString("CreateProj_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 固件版本:.
        /// </summary>
        internal static string CreateProj_FirmwareVersion {
            get {
                return ResourceManager.GetString("CreateProj_FirmwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【型号】&lt;br /&gt;请选配需要创建的型号.
        /// </summary>
        internal static string CreateProj_InvalidModelNote {
            get {
                return ResourceManager.GetString("CreateProj_InvalidModelNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【工程保存名称】&lt;br /&gt;你输入的工程名无效，请重新输入.
        /// </summary>
        internal static string CreateProj_InvalidNameNote {
            get {
                return ResourceManager.GetString("CreateProj_InvalidNameNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【工程保存路径】&lt;br /&gt;你输入的保存路径无效，请重新选择.
        /// </summary>
        internal static string CreateProj_InvalidPathNote {
            get {
                return ResourceManager.GetString("CreateProj_InvalidPathNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;&lt;br /&gt;&lt;br /&gt;【创建工程】&lt;br /&gt;请先连接设备,确认通讯畅通后再进行工程创建.
        /// </summary>
        internal static string CreateProj_OnlineCreateNote {
            get {
                return ResourceManager.GetString("CreateProj_OnlineCreateNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请选择型号.
        /// </summary>
        internal static string CreateProj_PleaseSelectModel {
            get {
                return ResourceManager.GetString("CreateProj_PleaseSelectModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请选择工程的保存路径.
        /// </summary>
        internal static string CreateProj_PleaseSelectSavePath {
            get {
                return ResourceManager.GetString("CreateProj_PleaseSelectSavePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 脉冲方式：.
        /// </summary>
        internal static string CreateProj_PortType {
            get {
                return ResourceManager.GetString("CreateProj_PortType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 产品系列:.
        /// </summary>
        internal static string CreateProj_ProductSeries {
            get {
                return ResourceManager.GetString("CreateProj_ProductSeries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 工程名称:.
        /// </summary>
        internal static string CreateProj_ProjectName {
            get {
                return ResourceManager.GetString("CreateProj_ProjectName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 脉冲方式：.
        /// </summary>
        internal static string CreateProj_PulseType {
            get {
                return ResourceManager.GetString("CreateProj_PulseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建完成后自动保存：.
        /// </summary>
        internal static string CreateProj_SaveAfterCreate {
            get {
                return ResourceManager.GetString("CreateProj_SaveAfterCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 保存路径:.
        /// </summary>
        internal static string CreateProj_SavePath {
            get {
                return ResourceManager.GetString("CreateProj_SavePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 保存至工程.
        /// </summary>
        internal static string CreateProj_SaveProject {
            get {
                return ResourceManager.GetString("CreateProj_SaveProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请选择D-BUS节点类型.
        /// </summary>
        internal static string CreateProj_SelectDbusNodeType {
            get {
                return ResourceManager.GetString("CreateProj_SelectDbusNodeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请选择型号:.
        /// </summary>
        internal static string CreateProj_SelectModel {
            get {
                return ResourceManager.GetString("CreateProj_SelectModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 串口号：.
        /// </summary>
        internal static string CreateProj_SerialPort {
            get {
                return ResourceManager.GetString("CreateProj_SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 离线创建工程.
        /// </summary>
        internal static string CreateProj_Title {
            get {
                return ResourceManager.GetString("CreateProj_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI系统透传.
        /// </summary>
        internal static string CreateProj_WiFiPassThrough {
            get {
                return ResourceManager.GetString("CreateProj_WiFiPassThrough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI转串口.
        /// </summary>
        internal static string CreateProj_WifiToSerialPort {
            get {
                return ResourceManager.GetString("CreateProj_WifiToSerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已中断创建.
        /// </summary>
        internal static string CreateProject_OperationCancelled {
            get {
                return ResourceManager.GetString("CreateProject_OperationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 620PLC工程.机器人.
        /// </summary>
        internal static string DefaultProjectName_Epro {
            get {
                return ResourceManager.GetString("DefaultProjectName_Epro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 620PLC工程.伺服.
        /// </summary>
        internal static string DefaultProjectName_Lorvebex {
            get {
                return ResourceManager.GetString("DefaultProjectName_Lorvebex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DI/DO 工作电压为 24V DC.
        /// </summary>
        internal static string DiDoVoltageIsDC24V {
            get {
                return ResourceManager.GetString("DiDoVoltageIsDC24V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DI/DO 工作电压为 5V DC.
        /// </summary>
        internal static string DiDoVoltageIsDC5V {
            get {
                return ResourceManager.GetString("DiDoVoltageIsDC5V", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请使用交叉线连接网口或者检查本机IP是否正确.
        /// </summary>
        internal static string Online_AbnormalNetworkConnection {
            get {
                return ResourceManager.GetString("Online_AbnormalNetworkConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 编译日期：.
        /// </summary>
        internal static string Online_BuildDate {
            get {
                return ResourceManager.GetString("Online_BuildDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 取消.
        /// </summary>
        internal static string Online_Cancel {
            get {
                return ResourceManager.GetString("Online_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 请检查:.
        /// </summary>
        internal static string Online_CheckError1 {
            get {
                return ResourceManager.GetString("Online_CheckError1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 通讯端口：.
        /// </summary>
        internal static string Online_CommPort {
            get {
                return ResourceManager.GetString("Online_CommPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已经建立TCP/IP连接...
        /// </summary>
        internal static string Online_ConnectionEstablished {
            get {
                return ResourceManager.GetString("Online_ConnectionEstablished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已经断开TCP/IP连接...
        /// </summary>
        internal static string Online_ConnetionClosed {
            get {
                return ResourceManager.GetString("Online_ConnetionClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 控制器类型：.
        /// </summary>
        internal static string Online_ControlType {
            get {
                return ResourceManager.GetString("Online_ControlType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 创建工程.
        /// </summary>
        internal static string Online_CreateProject {
            get {
                return ResourceManager.GetString("Online_CreateProject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在尝试连接设备...
        /// </summary>
        internal static string Online_DetectDevice {
            get {
                return ResourceManager.GetString("Online_DetectDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在检测有线端口...
        /// </summary>
        internal static string Online_DetectEthernetPorts {
            get {
                return ResourceManager.GetString("Online_DetectEthernetPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在检测串口...
        /// </summary>
        internal static string Online_DetectSerialPorts {
            get {
                return ResourceManager.GetString("Online_DetectSerialPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在检测WIFI端口...
        /// </summary>
        internal static string Online_DetectWifiPorts {
            get {
                return ResourceManager.GetString("Online_DetectWifiPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 发现设备节点：.
        /// </summary>
        internal static string Online_DeviceFound {
            get {
                return ResourceManager.GetString("Online_DeviceFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 读取设备信息出错,当前网络不可用.
        /// </summary>
        internal static string Online_DeviceInfoCheckError {
            get {
                return ResourceManager.GetString("Online_DeviceInfoCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 读取设备信息失败,当前连接不可用.
        /// </summary>
        internal static string Online_DeviceInfoFail {
            get {
                return ResourceManager.GetString("Online_DeviceInfoFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 设备序列号：.
        /// </summary>
        internal static string Online_DeviceSn {
            get {
                return ResourceManager.GetString("Online_DeviceSn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 通讯失败或者地址超出模块范围.
        /// </summary>
        internal static string Online_DisconnectedOrRangeError {
            get {
                return ResourceManager.GetString("Online_DisconnectedOrRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 驱动器软件版本：.
        /// </summary>
        internal static string Online_DriveSoftVersion {
            get {
                return ResourceManager.GetString("Online_DriveSoftVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在尝试建立TCP/IP连接...
        /// </summary>
        internal static string Online_EstablishNetConnetion {
            get {
                return ResourceManager.GetString("Online_EstablishNetConnetion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 网口号：.
        /// </summary>
        internal static string Online_EthernetPort {
            get {
                return ResourceManager.GetString("Online_EthernetPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 有线端口检测完成.
        /// </summary>
        internal static string Online_FollowEthernetPortsDetected {
            get {
                return ResourceManager.GetString("Online_FollowEthernetPortsDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 串口检测完成.
        /// </summary>
        internal static string Online_FollowPortsDetected {
            get {
                return ResourceManager.GetString("Online_FollowPortsDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI端口检测完成.
        /// </summary>
        internal static string Online_FollowWifiPortsDetected {
            get {
                return ResourceManager.GetString("Online_FollowWifiPortsDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 通讯失败，与设备握手失败，请检查设备情况后重试.
        /// </summary>
        internal static string Online_HandshakeFail {
            get {
                return ResourceManager.GetString("Online_HandshakeFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 与设备握手成功！.
        /// </summary>
        internal static string Online_HandshakeOK {
            get {
                return ResourceManager.GetString("Online_HandshakeOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正与设备握手...
        /// </summary>
        internal static string Online_HandshakeWithDevice {
            get {
                return ResourceManager.GetString("Online_HandshakeWithDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 控制器型号：.
        /// </summary>
        internal static string Online_Model {
            get {
                return ResourceManager.GetString("Online_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未发现设备节点.
        /// </summary>
        internal static string Online_NoDeviceFound {
            get {
                return ResourceManager.GetString("Online_NoDeviceFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无有线端口.
        /// </summary>
        internal static string Online_NoEthernetPorts {
            get {
                return ResourceManager.GetString("Online_NoEthernetPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无串口.
        /// </summary>
        internal static string Online_NoSerialPorts {
            get {
                return ResourceManager.GetString("Online_NoSerialPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无串口,请检查串口是否插入或驱动是否安装.
        /// </summary>
        internal static string Online_NoSerialPortsCheck {
            get {
                return ResourceManager.GetString("Online_NoSerialPortsCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 设备型号暂不支持.
        /// </summary>
        internal static string Online_NoSupportServoDevice {
            get {
                return ResourceManager.GetString("Online_NoSupportServoDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未连接WIFI热点.
        /// </summary>
        internal static string Online_NotConnectWifi {
            get {
                return ResourceManager.GetString("Online_NotConnectWifi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 无WIFI端口.
        /// </summary>
        internal static string Online_NoWifiPorts {
            get {
                return ResourceManager.GetString("Online_NoWifiPorts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已中断创建工程.
        /// </summary>
        internal static string Online_OperationCancelled {
            get {
                return ResourceManager.GetString("Online_OperationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 端口已关闭.
        /// </summary>
        internal static string Online_PortIsClosed {
            get {
                return ResourceManager.GetString("Online_PortIsClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 端口已打开.
        /// </summary>
        internal static string Online_PortIsOpened {
            get {
                return ResourceManager.GetString("Online_PortIsOpened", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 端口打开失败.
        /// </summary>
        internal static string Online_PortOpenError {
            get {
                return ResourceManager.GetString("Online_PortOpenError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 脉冲方式：.
        /// </summary>
        internal static string Online_PortType {
            get {
                return ResourceManager.GetString("Online_PortType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 脉冲方式：.
        /// </summary>
        internal static string Online_PulseType {
            get {
                return ResourceManager.GetString("Online_PulseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 正在读取设备信息...
        /// </summary>
        internal static string Online_ReadDeviceInfo {
            get {
                return ResourceManager.GetString("Online_ReadDeviceInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 设备信息读取成功.
        /// </summary>
        internal static string Online_ReadDeviceOK {
            get {
                return ResourceManager.GetString("Online_ReadDeviceOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 读写操作失败.
        /// </summary>
        internal static string Online_ReadWriteException {
            get {
                return ResourceManager.GetString("Online_ReadWriteException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 远程站地址：.
        /// </summary>
        internal static string Online_RemoteStation {
            get {
                return ResourceManager.GetString("Online_RemoteStation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 扫描完成.
        /// </summary>
        internal static string Online_ScanFinish {
            get {
                return ResourceManager.GetString("Online_ScanFinish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 开始扫描节点...
        /// </summary>
        internal static string Online_ScanStart {
            get {
                return ResourceManager.GetString("Online_ScanStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 选择设备节点.
        /// </summary>
        internal static string Online_SelectDeviceTitle {
            get {
                return ResourceManager.GetString("Online_SelectDeviceTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 已选设备节点：.
        /// </summary>
        internal static string Online_SelectedDevice {
            get {
                return ResourceManager.GetString("Online_SelectedDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 选择设备节点,进入下一阶段.
        /// </summary>
        internal static string Online_SelectToCreateNote {
            get {
                return ResourceManager.GetString("Online_SelectToCreateNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 串口号：.
        /// </summary>
        internal static string Online_SerialPort {
            get {
                return ResourceManager.GetString("Online_SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 远程站超出范围.
        /// </summary>
        internal static string Online_SlaveRangeException {
            get {
                return ResourceManager.GetString("Online_SlaveRangeException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI热点：.
        /// </summary>
        internal static string Online_WifiFort {
            get {
                return ResourceManager.GetString("Online_WifiFort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI转串口.
        /// </summary>
        internal static string Online_WifiToSerialPort {
            get {
                return ResourceManager.GetString("Online_WifiToSerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 操作.
        /// </summary>
        internal static string Online_XXNumber {
            get {
                return ResourceManager.GetString("Online_XXNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 未发现设备节点.
        /// </summary>
        internal static string OnlineScan_NoDeviceFound {
            get {
                return ResourceManager.GetString("OnlineScan_NoDeviceFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 涉及WIFI连接设置(SSID/密码等)在前置IO中完成.
        /// </summary>
        internal static string WifiPassThrough_CommParam {
            get {
                return ResourceManager.GetString("WifiPassThrough_CommParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI目标IP地址.
        /// </summary>
        internal static string WifiPassThrough_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemoteIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI目标Port端口.
        /// </summary>
        internal static string WifiPassThrough_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 涉及WIFI连接设置(SSID/密码,串口参数等)在前置IO中完成.
        /// </summary>
        internal static string WifiToSerialPort_CommParam {
            get {
                return ResourceManager.GetString("WifiToSerialPort_CommParam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modbus TCP协议？.
        /// </summary>
        internal static string WifiToSerialPort_Modbus {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Modbus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI对象程控端口.
        /// </summary>
        internal static string WifiToSerialPort_ProgPort {
            get {
                return ResourceManager.GetString("WifiToSerialPort_ProgPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WIFI对象通讯协议:.
        /// </summary>
        internal static string WifiToSerialPort_Protocol {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Protocol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 远端IP地址.
        /// </summary>
        internal static string WifiToSerialPort_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemoteIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 远端Port端口.
        /// </summary>
        internal static string WifiToSerialPort_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 远端从站节点.
        /// </summary>
        internal static string WifiToSerialPort_SlaveRange {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 通讯超时时间(ms).
        /// </summary>
        internal static string WifiToSerialPort_Timeout {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Timeout", resourceCulture);
            }
        }
    }
}
