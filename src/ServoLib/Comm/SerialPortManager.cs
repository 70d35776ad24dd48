/*
 * Static helper that lists the serial ports present at call time, offers a fixed set of five baud
 * rates, and maps a baud-rate string to its number. The static constructor fills parallel text and
 * value arrays, which BaudrateValue matches by shared index, and seeds the baud-rate list from the
 * text array.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Collections.Generic;

namespace ServoLib.Comm
{
    public static class SerialPortManager
    {
        private static List<String> portList;
        private static List<String> baudrateList;
        private static String[] baudrateTextItems;
        private static uint[] baudrateValueItems;

        static SerialPortManager()
        {
            portList = new List<String>();
            baudrateList = new List<string>();
            baudrateTextItems = new String[] { "9600", "19200", "38400", "57600", "115200" };
            baudrateValueItems = new UInt32[] { 9600, 19200, 38400, 57600, 115200 };

            baudrateList.AddRange(baudrateTextItems);
        }

        /// <summary>
        /// Exact, case-sensitive match against the text array; the found index picks from the value
        /// array, so "57600" gives 57600, while "1234" or null finds nothing and falls back to
        /// index 1, which is 19200.
        /// </summary>
        public static UInt32 BaudrateValue(String baudrateString)
        {
            Int32 index = 0;
            Int32 count = baudrateTextItems.Length;
            Boolean isFound = false;

            for (index = 0; index < count; index++)
            {
                if (baudrateTextItems[index] == baudrateString)
                {
                    isFound = true;
                    break;
                }
            }

            if (isFound == false)
            {
                return baudrateValueItems[1];
            }

            return baudrateValueItems[index];
        }


        public static String[] GetAvailablePortList()
        {
            // Each call clears and refills the one shared static list, then returns a copy, so
            // arrays from earlier calls are unaffected; no ports gives null rather than an empty
            // array.
            if (portList != null)
            {
                portList.Clear();
            }

            String[] ports = SerialPort.GetPortNames();

            if (ports == null)
            {
                return null;
            }

            if (ports.Length == 0)
            {
                return null;
            }

            portList.AddRange(ports);

            return portList.ToArray();
        }

        /// <summary>
        /// Returns a fresh copy of the five baud-rate strings each call, so callers cannot alter
        /// the shared list through it.
        /// </summary>
        public static String[] GetAvailableBaudrateList()
        {
            if (baudrateList == null)
            {
                return null;
            }

            if (baudrateList.Count == 0)
            {
                return null;
            }


            return baudrateList.ToArray();
        }
    }
}
