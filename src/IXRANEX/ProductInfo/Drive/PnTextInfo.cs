using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// One text per parameter address (a name, a note or a unit in one language).
    /// </summary>
    public class PnTextInfo
    {
        private Dictionary<uint, string> theTextItems = new Dictionary<uint, string>();

        /// <summary>
        /// A later text for the same address replaces the earlier one.
        /// </summary>
        public void Add(uint pnAddress, string text)
        {
            theTextItems[pnAddress] = text;
        }

        /// <summary>
        /// "" for an address without text.
        /// </summary>
        public string Get(uint pnAddress)
        {
            string text;
            return theTextItems.TryGetValue(pnAddress, out text) ? text : "";
        }

        /// <summary>
        /// The addresses that have a text, in ascending order.
        /// </summary>
        public uint[] GetPnAddressList()
        {
            return theTextItems.Keys.OrderBy(a => a).ToArray();
        }
    }
}
