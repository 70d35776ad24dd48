/*
 * Registry of PCMData objects, keyed by the DeviceAddress each one has when it is added. Looking
 * up an unknown address returns null, and deleting one does nothing.
 */
using System.Collections.Generic;

namespace IXRANEX.PCMData
{
    public class PCMDataManager
    {
        private Dictionary<int, IXRANEX.PCMData.PCMData> thePCMDataItems = new Dictionary<int, PCMData>();
        public void Add(IXRANEX.PCMData.PCMData pcmData)
        {
            // A second object with the same address is ignored and the first one stays. Changing
            // DeviceAddress later does not move the entry.
            if (!thePCMDataItems.ContainsKey(pcmData.DeviceAddress))
            {
                thePCMDataItems.Add(pcmData.DeviceAddress, pcmData);
            }
        }
        public IXRANEX.PCMData.PCMData Get(int ibusAddress)
        {
            if (!thePCMDataItems.ContainsKey(ibusAddress))
            {
                return null;
            }
            return thePCMDataItems[ibusAddress];
        }
        public void Delete(int ibusAddress)
        {
            if (thePCMDataItems.ContainsKey(ibusAddress))
            {
                thePCMDataItems.Remove(ibusAddress);
            }
        }
    }
}
