/*
 * Overrides every protocol operation of the Ethernet-to-serial server base so that each call
 * immediately returns 0. Arguments are ignored, no frame is built, no client state changes, and
 * ReadStatus reports 0 whatever the client's state.
 */
using PortComm.Ethernet;

namespace DeviceComm.Server
{
    public class DrvProgEthernetToSerialServer : EthernetToSerialServer
    {
        public override uint ReadPn(uint clientID, uint[] cmd)
        {
            return 0;
        }

        public override uint WritePn(uint clientID, uint[] cmd, byte[] buffer)
        {
            return 0;
        }

        public override uint ReadCanBusConfig(uint clientID)
        {
            return 0;
        }

        public override uint ReadPnByCanBus(uint clientID, uint[] cmd)
        {
            return 0;
        }

        public override uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer)
        {
            return 0;
        }

        public override uint ReadStatus(uint clientID)
        {
            return 0;
        }

        public override uint ReadBuffer(uint clientID, uint byteSize, byte[] buffer)
        {
            return 0;
        }
    }
}
