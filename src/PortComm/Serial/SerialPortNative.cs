/*
 * Drives a serial port through native functions. The constructor binds four delegates to the
 * 64-bit or 32-bit library entry points, and Open, Write, Read and Close forward to them,
 * returning uint status codes. Open packs SerialPortParam into a five-element array and sets
 * PortName and IsOpen from the result. Close clears both whatever the native call returns.
 */
using System;
using CommException;
//
namespace PortComm.Serial {
    //
    /// <summary>
    ///     Serial Port (native library) Communication class
    /// </summary>
    public class SerialPortNative:SerialPortBase {
        /// <summary>
        /// Each delegate returns a uint status that callers compare against ERROR codes.
        /// </summary>
        private delegate uint OpenMethodType(string portName, uint[] param);
        private delegate uint WriteMethodType(byte[] buffer, uint byteSize);
        private delegate uint ReadMethodType(byte[] buffer, uint byteSize, uint timeout_ms);
        private delegate uint CloseMethodType();

        private OpenMethodType theOpenMethod = null;
        private WriteMethodType theWriteMethod = null;
        private ReadMethodType theReadMethod = null;
        private CloseMethodType theCloseMethod = null;

        /// <summary>
        ///     ▣ 시리얼 포트 열기
        /// </summary>
        public override uint Open(SerialPortParam param) {
            if (theOpenMethod != null) { 
                // The order is fixed: baud rate, data bits, parity, stop bits, timeout; with
                // default settings the array is {9600, 8, 0, 1, 1000}.
                uint[] uParam = new uint[5];
                uParam[0] = (uint)param.Baudrate;
                uParam[1] = (uint)param.DataBits;
                uParam[2] = (uint)param.Parity;
                uParam[3] = (uint)param.StopBits;
                uParam[4] = (uint)param.Timeout;
                uint iRet = theOpenMethod(param.PortName, uParam);
                // Only E_SUCCESS records the port name and sets IsOpen; any other code clears both
                // and is returned to the caller unchanged.
                if (iRet == (uint)ERROR.E_SUCCESS) {
                    this.portName = param.PortName;
                    isOpen = true;
                    return iRet;
                } else {
                    this.portName = "";
                    isOpen = false;
                    return iRet;
                }
            }
            // With no open function bound, Open reports success but leaves IsOpen false, so
            // SerialServer's loop still won't serve clients.
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 데이터 보내기
        /// </summary>
        public override uint Write(byte[] buffer, uint byteSize) {
            if (theWriteMethod != null) {
                // The native status is returned unchanged; Write and Read leave PortName and
                // IsOpen as they are.
                return theWriteMethod(buffer, byteSize);
            }
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 데이터 읽기
        /// </summary>
        public override uint Read(byte[] buffer, uint byteSize, uint timeout_ms) {
            if (theReadMethod != null) {
                return theReadMethod(buffer, byteSize, timeout_ms);
            }
            return (uint)ERROR.E_SUCCESS;
        }

        /// <summary>
        ///     ▣ 포트 닫기
        /// </summary>
        public override uint Close() {
            if (theCloseMethod != null) {
                // The native close result is discarded: Close clears PortName and IsOpen and
                // returns E_SUCCESS even if closing failed.
                theCloseMethod();
            }
            this.portName = "";
            isOpen = false;
            return (uint)ERROR.E_SUCCESS;
        }


        #region (1) 초기화 작업

        /// <summary>
        ///     ▣ 생성자
        /// </summary>
        public SerialPortNative() {
            //
            Initialize();
            //
        }

        /// <summary>
        ///     ▣ 초기화 작업
        /// </summary>
        void Initialize() {
            //
            if (System.Environment.Is64BitProcess) {
                // Selection uses the process bitness, not the operating system bitness.
                theOpenMethod = new OpenMethodType(SerialPortNative64.SerialPort_Open);
                theWriteMethod = new WriteMethodType(SerialPortNative64.SerialPort_Write);
                theReadMethod = new ReadMethodType(SerialPortNative64.SerialPort_ReadWithTimeout);
                theCloseMethod = new CloseMethodType(SerialPortNative64.SerialPort_Close);
            } else {
                theOpenMethod = new OpenMethodType(SerialPortNative32.SerialPort_Open);
                theWriteMethod = new WriteMethodType(SerialPortNative32.SerialPort_Write);
                theReadMethod = new ReadMethodType(SerialPortNative32.SerialPort_ReadWithTimeout);
                theCloseMethod = new CloseMethodType(SerialPortNative32.SerialPort_Close);
            }
            //
        }
        #endregion
    }
}
