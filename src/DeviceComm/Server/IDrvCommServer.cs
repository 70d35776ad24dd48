/*
 * Declares the drive requests of a comm server, each returning a uint status for a client
 * connection id, plus ReadStatus polling and ReadBuffer for getting the reply.
 */
using PortComm.Server;

namespace DeviceComm.Server
{
    public interface IDrvCommServer
    {
        uint ReadPn(uint clientID, uint[] cmd);
        uint WritePn(uint clientID, uint[] cmd, byte[] buffer);

        uint ReadCanBusConfig(uint clientID);
        uint ReadPnByCanBus(uint clientID, uint[] cmd);
        uint WritePnByCanBus(uint clientID, uint[] cmd, byte[] buffer);

        uint ReadStatus(uint clientID);
        uint ReadBuffer(uint clientID, uint byteSize, byte[] buffer);
    }
}
