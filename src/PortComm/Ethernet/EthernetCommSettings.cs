using System;

namespace PortComm.Ethernet
{
    /// <summary>
    /// Ethernet communication settings class.
    /// </summary>
    public class EthernetCommSettings
    {
        /// <summary>
        /// Nic Name.
        /// </summary>
        private String nicName = "";
        /// <summary>
        /// Nic Name.
        /// </summary>
        public String NicName { get { return nicName; } set { nicName = value; } }

        /// <summary>
        /// Nic MAC.
        /// </summary>
        private String nicMac = "";
        /// <summary>
        /// Nic MAC.
        /// </summary>
        public String NicMac { get { return nicMac; } set { nicMac = value; } }

        /// <summary>
        /// Nic ID.
        /// </summary>
        private String nicId = "";
        /// <summary>
        /// Nic ID.
        /// </summary>
        public String NicId { get { return nicId; } set { nicId = value; } }

        /// <summary>
        /// Nic description.
        /// </summary>
        private String nicDescription = "";
        /// <summary>
        /// Nic description.
        /// </summary>
        public String NicDescription { get { return nicDescription; } set { nicDescription = value; } }

        /// <summary>
        /// Remote IP address.
        /// </summary>
        private String remoteIpAddress = "";
        /// <summary>
        /// Remote IP address.
        /// </summary>
        public String RemoteIpAddress { get { return remoteIpAddress; } set { remoteIpAddress = value; } }

        /// <summary>
        /// Remote port No.
        /// </summary>
        private String remotePortNo = "";
        /// <summary>
        /// Remote port No.
        /// </summary>
        public String RemotePortNo { get { return remotePortNo; } set { remotePortNo = value; } }

        /// <summary>
        /// Timeout.
        /// </summary>
        private String timeout = "";
        /// <summary>
        /// Timeout.
        /// </summary>
        public String Timeout { get { return timeout; } set { timeout = value; } }

        /// <summary>
        /// Copy from another NIC communication settings object.
        /// </summary>
        /// <param name="settings">NIC communication settings object.</param>
        public void CopyFrom(EthernetCommSettings settings)
        {
            nicName = settings.nicName;
            nicMac = settings.nicMac;
            nicId = settings.nicId;
            nicDescription = settings.nicDescription;

            // Strings are immutable, so sharing the references with the source object is enough to
            // make an independent copy.
            remoteIpAddress = settings.remoteIpAddress;
            remotePortNo = settings.remotePortNo;

            // A null settings argument throws NullReferenceException at the first copy.
            timeout = settings.timeout;
        }
    }
}
