/*
 * Derived classes append ports to the protected list, and callers read addresses back either as
 * new arrays or by filling an array they supply. The mode lists and the hidden-clear list only
 * grow: nothing here clears or deduplicates them. Returned arrays are copies, so editing one
 * leaves the config unchanged.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// What digital inputs and outputs share: the ports in order (port 1 first), the function
    /// parameter addresses of each control mode, and the parameters a write clears.
    /// </summary>
    public class DrivePortConfig : DriveFeatureConfig
    {
        /// <summary>
        /// Protected so that DriveDIConfig and DriveDOConfig can add their own port types; index 0
        /// is port 1.
        /// </summary>
        protected List<DrivePortInfo> thePortInfoItems = new List<DrivePortInfo>();
        private List<ushort> thePModePnAddrItems = new List<ushort>();
        private List<ushort> theSModePnAddrItems = new List<ushort>();
        private List<ushort> theTModePnAddrItems = new List<ushort>();
        private List<uint> theHiddenClearPnAddrItems = new List<uint>();

        protected DrivePortInfo GetPortInfo(int index)
        {
            if (index >= 0 && index < thePortInfoItems.Count)
            {
                return thePortInfoItems[index];
            }
            return null;
        }

        /// <summary>
        /// params lets a loader pass addresses singly or as an array; an explicit null array makes
        /// AddRange throw.
        /// </summary>
        public void AddPModePnAddrItems(params ushort[] items) { thePModePnAddrItems.AddRange(items); }
        public void AddSModePnAddrItems(params ushort[] items) { theSModePnAddrItems.AddRange(items); }
        public void AddTModePnAddrItems(params ushort[] items) { theTModePnAddrItems.AddRange(items); }
        public void AddHiddenClearPnAddrItems(uint[] items) { theHiddenClearPnAddrItems.AddRange(items); }

        public ushort[] GetPModePnAddrItems() { return thePModePnAddrItems.ToArray(); }
        public ushort[] GetSModePnAddrItems() { return theSModePnAddrItems.ToArray(); }
        public ushort[] GetTModePnAddrItems() { return theTModePnAddrItems.ToArray(); }
        public uint[] GetHiddenClearPnAddrItems() { return theHiddenClearPnAddrItems.ToArray(); }

        /// <summary>
        /// These fill the caller's array with one address per port, as far as both reach.
        /// </summary>
        public void GetFuncPnItems(uint[] items) { FillItems(items, info => info.FuncPnAddr); }
        public void GetPFuncPnItems(uint[] items) { FillItems(items, info => info.PFuncPnAddr); }
        public void GetSFuncPnItems(uint[] items) { FillItems(items, info => info.SFuncPnAddr); }
        public void GetTFuncPnItems(uint[] items) { FillItems(items, info => info.TFuncPnAddr); }

        private void FillItems(uint[] items, Func<DrivePortInfo, ushort> pnAddrOf)
        {
            // Stops at the shorter length: with 4 ports and an 8-slot array, slots 4 to 7 keep
            // their old contents; with 8 ports and 4 slots, ports 5 to 8 are skipped.
            for (int i = 0; i < items.Length && i < thePortInfoItems.Count; i++)
            {
                // A virtual port yields 0 here for P/S/T addresses and a real port yields 0 for
                // FuncPnAddr, since each constructor sets only its own addresses.
                items[i] = pnAddrOf(thePortInfoItems[i]);
            }
        }
    }
}
