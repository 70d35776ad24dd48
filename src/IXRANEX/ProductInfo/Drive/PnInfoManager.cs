using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// A drive's parameters by address, with their units and their names and notes in Chinese and
    /// English; ThePnNameInfo / ThePnNoteInfo follow the language set last (Chinese by default).
    /// </summary>
    public class PnInfoManager
    {
        private SortedDictionary<ushort, PnInfo> thePnInfoItems = new SortedDictionary<ushort, PnInfo>();
        private PnTextInfo thePnUnitInfo = new PnTextInfo();
        private PnTextInfo thePnNameInfoCHS = new PnTextInfo();
        private PnTextInfo thePnNoteInfoCHS = new PnTextInfo();
        private PnTextInfo thePnNameInfoENG = new PnTextInfo();
        private PnTextInfo thePnNoteInfoENG = new PnTextInfo();
        private bool isEnglish;

        /// <summary>
        /// "en-us" selects the English texts; any other language the Chinese ones.
        /// </summary>
        public void SetLanguage(string language)
        {
            isEnglish = (language == "en-us");
        }

        /// <summary>
        /// A later parameter with the same address replaces the earlier one.
        /// </summary>
        public void AddPnInfo(PnInfo pnInfo)
        {
            thePnInfoItems[pnInfo.Address] = pnInfo;
        }

        /// <summary>
        /// Null for an address the drive does not have.
        /// </summary>
        public PnInfo GetPnInfo(ushort pnAddress)
        {
            PnInfo pnInfo;
            return thePnInfoItems.TryGetValue(pnAddress, out pnInfo) ? pnInfo : null;
        }

        /// <summary>
        /// All addresses, ascending.
        /// </summary>
        public ushort[] GetPnAddressList()
        {
            return thePnInfoItems.Keys.ToArray();
        }

        /// <summary>
        /// The addresses of one editor group (PnInfo.Group), ascending; empty if none.
        /// </summary>
        public ushort[] GetPnAddressList(uint group)
        {
            return thePnInfoItems.Values.Where(p => p.Group == group).Select(p => p.Address).ToArray();
        }

        public PnTextInfo ThePnUnitInfo { get { return thePnUnitInfo; } }
        public PnTextInfo ThePnNameInfoCHS { get { return thePnNameInfoCHS; } }
        public PnTextInfo ThePnNoteInfoCHS { get { return thePnNoteInfoCHS; } }
        public PnTextInfo ThePnNameInfoENG { get { return thePnNameInfoENG; } }
        public PnTextInfo ThePnNoteInfoENG { get { return thePnNoteInfoENG; } }
        public PnTextInfo ThePnNameInfo { get { return isEnglish ? thePnNameInfoENG : thePnNameInfoCHS; } }
        public PnTextInfo ThePnNoteInfo { get { return isEnglish ? thePnNoteInfoENG : thePnNoteInfoCHS; } }
    }
}
