/*
 * Holds a physical port type code and a protocol type code as plain read-write uint properties,
 * with no validation and zero as their default.
 */
namespace DeviceComm
{
    public class DriveCommParam
    {
        private uint phyPortType;
        private uint protocolType;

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
    }
}
