using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;

namespace ServoLib.UI
{
    /// <summary>
    /// Names of the parameter note strings (ParamNote_&lt;group&gt;&lt;address&gt;) by Pn address, taken
    /// from the parameter string resource.
    /// </summary>
    public static class ParametersText
    {
        public static readonly Dictionary<uint, string> Notes = LoadNames("ParamNote_");

        private static Dictionary<uint, string> LoadNames(string prefix)
        {
            Dictionary<uint, string> names = new Dictionary<uint, string>();
            ResourceSet set = ServoLib.Language.EnglishParams.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (DictionaryEntry entry in set)
            {
                string name = (string)entry.Key;
                if (!name.StartsWith(prefix)) continue;

                // The address is the run of digits that ends the name.
                int start = name.Length;
                while (start > prefix.Length && char.IsDigit(name[start - 1])) start--;
                uint address;
                if (start < name.Length && uint.TryParse(name.Substring(start), out address) && !names.ContainsKey(address))
                {
                    names.Add(address, name);
                }
            }
            return names;
        }
    }
}
