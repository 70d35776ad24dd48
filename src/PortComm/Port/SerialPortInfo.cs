using System.IO.Ports;

namespace PortComm.Port
{
    /// <summary>
    /// Serial port information class.
    /// </summary>
    public class SerialPortInfo
    {
    }
}
