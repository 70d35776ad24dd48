using System;
using System.Text;
using System.Data;
using System.Linq;

namespace PortComm.Port
{
    /// <summary>
    /// Port Type class.
    /// </summary>
    public static class PortType
    {
        /// <summary>
        /// port type id: n.a.
        /// </summary>
        public const UInt32 NA = 0;
        /// <summary>
        /// port type id: serial port.
        /// </summary>
        public const UInt32 SerialPort = 1;
        /// <summary>
        /// port type id: wired ethernet port.
        /// </summary>
        public const UInt32 Ethernet = 2;
        /// <summary>
        /// port type id: ethernet-to-serial port.
        /// </summary>
        public const UInt32 EthernetToSerialPort = 3;
        /// <summary>
        /// port type id: wifi port.
        /// </summary>
        public const UInt32 Wifi = 4;
        /// <summary>
        /// port type id: wifi-to-serial port.
        /// </summary>
        public const UInt32 WifiToSerialPort = 5;

        /// <summary>
        /// item text list for port type.
        /// </summary>
        private static String[] theItemTexts;

        /// <summary>
        /// item value list for port type.
        /// </summary>
        private static UInt32[] theItemValues;

        /// <summary>
        /// static constructor.
        /// </summary>
        static PortType()
        {
            // NA is left out of the value list, so IsLegalType(NA) returns false and NA has no
            // display text.
            theItemValues   = new UInt32[]
            {
                SerialPort,
                Ethernet,
                EthernetToSerialPort,
                Wifi,
                WifiToSerialPort,
            };
            // Texts must stay in the same order as theItemValues, because ItemText and ItemValue
            // pair the two arrays by index.
            theItemTexts = new String[]
            {
                GetUiText("SerialPort"),
                GetUiText("EthernetPort"),
                GetUiText("EthernetToSerialPort"),
                GetUiText("WifiPort"),
                GetUiText("WifiToSerialPort"),
            };
        }

        /// <summary>
        /// Get UI text of the specified name.
        /// </summary>
        /// <param name="name">Name string.</param>
        /// <returns>UI text.</returns>
        static String GetUiText(String name)
        {
            // Texts are fetched once, in the static constructor, so a language change after first
            // use of PortType is not picked up here.
            return CommLanguage.LanguageManager.GetString(name);
        }

        /// <summary>
        /// Check whether the specified port type is legal.
        /// </summary>
        /// <param name="portType">Port type.</param>
        /// <returns>True if legal, otherwise false.</returns>
        public static bool IsLegalType(UInt32 portType)
        {
            return theItemValues.Contains(portType);
        }

        /// <summary>
        /// Get text of the specified port type.
        /// </summary>
        /// <param name="portType">Port type.</param>
        /// <returns>Text.</returns>
        public static String ItemText(UInt32 portType)
        {
            // An unknown port type yields an empty string rather than null.
            String text = "";
            for(int i = 0, length = theItemValues.Length; i < length; ++i)
            {
                if (theItemValues[i] == portType)
                {
                    text = theItemTexts[i];
                    break;
                }
            }
            return text;
        }

        /// <summary>
        /// Get value of the text item.
        /// </summary>
        /// <param name="portType">Text of port type.</param>
        /// <returns>Value.</returns>
        public static UInt32 ItemValue(String portType)
        {
            // An unmatched text yields 0, which equals NA, so callers can't tell "not found" from
            // an explicit NA.
            UInt32 value = 0;
            for (int i = 0, length = theItemTexts.Length; i < length; ++i)
            {
                // This is an exact, case-sensitive match against the localized text, so it only
                // works with texts from the current language.
                if (theItemTexts[i] == portType)
                {
                    value = theItemValues[i];
                    break;
                }
            }
            return value;
        }
    }
}
