using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The EtherCAT monitor's values in display order.
    /// </summary>
    public class EcatMonitorConfig : DriveFeatureConfig
    {
        private List<EcatMonitorItemInfo> theMonitorItems = new List<EcatMonitorItemInfo>();

        public int MonitorItemsCount { get { return theMonitorItems.Count; } }

        public void AddMonitorItem(EcatMonitorItemInfo item) { theMonitorItems.Add(item); }

        /// <summary>
        /// Null for an index outside the items added.
        /// </summary>
        public EcatMonitorItemInfo GetMonitorItem(int index)
        {
            return (index >= 0 && index < theMonitorItems.Count) ? theMonitorItems[index] : null;
        }
    }
}
