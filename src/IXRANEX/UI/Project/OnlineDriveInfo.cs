/*
 * Holds what is known about one drive found online: settings for four communication transports,
 * numeric codes for the physical port and protocol, a device serial number, five ushort values and
 * a DriveInfo reference. The four settings objects are created with each instance and exposed only
 * through getters, so callers change them in place rather than replacing them. Every other member
 * is a plain get/set field with no checks, and nothing here ties PhyPortType to a particular
 * settings object.
 */
using PortComm.Serial;
using PortComm.Ethernet;
using PortComm.Wifi;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.UI.Project
{
    public class OnlineDriveInfo
    {
        /// <summary>
        /// Each settings object is created once per instance and never reassigned here, so a
        /// reference taken from the matching property stays valid for the object's whole life.
        /// </summary>
        private SerialCommSettings serialSettings = new SerialCommSettings();
        private EthernetCommSettings ethernetSettings = new EthernetCommSettings();
        private WifiCommSettings wifiSettings = new WifiCommSettings();
        private WifiToSerialCommSettings wifiToSerialSettings = new WifiToSerialCommSettings();

        /// <summary>
        /// Stored as a bare code; the setter neither checks its range nor matches it against the
        /// settings objects.
        /// </summary>
        private uint phyPortType;
        private uint protocolType;
        private uint deviceSn;
        private ushort pn1325;
        private ushort pn1328;
        private ushort pn1333;
        private ushort pn1334;
        private ushort pn1335;
        /// <summary>
        /// Null until DrvInfo is set, because this class never creates one.
        /// </summary>
        private DriveInfo drvInfo;

        
        public uint PhyPortType
        {
            get { return phyPortType; }
            set { phyPortType = value; }
        }

        public uint ProtocolType
        {
            get { return protocolType; }
            set { protocolType = value; }
        }

        public SerialCommSettings SerialSettings
        {
            get { return serialSettings; }
        }

        public EthernetCommSettings EthernetSettings
        {
            get { return ethernetSettings; }
        }

        public WifiCommSettings WifiSettings
        {
            get { return wifiSettings; }
        }

        public WifiToSerialCommSettings WifiToSerialSettings
        {
            get { return wifiToSerialSettings; }
        }

        public ushort Pn1325
        {
            get { return pn1325;}
            set { pn1325 = value;}
        }

        public ushort Pn1328
        {
            get { return pn1328; }
            set { pn1328 = value; }
        }

        public ushort Pn1333
        {
            get { return pn1333; }
            set { pn1333 = value; }
        }

        public ushort Pn1334
        {
            get { return pn1334; }
            set { pn1334 = value; }
        }

        public ushort Pn1335
        {
            get { return pn1335; }
            set { pn1335 = value; }
        }

        public DriveInfo DrvInfo
        {
            get { return drvInfo; }
            set { drvInfo = value; }
        }

        public uint DeviceSn
        {
            get { return deviceSn; }
            set { deviceSn = value; }
        }

        /// <summary>
        /// Leaves the numeric fields at zero and DrvInfo null; only the four settings objects are
        /// ready after construction.
        /// </summary>
        public OnlineDriveInfo()
        {
        }


    }
}
