//

namespace PortComm.Serial
{
    /// <summary>
    /// Holds serial settings as unparsed strings, each defaulting to empty; nothing here converts
    /// them.
    /// </summary>
    public class SerialCommSettings {
        //
        private string portName = "";
        public string PortName { get { return portName; } set { portName = value; } }
        //
        private string baudrate = "";
        public string Baudrate { get { return baudrate; } set { baudrate = value; } }
        //
        private string timeout = "";
        public string Timeout { get { return timeout; } set { timeout = value; } }
        
        //
        public void CopyFrom(SerialCommSettings settings) {
            // Copies all three private fields of the other instance; a null settings throws
            // NullReferenceException.
            portName = settings.portName;
            baudrate = settings.baudrate;
            timeout = settings.timeout;
        }

    }
}
