/*
 * Turns servo parameter addresses and raw value bytes into display text, and maps between
 * localized display names and numeric codes for parameter data types and effect attributes. The
 * static constructor fills two pairs of parallel arrays: names come from the language manager, and
 * codes are listed in the same order. Each lookup method searches one array of a pair and returns
 * the entry at the same index in the other. ParamValueText reads a value from the start of a byte
 * buffer according to its data type code and formats it as decimal or hex text.
 */
using System;

namespace ServoLib.UI
{
    public static class CustomParamHelper
    {
        // Data type codes of the type list below, effect code 0 (at once) and the value text
        // formats of ParamValueText (0 decimal, 1 hex).
        public const uint SIGNED_DATATYPE = 10;
        public const uint USIGNED_DATATYPE = 11;
        public const uint DINT_DATATYPE = 20;
        public const uint UDINT_DATATYPE = 21;
        public const uint FLOAT_DATATYPE = 30;
        public const uint IMMEDIATELY_EFFECT = 0;
        public const uint BINARY_FORMAT = 0;
        public const uint HEX_FORMAT = 1;

        /// <summary>
        /// The constructor runs before any static method is called. Names are fetched only once
        /// here, so the text arrays keep the strings the language manager returned at that first
        /// use.
        /// </summary>
        static CustomParamHelper()
        {
            dataTypeTextItems = null;
            dataTypeValueItems = null;
            attributeTextItems = null;
            attributeValueItems = null;

            LoadDataTypeItems();
            LoadAttributeItems();
        }

        #region common format

        public static string PnNameText(ushort pnAddr)
        {
            // Address 12 gives "Pn0012". Addresses over four digits are neither padded nor cut, so
            // 12345 gives "Pn12345".
            return "Pn" + pnAddr.ToString().PadLeft(4, '0');
        }

