/*
 * Wraps a native communication library behind one managed API, choosing at construction between
 * the CommServer32 and CommServer64 bindings. The constructor queries WMI for the processor
 * address width and checks the process pointer size, then fills the delegate fields from the
 * chosen binding. Every api method forwards its arguments through the matching delegate and
 * returns the native UInt32 result unchanged. LogIn and LogOut also adjust an access count, so
 * HasAccess reports whether more log-ins than log-outs have been made on this instance.
 */
using System;
using System.Management;


namespace ServoLib.Comm
{
    public class CommServer
    {
        #region c# const

        public const uint SerialComm = 0x01;

        public const uint ProgPort = 0x01;
        public const uint ProgPortTimeOut = 2000;
        public const int TimeOut = 10000;

        public const int MaxReadWritePnCount = 50;

        #endregion


        #region  p/invoke

        /// <summary>
        /// Each delegate type fixes one signature that both the 32-bit and 64-bit functions fit, so
        /// one field can hold either binding and the api methods need no per-platform branch.
        /// </summary>
        private delegate UInt32 SetDeviceInfoMethodType(UInt32 type, UInt32[] info);
        private delegate UInt32 SetParamMethodType(COMM_PHY commType, String portName, COMM_PRO protocalType, UInt32[] param );
        private delegate UInt32 ActiveStateMehtodType();
        private delegate UInt32 LogInMethodType();
        private delegate UInt32 LogOutMethodType(UInt32 commID);
        private delegate UInt32 ReadPnMethodType(UInt32 commID, UInt32[] cmd);
        private delegate UInt32 ReadStatusMethodType(UInt32 commID);
        private delegate UInt32 ReadBufferMethodType(UInt32 commID, UInt32 length, byte[] buffer);
        private delegate UInt32 WritePnMethodType(UInt32 commID, UInt32[] cmd, byte[] buffer);
        private delegate UInt32 ReadWordElemType(UInt32 commID, UInt32[] cmd);
        public delegate UInt32 WriteWordElemType(UInt32 commID, UInt32[] cmd, byte[] data);
        private delegate UInt32 ReadSystemConfigMethodType(UInt32 commID, UInt32 dataOffset, UInt32 dataLength);
        private delegate UInt32 WriteSystemConfigMethodType(UInt32 commID, UInt32 dataOffset, UInt32 dataLength, byte[] data);
        private delegate UInt32 ReadIbusMethodType(UInt32 commID, UInt32[] cmd);
        private delegate UInt32 WriteIbusMethodType(UInt32 commID, UInt32[] cmd, byte[] buffer);

        /// <summary>
        /// These fields are null until Initialize32 or Initialize64 runs in the constructor; each
        /// api method invokes its field directly, so every one must be assigned before any call.
        /// </summary>
        SetDeviceInfoMethodType SetDeviceInfoMethod;
        SetParamMethodType SetParamMethod;
        ActiveStateMehtodType ActiveStateMehtod;
        LogInMethodType LogInMethod;
        LogOutMethodType LogOutMethod;
        ReadPnMethodType ReadPnMethod;
        ReadStatusMethodType ReadStatusMethod;
        ReadBufferMethodType ReadBufferMethod;
        WritePnMethodType WritePnMethod;
        ReadWordElemType ReadWordElemMethod;
        WriteWordElemType WriteWordElemMethod;
        ReadSystemConfigMethodType ReadSystemConfigMethod;
        WriteSystemConfigMethodType WriteSystemConfigMethod;
        ReadIbusMethodType ReadIbusMethod;
        WriteIbusMethodType WriteIbusMethod;

        #endregion


        #region attribute

        /// <summary>
        /// Set only by Is64BitOS, to the message of the exception it caught; it stays empty when
        /// the WMI query succeeds.
        /// </summary>
        public String ExceptionMessage = "";
        /// <summary>
        /// Owned per instance, so access counts are not shared between CommServer objects.
        /// </summary>
        private CommAccessMonitor accessMonitor = new CommAccessMonitor();

        #endregion


        #region constructor

