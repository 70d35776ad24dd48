using System;

namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Texts of object dictionary entries as the scope's dictionary list shows them: hex index
    /// and sub-index, and the data types a user may give an entry the dictionary lacks.
    /// </summary>
    public static class ObjectDictionaryHelper
    {
        // List order of the data type box; GetDataTypeValueByIdx maps a position back to its code.
        private static readonly DiObjectDataType[] theDataTypes = { DiObjectDataType.UInt8, DiObjectDataType.UInt16, DiObjectDataType.UInt32,
                                                                    DiObjectDataType.Int8, DiObjectDataType.Int16, DiObjectDataType.Int32,
                                                                    DiObjectDataType.Float };

        /// <summary>
        /// Four hex digits and an "h": 0x607D gives "607Dh".
        /// </summary>
        public static string Index_Hex(uint index)
        {
            return index.ToString("X4") + "h";
        }

        /// <summary>
        /// Two hex digits and an "h": 1 gives "01h".
        /// </summary>
        public static string SubIndex_Hex(uint subIndex)
        {
            return subIndex.ToString("X2") + "h";
        }

        /// <summary>
        /// Name of an entry the dictionary lacks, from its hex index and sub-index texts: "607D", "1"
        /// give "607Dh-01h".
        /// </summary>
        public static string IdxAndSubidxFormat(string indexHex, string subIndexHex)
        {
            return Index_Hex(Convert.ToUInt32(indexHex, 16)) + "-" + SubIndex_Hex(Convert.ToUInt32(subIndexHex, 16));
        }

        public static string DataTypeString(int dataType)
        {
            switch ((DiObjectDataType)dataType)
            {
                case DiObjectDataType.UInt8:
                    return "UNSIGNED8";
                case DiObjectDataType.UInt16:
                    return "UNSIGNED16";
                case DiObjectDataType.UInt32:
                    return "UNSIGNED32";
                case DiObjectDataType.Int8:
                    return "INTEGER8";
                case DiObjectDataType.Int16:
                    return "INTEGER16";
                case DiObjectDataType.Int32:
                    return "INTEGER32";
                case DiObjectDataType.Float:
                    return "REAL32";
                default:
                    return "---";
            }
        }

        public static string[] GetDataTypeListText()
        {
            string[] items = new string[theDataTypes.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = DataTypeString((int)theDataTypes[i]);
            }
            return items;
        }

        /// <summary>
        /// The data type code at a list position; no selection (-1) gives 0, which is no type.
        /// </summary>
        public static int GetDataTypeValueByIdx(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex < theDataTypes.Length)
            {
                return (int)theDataTypes[itemIndex];
            }
            return 0;
        }
    }
}
