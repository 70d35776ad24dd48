using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Digital inputs: DiCount ports, their PLC-X mapping parameters, and the polarity, control
    /// and status words.
    /// </summary>
    public class DriveDIConfig : DrivePortConfig
    {
        private List<ushort> thePlcXPnAddrItems = new List<ushort>();

        public int DiCount { get; set; }
        public ushort DiBitMask { get; set; }
        public bool PlcXEnabled { get; set; }
        public bool DiPolarityEnabled { get; set; }
        public ushort DiPolarityPnAddr { get; set; }
        public bool DiCtrlEnabled { get; set; }
        public ushort DiControlPnAddr { get; set; }
        public ushort DiStatus1PnAddr { get; set; }
        public ushort DiStatus2PnAddr { get; set; }

        public void AddDiInfo(DriveDIInfo diInfo) { thePortInfoItems.Add(diInfo); }

        /// <summary>
        /// Null for an index outside the ports added.
        /// </summary>
        public DriveDIInfo GetDiInfo(int index) { return GetPortInfo(index) as DriveDIInfo; }

        public void AddPlcXPnAddrItems(ushort[] items) { thePlcXPnAddrItems.AddRange(items); }
        public ushort[] GetPlcXPnAddrItems() { return thePlcXPnAddrItems.ToArray(); }

        public ushort GetPlcXPnAddr(int index)
        {
            return (index >= 0 && index < thePlcXPnAddrItems.Count) ? thePlcXPnAddrItems[index] : (ushort)0;
        }
    }
}