        public CommServer()
        {
            // Both tests must hold to pick the 64-bit binding; a 32-bit process on a 64-bit OS has
            // IntPtr.Size 4 and takes the 32-bit branch, as does any run where the WMI query
            // fails.
            if (Is64BitOS() == true && IntPtr.Size == 8)
            {
                Initialize64();
            }
            else
            {
                Initialize32();
            }
        }

        /// <summary>
        /// Asks WMI for the AddressWidth of Win32_Processor on the local machine and returns true
        /// only when the reported width is the string "64".
        /// </summary>
        private bool Is64BitOS()
        {
            bool isOs64Bit = false;
            try
            {
                ConnectionOptions oConn = new ConnectionOptions();
                ManagementScope oMs = new ManagementScope("\\\\localhost", oConn);
                //get Operating system information
                ObjectQuery oQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
                //execute query
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);

                ManagementObjectCollection oReturnCollection = oSearcher.Get();

                string addressWidth = string.Empty;
                //check Addresswidth 
                foreach (ManagementObject oReturn in oReturnCollection)
                {
                    // With several processor entries each pass overwrites the value, so the last
                    // one returned decides; with none, the string stays empty and the result stays
                    // false.
                    addressWidth = oReturn["AddressWidth"].ToString();
                }

                if (!string.IsNullOrEmpty(addressWidth))
                {
                    isOs64Bit = addressWidth.Equals("64");
                }
            }
            catch (Exception ex)
            {
                // Any failure in the query is swallowed here: the message is kept in
                // ExceptionMessage and the method returns false, which sends the constructor down
                // the 32-bit path.
                ExceptionMessage = ex.Message;
            }

            return isOs64Bit;
        }

        /// <summary>
        /// Binds every delegate field to its CommServer32 counterpart; Initialize64 mirrors it
        /// field for field with CommServer64, so a field added to one must be added to the other or
        /// that api method will throw on the platform that skipped it.
        /// </summary>
        private void Initialize32()
        {
            SetDeviceInfoMethod = new SetDeviceInfoMethodType(CommServer32.SetMachInfo);
            SetParamMethod = new SetParamMethodType(CommServer32.set_para);
            ActiveStateMehtod = new ActiveStateMehtodType(CommServer32.get_active);
            LogInMethod = new LogInMethodType(CommServer32.log_in);
            LogOutMethod = new LogOutMethodType(CommServer32.log_out);
            ReadPnMethod = new ReadPnMethodType(CommServer32.read_sbus_elem);
            ReadStatusMethod = new ReadStatusMethodType(CommServer32.get_status);
            ReadBufferMethod = new ReadBufferMethodType(CommServer32.read_buff_data);
            WritePnMethod = new WritePnMethodType(CommServer32.write_sbus_elem);
            ReadWordElemMethod = new ReadWordElemType(CommServer32.read_word_elem);
            WriteWordElemMethod = new WriteWordElemType(CommServer32.write_word_elem);
            ReadSystemConfigMethod = new ReadSystemConfigMethodType(CommServer32.read_servo_config);
            WriteSystemConfigMethod = new WriteSystemConfigMethodType(CommServer32.write_servo_config);
            ReadIbusMethod = new ReadIbusMethodType(CommServer32.read_ibus_elem);
            WriteIbusMethod = new WriteIbusMethodType(CommServer32.write_ibus_elem);
        }

