using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The CANopen monitor's values in display order.
    /// </summary>
    public class CANopenMonitorConfig : DriveFeatureConfig
    {
        private List<CANopenMonitorItemInfo> theMonitorItems = new List<CANopenMonitorItemInfo>();

        public int MonitorItemsCount { get { return theMonitorItems.Count; } }

        public void AddMonitorItem(CANopenMonitorItemInfo item) { theMonitorItems.Add(item); }

        /// <summary>
        /// Null for an index outside the items added.
        /// </summary>
        public CANopenMonitorItemInfo GetMonitorItem(int index)
        {
            return (index >= 0 && index < theMonitorItems.Count) ? theMonitorItems[index] : null;
        }
    }
}
