using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace PortComm.Port
{
    /// <summary>
    /// Serial port helper.
    /// </summary>
    public static class SerialPortHelper
    {
        /// <summary>
        /// Serial port info list.
        /// </summary>
        private static List<String> portList;

        /// <summary>
        /// Baudrate list.
        /// </summary>
        private static List<String> baudrateList;

        /// <summary>
        /// baudrate text items.
        /// </summary>
        private static String[] baudrateTextItems;

        /// <summary>
        /// baudrate value items.
        /// </summary>
        private static int[] baudrateValueItems;

        /// <summary>
        /// Get serial port list.
        /// </summary>
        /// <returns>List of serial port information.</returns>
        public static List<SerialPortInfo> GetSerialPortList()
        {
            return null;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        static SerialPortHelper()
        {
            portList = new List<string>();
            baudrateList = new List<String>();

            // Text and value arrays are paired by index and must stay the same length and order.
            baudrateTextItems = new string[]
            {
                "9600", 
                "19200", 
                "38400", 
                "57600", 
                "115200", 
                "230400", 
                "460800", 
                "921600", 
                "1000000"
            };
            baudrateValueItems = new int[]
            {
                9600,
                19200,
                38400,
                57600,
                115200,
                230400,
                460800,
                921600,
                1000000
            };
            // The public baudrate list is filled once from the text items, so editing
            // baudrateTextItems changes what the UI offers.
            baudrateList.AddRange(baudrateTextItems);
        }

        /// <summary>
        /// Get baudrate value.
        /// </summary>
        /// <param name="baudrateString">Baudrate string.</param>
        /// <returns>Baudrate value if string is valid, or default baudrate 19200 if string is invalid.</returns>
        public static int BaudrateValue(String baudrateString)
        {
            int i = 0, length = baudrateTextItems.Length;
            bool found = false;
            for (; i < length; ++i)
            {
                // The match is exact, so "9600 " or "9,600" falls through to the default.
                if (baudrateTextItems[i] == baudrateString) { found = true; break; }
            }
            if(!found)
            {
                // Index 1 is 19200, the documented default; reordering the arrays silently changes
                // this fallback.
                return baudrateValueItems[1];
            }
            else
            {
                return baudrateValueItems[i];
            }
        }


        /// <summary>
        /// Get the currunt available port list.
        /// </summary>
        /// <returns>Port list.</returns>
        public static String[] GetAvailablePortList()
        {
            if (portList != null)
            {
                // The shared list is cleared on each call, so the returned array is a fresh
                // snapshot and stale names are dropped.
                portList.Clear();
            }
            String[] availPortList = System.IO.Ports.SerialPort.GetPortNames();
            if (availPortList == null) { return null; }
            // An empty result returns null, not an empty array, so callers must null-check.
            if (availPortList.Length > 0)
            {
                portList.AddRange(availPortList);
                return portList.ToArray();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Get the currunt available baudrate list.
        /// </summary>
        /// <returns>Baudrate list.</returns>
        public static String[] GetAvailableBaudrateList()
        {
            if (baudrateList == null) { return null; }
            // An empty list is reported as null, matching GetAvailablePortList.
            if (baudrateList.Count == 0) { return null; }

            return baudrateList.ToArray();
        }
    }
}
