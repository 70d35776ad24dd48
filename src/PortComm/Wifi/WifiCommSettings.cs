//

namespace PortComm.Wifi
{
    /// <summary>
    /// Holds Wi-Fi settings as unparsed strings that default to empty; CopyFrom copies both fields
    /// and throws NullReferenceException for a null source.
    /// </summary>
    public class WifiCommSettings
    {
        //
        private string portName = "";
        public string PortName { get { return portName; } set { portName = value; } }
        //
        private string timeout = "";
        public string Timeout { get { return timeout; } set { timeout = value; } }
        
        //
        public void CopyFrom(WifiCommSettings settings) {
            portName = settings.portName;
            timeout = settings.timeout;
        }

    }
}
