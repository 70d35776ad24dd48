/*
 * Derives directly from CommServer and overrides every protocol operation to return 0 immediately.
 * The client ID, command values and buffer are ignored, no frame is built, and no client state
 * changes, so ReadStatus is always 0.
 */
using PortComm.Client;
using PortComm.Server;

namespace DeviceComm.Server
{
    public class DrvProgWifiServer : CommServer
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
