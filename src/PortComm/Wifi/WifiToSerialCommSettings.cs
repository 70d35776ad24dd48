//

namespace PortComm.Wifi
{
    /// <summary>
    /// Text form of the Wi-Fi-to-serial settings, kept as strings so empty values survive round
    /// trips.
    /// </summary>
    public class WifiToSerialCommSettings
    {
        //
        private string nicName = "";
        /// <summary>
        /// Setters store any string as given, including null; the empty-string default holds only
        /// until a value is assigned.
        /// </summary>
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
        private string remoteIpAddress = "";
        /// <summary>
        /// Address and port number are held as text; nothing here parses or range-checks them.
        /// </summary>
        public string RemoteIpAddress { get { return remoteIpAddress; } set { remoteIpAddress = value; } }
        //
        private string remotePortNo = "";
        public string RemotePortNo { get { return remotePortNo; } set { remotePortNo = value; } }
        //
        private string timeout = "";
        /// <summary>
        /// Timeout is text too, so a non-numeric value is kept as is.
        /// </summary>
        public string Timeout { get { return timeout; } set { timeout = value; } }
        
        //
        public void CopyFrom(WifiToSerialCommSettings settings) {
            // All seven fields are copied; strings are immutable, so the two objects stay
            // independent afterwards. A null argument throws NullReferenceException here.
            nicName = settings.nicName;
            nicMac = settings.nicMac;
            nicId = settings.nicId;
            nicDescription = settings.nicDescription;
            remoteIpAddress = settings.remoteIpAddress;
            remotePortNo = settings.remotePortNo;
            timeout = settings.timeout;
        }

    }
}
