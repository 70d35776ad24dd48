namespace PortComm.Serial
{
    /// <summary>
    ///     Serial Port Base Class
    /// </summary> 
    public class SerialPortBase
    {
        /// <summary>
        /// Fields are protected so derived ports set isOpen and portName on open and close.
        /// </summary>
        protected bool isOpen = false;
        protected string portName = "";
        protected string theExceptionMessage = "";


        /// <summary>
        ///     ▶ PortName
        /// </summary>
        public string PortName { get { return portName; } }
        /// <summary>
        ///     ▶ Is Port Open State (Conection State of Server)
        /// </summary>
        public bool IsOpen { get { return isOpen; } }
        
        /// <summary>
        ///    ▶ 예외 메시지
        /// </summary>
        public string ExceptionMessage { get { return theExceptionMessage; } }

        /// <summary>
        ///     ▣ 시리얼 포트를 연다.
        /// </summary>
        public virtual uint Open(SerialPortParam param)
        {
            // The base returns 10 from every method instead of an ERROR code.
            return 10;
        }

        /// <summary>
        ///     ▣ Write Process (blocking API)
        /// </summary>
        public virtual uint Write(byte[] buffer, uint byteSize)
        {
            return 10;
        }

        /// <summary>
        ///     ▣ Read Process (blocking API)
        /// </summary> 
        public virtual uint Read(byte[] buffer, uint byteSize, uint timeout_ms)
        {
            return 10;
        }

        /// <summary>
        ///     ▣ 시리얼 포트를 닫는다.
        /// </summary>
        public virtual uint Close()
        {
            return 10;
        }
    }
}
