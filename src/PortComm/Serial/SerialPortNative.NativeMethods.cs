using System;
using System.Runtime.InteropServices;

namespace PortComm.Serial
{
    /// <summary>
    /// Serial port communication status.
    /// </summary>
    public static class SerialCommStatus
    {
        /// <summary>
        /// These are status values returned by the native SerialPort_* functions; 0 means success.
        /// </summary>
        public const UInt32 SERIAL_PORT_NO_ERROR = 0;
        public const UInt32 SERIAL_PORT_FAIL_TO_MALLOC = 1;
        public const UInt32 SERIAL_PORT_FAIL_TO_CREATE_FILE = 2;
        public const UInt32 SERIAL_PORT_FAIL_TO_SETUP_BUFFER = 3;
        public const UInt32 SERIAL_PORT_FAIL_TO_SETUP_TIMEOUTS = 4;
        public const UInt32 SERIAL_PORT_FAIL_TO_PURGE_COMM = 5;
        public const UInt32 SERIAL_PORT_FAIL_TO_GET_COMM_STATE = 6;
        public const UInt32 SERIAL_PORT_FAIL_TO_SET_COMM_STATE = 7;
        public const UInt32 SERIAL_PORT_FAIL_TO_READ_FILE = 8;
        public const UInt32 SERIAL_PORT_FAIL_TO_WRITE_FILE = 9;
        /// <summary>
        /// Values 1 to 12 identify which native step failed.
        /// </summary>
        public const UInt32 SERIAL_PORT_INVALID_HANDLE_VALUE = 10;
        /// <summary>
        /// READ_TIME_OUT is expected only from SerialPort_ReadWithTimeout.
        /// </summary>
        public const UInt32 SERIAL_PORT_READ_TIME_OUT = 11;
        public const UInt32 SERIAL_PORT_INVALID_PARAM = 12;
    }


    /// <summary>
    /// Serial port communication routine in 32-bit version.
    /// </summary>
    public static class SerialPortNative32
    {
        /// <summary>
        /// 32-bit DLL library name (with file extension).
        /// </summary>
        private const String theSerailCommLibName = "x86\\SerialComm32.dll";

        /// <summary>
        /// Open a serial port.
        /// </summary>
        /// <param name="name">COM port name, like COM1, COM2 etc.</param>
        /// <param name="param">Port initialization parameters.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Open(String name, UInt32[] param);

        /// <summary>
        /// Write to the port to send data out.
        /// </summary>
        /// <param name="buffer">Transmitting buffer.</param>
        /// <param name="write_size">Size of transmitting buffer.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Write(Byte[] buffer, UInt32 write_size);

        /// <summary>
        /// Read from the port and receive data.
        /// </summary>
        /// <param name="buffer">Receiving buffer.</param>
        /// <param name="read_size">Size of receiving buffer.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Read(Byte[] buffer, UInt32 read_size);

        /// <summary>
        /// Read from the port with timeout and receive data.
        /// </summary>
        /// <param name="buffer">Receiving buffer.</param>
        /// <param name="read_size">Size of receiving buffer.</param>
        /// <param name="timeout_ticks">Time-out ticks.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_ReadWithTimeout(Byte[] buffer, UInt32 read_size, UInt32 timeout_ticks);

        /// <summary>
        /// Close the existing port; Or do nothing if no port is opened.
        /// </summary>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Close();
    }


    /// <summary>
    /// Serial port communication routine in 64-bit version.
    /// </summary>
    public static class SerialPortNative64
    {
        /// <summary>
        /// 64-bit DLL library name (with file extension).
        /// </summary>
        private const String theSerailCommLibName = "x64\\SerialComm64.dll";

        /// <summary>
        /// Open a serial port.
        /// </summary>
        /// <param name="name">COM port name, like COM1, COM2 etc.</param>
        /// <param name="param">Port initialization parameters.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Open(String name, UInt32[] param);

        /// <summary>
        /// Write to the port to send data out.
        /// </summary>
        /// <param name="buffer">Transmitting buffer.</param>
        /// <param name="write_size">Size of transmitting buffer.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Write(Byte[] buffer, UInt32 write_size);

        /// <summary>
        /// Read from the port and receive data.
        /// </summary>
        /// <param name="buffer">Receiving buffer.</param>
        /// <param name="read_size">Size of receiving buffer.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Read(Byte[] buffer, UInt32 read_size);

        /// <summary>
        /// Read from the port with timeout and receive data.
        /// </summary>
        /// <param name="buffer">Receiving buffer.</param>
        /// <param name="read_size">Size of receiving buffer.</param>
        /// <param name="timeout_ticks">Time-out ticks.</param>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_ReadWithTimeout(Byte[] buffer, UInt32 read_size, UInt32 timeout_ticks);

        /// <summary>
        /// Close the existing port; Or do nothing if no port is opened.
        /// </summary>
        /// <returns>Status value.</returns>
        [DllImport(theSerailCommLibName, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 SerialPort_Close();
    }
}
