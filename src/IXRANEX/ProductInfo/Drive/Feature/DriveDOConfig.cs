using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Digital outputs: DoCount ports, their PLC-Y mapping parameters, and the polarity, control,
    /// force and status words.
    /// </summary>
    public class DriveDOConfig : DrivePortConfig
    {
        private List<ushort> thePlcYPnAddrItems = new List<ushort>();

        public int DoCount { get; set; }
        public ushort DoBitMask { get; set; }
        public bool PlcYEnabled { get; set; }
        public bool DoPolarityEnabled { get; set; }
        public ushort DoPolarityPnAddr { get; set; }
        public bool DoCtrlEnabled { get; set; }
        public ushort DoStatusPnAddr { get; set; }
        public bool DoForceEnabled { get; set; }
        public ushort DoForceOnPnAddr { get; set; }
        public ushort DoForceOffPnAddr { get; set; }

        public void AddDoInfo(DriveDOInfo doInfo) { thePortInfoItems.Add(doInfo); }

        /// <summary>
        /// Null for an index outside the ports added.
        /// </summary>
        public DriveDOInfo GetDoInfo(int index) { return GetPortInfo(index) as DriveDOInfo; }

        public void AddPlcYPnAddrItems(ushort[] items) { thePlcYPnAddrItems.AddRange(items); }
        public ushort[] GetPlcYPnAddrItems() { return thePlcYPnAddrItems.ToArray(); }

        public ushort GetPlcYPnAddr(int index)
        {
            return (index >= 0 && index < thePlcYPnAddrItems.Count) ? thePlcYPnAddrItems[index] : (ushort)0;
        }
    }
}
