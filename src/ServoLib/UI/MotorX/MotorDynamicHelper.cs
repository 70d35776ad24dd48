/*
 * Supplies encoder-type and clock-frequency choices for motor setup screens as parallel tables of
 * localized labels and drive codes. For encoders, a motor type of 1, 2 or 3 selects one of three
 * tables. Callers show the label arrays in lists, turn a selected list index into a code with the
 * value arrays, and turn a stored code back into a label through dictionaries. The static
 * constructor builds those dictionaries once from the paired arrays. Labels are fetched from
 * LanguageManager while the static fields initialize, so they keep the language active when the
 * class is first used.
 */
using System.Collections.Generic;
using IXRANEX.MotorLib;
using ServoLib.UI.LanguageX;
using IXRANEX.ProductInfo;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Each label array must be the same length and in the same order as its value array, because
    /// the index in one names the entry in the other.
    /// </summary>
    public static class MotorDynamicHelper
    {
        /// <summary>
        /// Motor type 1. Its codes skip 6, so list index 5 maps to code 7, not 6.
        /// </summary>
        private static string[] theEncoderTypeTextItems_Basic = new string[]{
                                                                   GetParamText("Ecoder_Incremental"),
                                                                   GetParamText("Ecoder_TAMAGAWA_SingleAbs"),
                                                                   GetParamText("Ecoder_TAMAGAWA_MultiAbs"),
                                                                   GetParamText("Ecoder_REAGLE_SingleAbs"),
                                                                   GetParamText("Ecoder_KELI_Abs"),
                                                                   GetParamText("Ecoder_IncrementalSaving"),
                                                                   GetParamText("Ecoder_IncrementalSingleHALL")
                                                               };
        private static ushort[] theEncoderTypeValueItems_Basic = new ushort[]{
                                                                   1,2,3,4,5,7,8
                                                               };
        private static Dictionary<ushort, string> theEncoderTypeTextDict_Basic = new Dictionary<ushort, string>();
        
        /// <summary>
        /// Motor type 2 holds the seven motor-type-1 entries first, in the same order, then four
        /// more with codes 10 to 13.
        /// </summary>
        private static string[] theEncoderTypeTextItems_Plus = new string[]{
                                                                   GetParamText("Ecoder_Incremental"),
                                                                   GetParamText("Ecoder_TAMAGAWA_SingleAbs"),
                                                                   GetParamText("Ecoder_TAMAGAWA_MultiAbs"),
                                                                   GetParamText("Ecoder_REAGLE_SingleAbs"),
                                                                   GetParamText("Ecoder_KELI_Abs"),
                                                                   GetParamText("Ecoder_IncrementalSaving"),
                                                                   GetParamText("Ecoder_IncrementalSingleHALL"),
                                                                   GetParamText("Ecoder_BISS-C"),
                                                                   GetParamText("Ecoder_SSI"),
                                                                   GetParamText("Ecoder_EnDAT"),
                                                                   GetParamText("Ecoder_Nikon")
                                                               };
        private static ushort[] theEncoderTypeValueItems_Plus = new ushort[]{
                                                                   1,2,3,4,5,7,8,10,11,12,13
                                                               };
        private static Dictionary<ushort, string> theEncoderTypeTextDict_Plus = new Dictionary<ushort, string>();

        //Rotary
        private static string[] theEncoderTypeTextItems_Resolver = new string[]{
                                                                   GetParamText("Ecoder_Rotary")
                                                               };
        /// <summary>
        /// Motor type 3 has a single entry, code 14.
        /// </summary>
        private static ushort[] theEncoderTypeValueItems_Resolver = new ushort[]{
                                                                   14
                                                               };
        private static Dictionary<ushort, string> theEncoderTypeTextDict_Resolver = new Dictionary<ushort, string>();

        /// <summary>
        /// Index and code are equal here (0, 1, 2), so the list position is stored directly.
        /// </summary>
        private static string[] clockFrequencyItems = new string[]{
                                                                    "1M",
                                                                    "2M",
                                                                    "2.5M"
                                                            };
        private static ushort[] clockFrequencyValues = new ushort[]{
                                                                    0,1,2
                                                             };
        private static Dictionary<ushort, string> theClockFrequencyTextDict = new Dictionary<ushort, string>();

        /// <summary>
        /// This table reuses codes 0 to 5 with different labels, so code 0 means "1M" in the first
        /// table but "100K" here. A code only has meaning with its own table.
        /// </summary>
        private static string[] clockFrequencyItems_1 = new string[]{
                                                                    "100K",
                                                                    "200K",
                                                                    "500K",
                                                                    "1M",
                                                                    "2M",
                                                                    "2.5M"
                                                            };
        private static ushort[] clockFrequencyValues_1 = new ushort[]{
                                                                    0,1,2,3,4,5
                                                             };
        private static Dictionary<ushort, string> theClockFrequencyTextDict_1 = new Dictionary<ushort, string>();


        /// <summary>
        /// Static field initializers run before this body, so the label arrays are already filled
        /// when the dictionaries are built.
        /// </summary>
        static MotorDynamicHelper()
        {
            LoadEncoderType_Basic();
            LoadEncoderType_Plus();
            LoadEncoderType_Resolver();
            LoadClockFrequency();
            LoadClockFrequency_1();
        }

        /// <summary>
        /// Returns the stored array itself rather than a copy, so writing into it changes what
        /// every later caller and the lookups by index see. Any other motor type gives null.
        /// </summary>
        public static string[] GetEncoderTypeItems(uint motorType)
        {
            if (1 == motorType)
            {
                return theEncoderTypeTextItems_Basic;
            }
            else if (2 == motorType)
            {
                return theEncoderTypeTextItems_Plus;
            }
            else if (3 == motorType)
            {
                return theEncoderTypeTextItems_Resolver;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// An unknown code for a known motor type gives "", while an unknown motor type gives null,
        /// so callers can tell the two cases apart.
        /// </summary>
        public static string GetEncoderTypeText(ushort itemValue, uint motorType)
        {
            if (1 == motorType)
            {
                if (theEncoderTypeTextDict_Basic.ContainsKey(itemValue))
                {
                    return theEncoderTypeTextDict_Basic[itemValue];
                }
                return "";
            }
            else if (2 == motorType)
            {
                if (theEncoderTypeTextDict_Plus.ContainsKey(itemValue))
                {
                    return theEncoderTypeTextDict_Plus[itemValue];
                }
                return "";
            }
            else if (3 == motorType)
            {
                if (theEncoderTypeTextDict_Resolver.ContainsKey(itemValue))
                {
                    return theEncoderTypeTextDict_Resolver[itemValue];
                }
                return "";
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Turns a list index into a drive code, e.g. index 7 with motor type 2 gives 10. No table
        /// contains 0, so a return of 0 always means a bad index or an unknown motor type.
        /// </summary>
        public static ushort GetEncoderTypeValue(int itemIndex, uint motorType)
        {
            if (1 == motorType)
            {
                if (itemIndex >= 0 && itemIndex < theEncoderTypeValueItems_Basic.Length)
                {
                    return theEncoderTypeValueItems_Basic[itemIndex];
                }
                return 0;
            }
            else if (2 == motorType)
            {
                if (itemIndex >= 0 && itemIndex < theEncoderTypeValueItems_Plus.Length)
                {
                    return theEncoderTypeValueItems_Plus[itemIndex];
                }
                return 0;
            }
            else if (3 == motorType)
            {
                if (itemIndex >= 0 && itemIndex < theEncoderTypeValueItems_Resolver.Length)
                {
                    return theEncoderTypeValueItems_Resolver[itemIndex];
                }
                return 0;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Loops over the label array's length and reads the value array at the same index. A
        /// shorter value array would throw, and a repeated code would make Dictionary.Add throw
        /// during type initialization.
        /// </summary>
        private static void LoadEncoderType_Basic()
        {
            for (int i = 0; i < theEncoderTypeTextItems_Basic.Length; i++)
            {
                theEncoderTypeTextDict_Basic.Add(theEncoderTypeValueItems_Basic[i], theEncoderTypeTextItems_Basic[i]);
            }
        }
        private static void LoadEncoderType_Plus()
        {
            for (int i = 0; i < theEncoderTypeTextItems_Plus.Length; i++)
            {
                theEncoderTypeTextDict_Plus.Add(theEncoderTypeValueItems_Plus[i], theEncoderTypeTextItems_Plus[i]);
            }
        }
        private static void LoadEncoderType_Resolver()
        {
            for (int i = 0; i < theEncoderTypeTextItems_Resolver.Length; i++)
            {
                theEncoderTypeTextDict_Resolver.Add(theEncoderTypeValueItems_Resolver[i], theEncoderTypeTextItems_Resolver[i]);
            }
        }

        /// <summary>
        /// Exposes only the three-entry table, again as the shared array.
        /// </summary>
        public static string[] GetClockFrequencyItems()
        {
            return clockFrequencyItems;
        }
        /// <summary>
        /// Gives "" for any code outside 0 to 2.
        /// </summary>
        public static string GetClockFrequencyValueText(ushort itemValue)
        {
            if (theClockFrequencyTextDict.ContainsKey(itemValue))
            {
                return theClockFrequencyTextDict[itemValue];
            }
            return "";
        }
        /// <summary>
        /// Out-of-range indexes return 0, which is also the valid code for "1M", so a bad index
        /// cannot be told apart from choosing the first entry.
        /// </summary>
        public static ushort GetClockFrequencyIndexValue(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex < clockFrequencyValues.Length)
            {
                return clockFrequencyValues[itemIndex];
            }
            return 0;
        }

        private static void LoadClockFrequency()
        {
            for (int i = 0; i < clockFrequencyItems.Length; i++)
            {
                theClockFrequencyTextDict.Add(clockFrequencyValues[i], clockFrequencyItems[i]);
            }
        }
        /// <summary>
        /// Pairs the six labels with codes 0 to 5 in the separate dictionary.
        /// </summary>
        private static void LoadClockFrequency_1()
        {
            for (int i = 0; i < clockFrequencyItems_1.Length; i++)
            {
                theClockFrequencyTextDict_1.Add(clockFrequencyValues_1[i], clockFrequencyItems_1[i]);
            }
        }

        /// <summary>
        /// Used inside static field initializers, so it runs on first use of the class.
        /// </summary>
        private static string GetParamText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }
    }
}
