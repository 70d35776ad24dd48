/*
 * Holds the two jog direction choices as parallel arrays, with values 0 and 1 paired with
 * localized labels, and maps a value back to its list position.
 */
namespace ServoLib.UI.Scope
{
    public static class OscDebugHelper
    {
        public static ushort[] initialDirectionValues =
            new ushort[] {
                0x00,
                0x01,
            };

        public static string[] initialDirectionItems =
            new string[] {
                GetCommonString("Osci_PositiveDirection"),
                GetCommonString("Osci_NegativeDirection"),
            };

        /// <summary>
        /// Returns the position of the first matching value; an unmatched value returns the array
        /// length, 2, which is past the last item.
        /// </summary>
        public static ushort initialDirectionValueIndex(ushort itemValue)
        {
            int index = 0;
            while(index < initialDirectionItems.Length)
            {
                if(itemValue == initialDirectionValues[index])
                {
                    return (ushort)index;
                }
                index++;
            }
            return (ushort)index;
        }

        private static string GetCommonString(string stringName)
        {
            return ServoLib.UI.LanguageX.LanguageManager.GetCommonString(stringName);
        }
    }
}
