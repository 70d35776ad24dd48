using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The status monitor's default values, in the order added; CustomEnabled lets the user add
    /// more.
    /// </summary>
    public class ParamMonitorConfig : DriveFeatureConfig
    {
        private List<ParamMonitorItemInfo> theDefaultItems = new List<ParamMonitorItemInfo>();

        public bool CustomEnabled { get; set; }

        public void AddDefaultItem(ParamMonitorItemInfo item) { theDefaultItems.Add(item); }

        public int DefaultItemsCount { get { return theDefaultItems.Count; } }

        public ParamMonitorItemInfo GetDefaultItem(int index)
        {
            return (index >= 0 && index < theDefaultItems.Count) ? theDefaultItems[index] : null;
        }
    }
}