        /// <summary>
        /// The buffer must hold at least 2, 4 or 8 bytes from index 0, matching the type, or
        /// BitConverter throws. Bytes are read in the machine's byte order. An unknown type code,
        /// or a format other than 0 or 1, yields an empty string.
        /// </summary>
        public static string ParamValueText(byte[] buffer, uint dataType, uint valueFormat)
        {
            string text = "";
            if (valueFormat == 0)
            {
                switch (dataType)
                {
                    case 10: // Int16 
                        short i16 = BitConverter.ToInt16(buffer, 0);
                        text = i16.ToString();
                        break;
                    case 11: // UInt16 
                        UInt16 u16 = BitConverter.ToUInt16(buffer, 0);
                        text = u16.ToString();
                        break;
                    case 20: // Int32 
                        int i32 = BitConverter.ToInt32(buffer, 0);
                        text = i32.ToString();
                        break;
                    case 21: // UInt32 
                        UInt32 u32 = BitConverter.ToUInt32(buffer, 0);
                        text = u32.ToString();
                        break;
                    // Code 22 is handled here and offered in the data type list, but it has no
                    // named constant.
                    case 22: // UInt64 
                        UInt64 u64 = BitConverter.ToUInt64(buffer, 0);
                        text = u64.ToString();
                        break;
                    case 30: // Single 
                        float s = BitConverter.ToSingle(buffer, 0);
                        text = s.ToString();
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            else if (valueFormat == 1)
            {
                switch (dataType)
                {
                    case 10: // Int16 
                        short i16 = BitConverter.ToInt16(buffer, 0);
                        // A negative Int16 gives its two's complement digits, so -1 becomes
                        // "ffff", then "FFFFh". The value 10 becomes "a", then "A", then "000Ah".
                        text = Convert.ToString(i16, 16);
                        text = text.ToUpper();
                        text = text.PadLeft(4, '0');
                        text = text + 'h';
                        break;
                    case 11: // UInt16 
                        UInt16 u16 = BitConverter.ToUInt16(buffer, 0);
                        text = Convert.ToString(u16, 16);
                        text = text.ToUpper();
                        text = text.PadLeft(4, '0');
                        text = text + 'h';
                        break;
                    case 20: // Int32 
                        int i32 = BitConverter.ToInt32(buffer, 0);
                        text = Convert.ToString(i32, 16);
                        text = text.ToUpper();
                        text = text.PadLeft(8, '0');
                        text = text + 'h';
                        break;
                    case 21: // UInt32 
                        UInt32 u32 = BitConverter.ToUInt32(buffer, 0);
                        text = Convert.ToString(u32, 16);
                        text = text.ToUpper();
                        text = text.PadLeft(8, '0');
                        text = text + 'h';
                        break;
                    case 22: // UInt64 
                        UInt64 u64 = BitConverter.ToUInt64(buffer, 0);
                        // Format "X" is already upper case, so 255 becomes "FF", then
                        // "00000000000000FFh".
                        text = u64.ToString("X");
                        text = text.PadLeft(16, '0');
                        text = text + 'h';
                        break;
                    case 30: // Single 
                        float s = BitConverter.ToSingle(buffer, 0);
                        // Single has no hex form here, so it falls back to plain decimal text
                        // without the 'h' suffix.
                        text = s.ToString();
                        break;
                    default:
                        text = "";
                        break;
                }
            }
            return text;
        }

        #endregion

        #region DataTypeItem

        private static string[] dataTypeTextItems;
        private static uint[] dataTypeValueItems;

        private static void LoadDataTypeItems()
        {
            dataTypeTextItems = new string[] { 
                GetParamText("ParamDataType_UInt16"),
                GetParamText("ParamDataType_Int16"),
                GetParamText("ParamDataType_UInt32"),
                GetParamText("ParamDataType_Int32"),
                GetParamText("ParamDataType_Single"),
                GetParamText("ParamDataType_UInt64")
            };

            // Each code pairs with the name at the same index in dataTypeTextItems, for example
            // index 0 pairs UInt16 with 11. The array order is also the order of the names handed
            // out by GetDataTypeTextItems.
            dataTypeValueItems = new uint[] { 11, 10, 21, 20, 30, 22 };
        }

        public static string[] GetDataTypeTextItems()
        {
            // The array itself is returned, not a copy, so a caller that changes an entry also
            // changes later lookups.
            return dataTypeTextItems;
        }

        public static string DataTypeItemText(uint itemValue)
        {
            string text = "";
            // The loop does not stop at the first match, so with repeated codes the last one wins.
            // An unknown code leaves the result empty.
            for (int i = 0; i < dataTypeValueItems.Length; i++)
            {
                if (dataTypeValueItems[i] == itemValue)
                {
                    text = dataTypeTextItems[i];
                }
            }
            return text;
        }

        public static uint DataTypeItemValue(string itemText)
        {
            // Unknown text returns 0, which is not one of the data type codes, so a failed lookup
            // can be told apart from a real type.
            uint value = 0;
            for (int i = 0; i < dataTypeTextItems.Length; i++)
            {
                // Matching uses exact, case-sensitive string equality. If two names share the same
                // text, the later index wins.
                if (dataTypeTextItems[i] == itemText)
                {
                    value = dataTypeValueItems[i];
                }
            }
            return value;
        }

        #endregion

        #region AttributeItem

        private static string[] attributeTextItems;
        private static uint[] attributeValueItems;

        private static void LoadAttributeItems()
        {
            attributeTextItems = new string[] { 
                GetParamText("ParamEffective_Immediate"),
                GetParamText("ParamEffective_Reboot"),
                GetParamText("ParamEffective_WriteOnly"),
                GetParamText("ParamEffective_ReadOnly"),
                GetParamText("ParamEffective_Volatile")
            };

            // Each code equals its index. Code 0 is the immediate effect, matching
            // IMMEDIATELY_EFFECT.
            attributeValueItems = new uint[] { 0, 1, 2, 3, 4 };
        }

        public static string[] GetAttributeTextItems()
        {
            return attributeTextItems;
        }

        public static string AttributeItemText(uint itemValue)
        {
            string text = "";
            for (int i = 0; i < attributeValueItems.Length; i++)
            {
                if (attributeValueItems[i] == itemValue)
                {
                    text = attributeTextItems[i];
                }
            }
            return text;
        }

        public static uint AttributeItemValue(string itemText)
        {
            // Here the fallback 0 is also the immediate-effect code, so unknown text cannot be
            // told apart from the immediate attribute.
            uint value = 0;
            for (int i = 0; i < attributeTextItems.Length; i++)
            {
                if (attributeTextItems[i] == itemText)
                {
                    value = attributeValueItems[i];
                }
            }
            return value;
        }

        #endregion

        #region access language

        private static string GetParamText(string name)
        {
            // Every display name used by the item lists is looked up by key in the language
            // manager's common strings.
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }

        #endregion
    }
}
