using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace PortComm.Port
{
    /// <summary>
    /// Port type information class.
    /// </summary>
    public class PortTypeInfo
    {
    }
}
