/*
 * Exposes one shared DriveCommManager through static methods, so callers need no instance; each
 * method forwards to that manager, and SetLanguage forwards to the language manager. Initialize
 * makes the serial port with the PROGPORT protocol the active server, replacing whatever was
 * active.
 */
using PortComm.Port;
using PortComm.Server;

namespace DeviceComm
{
    public static class DriveCommService
    {
        public static void SetLanguage(string languageCategory)
        {
            CommLanguage.LanguageManager.SetLanguage(languageCategory);
        }

        /// <summary>
        /// Created once by the static field initializer, no later than the first use of this class,
        /// and shared by every caller.
        /// </summary>
        private static DriveCommManager theDrvCommMgr = new DriveCommManager();

        public static PortTypeInfo[] GetPortTypeInfoItems()
        {
            return theDrvCommMgr.GetPortTypeInfoItems();
        }

        public static CommProtocolTypeInfo[] GetCommProtocolTypeInfoItems()
        {
            return theDrvCommMgr.GetCommProtocolTypeInfoItems();
        }

        public static CommServer GetCommServer(uint portType, uint protocolType)
        {
            return theDrvCommMgr.GetCommServer(portType, protocolType);
        }

        public static CommServer GetActiveCommServer()
        {
            return theDrvCommMgr.GetActiveCommServer();
        }

        public static CommServer SetActiveCommServer(uint portType, uint protocolType)
        {
            return theDrvCommMgr.SetActiveCommServer(portType, protocolType);
        }

        public static void StopAllCommServer()
        {
            theDrvCommMgr.StopAllCommServer();
        }

        public static void Initialize()
        {
            theDrvCommMgr.SetActiveCommServer(PortTypeInfo.PORTTYPE_SERIAL, CommProtocolTypeInfo.PROTOCOLTYPE_PROGPORT);
        }
    }
}