        /// <summary>
        /// Reached only when Is64BitOS returns true and IntPtr.Size is 8.
        /// </summary>
        private void Initialize64()
        {
            SetDeviceInfoMethod = new SetDeviceInfoMethodType(CommServer64.SetMachInfo);
            SetParamMethod = new SetParamMethodType(CommServer64.set_para);
            ActiveStateMehtod = new ActiveStateMehtodType(CommServer64.get_active);
            LogInMethod = new LogInMethodType(CommServer64.log_in);
            LogOutMethod = new LogOutMethodType(CommServer64.log_out);
            ReadPnMethod = new ReadPnMethodType(CommServer64.read_sbus_elem);
            ReadStatusMethod = new ReadStatusMethodType(CommServer64.get_status);
            ReadBufferMethod = new ReadBufferMethodType(CommServer64.read_buff_data);
            WritePnMethod = new WritePnMethodType(CommServer64.write_sbus_elem);
            ReadWordElemMethod = new ReadWordElemType(CommServer64.read_word_elem);
            WriteWordElemMethod = new WriteWordElemType(CommServer64.write_word_elem);
            ReadSystemConfigMethod = new ReadSystemConfigMethodType(CommServer64.read_servo_config);
            WriteSystemConfigMethod = new WriteSystemConfigMethodType(CommServer64.write_servo_config);
            ReadIbusMethod = new ReadIbusMethodType(CommServer64.read_ibus_elem);
            WriteIbusMethod = new WriteIbusMethodType(CommServer64.write_ibus_elem);
        }

        #endregion


        #region method

        /// <summary>
        /// True while LogIn has been called more times than LogOut on this instance; it does not
        /// ask the native side whether a session is open.
        /// </summary>
        public bool HasAccess()
        {
            return accessMonitor.HasAccess();
        }

        private void RegisterAccess()
        {
            accessMonitor.Register();
        }

        private void UnregisterAccess()
        {
            accessMonitor.Unregister();
        }

        #endregion


        #region api

        public UInt32 SetDeviceInfo(UInt32 type, UInt32[] info)
        {
            return SetDeviceInfoMethod(type, info);
        }

        public UInt32 SetParam(UInt32 commType, String portName, UInt32 protocalType, UInt32[] param)
        {
            // The UInt32 arguments are cast straight to COMM_PHY and COMM_PRO; a C# enum cast does
            // not check that the value is a defined member, so any number reaches the native call
            // as is.
            return SetParamMethod((COMM_PHY)commType, portName, (COMM_PRO)protocalType, param);
        }

        public uint ActiveState()
        {
            return ActiveStateMehtod();
        }

        public UInt32 LogIn()
        {
            // The count rises before the native log-in runs, so it goes up even when that call
            // returns a failure code or throws.
            RegisterAccess();
            return LogInMethod();
        }

        public UInt32 LogOut(UInt32 commID)
        {
            // The count drops before the native log-out whatever commID is passed or what the call
            // returns, so it pairs LogIn and LogOut calls by number, not by session.
            UnregisterAccess();
            return LogOutMethod(commID);
        }


        /// <summary>
        /// The read and write wrappers from here on add nothing of their own: arrays and buffers go
        /// to the native function as given, and its UInt32 result comes back without inspection.
        /// </summary>
        public uint ReadPn(uint commID, uint[] cmd)
        {
            return ReadPnMethod(commID, cmd);
        }

        public uint ReadStatus(uint commID)
        {
            return ReadStatusMethod(commID);
        }

        public uint ReadBuffer(uint commID, uint length, byte[] buffer)
        {
            return ReadBufferMethod(commID, length, buffer);
        }

        public uint WritePn(uint commID, uint[] cmd, byte[] buffer)
        {
            return WritePnMethod(commID, cmd, buffer);
        }

        public uint ReadWordElem(uint commID, uint[] cmd)
        {
            return ReadWordElemMethod(commID, cmd);
        }

        public uint WriteWordElem(uint commID, uint[] cmd, byte[] data)
        {
            return WriteWordElemMethod(commID, cmd, data);
        }

        public uint ReadSystemConfig(uint commID, uint dataOffset, uint dataLength)
        {
            return ReadSystemConfigMethod(commID, dataOffset, dataLength);
        }

        public uint WriteSystemConfig(uint commID, uint dataOffset, uint dataLength, byte[] data)
        {
            return WriteSystemConfigMethod(commID, dataOffset, dataLength, data);
        }

        public uint ReadIBUS(uint commID, uint[] cmd)
        {
            return ReadIbusMethod(commID, cmd);
        }

        public uint WriteIBUS(uint commID, uint[] cmd, byte[] buffer)
        {
            return WriteIbusMethod(commID, cmd, buffer);
        }

        #endregion
    }
}
