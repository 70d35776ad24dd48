using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The alarm monitor: the current alarm and the history slots.
    /// </summary>
    public class AlarmMonitorConfig : DriveFeatureConfig
    {
        private AlarmItemInfo theNowAlarmItemCfg = new AlarmItemInfo();
        private List<AlarmItemInfo> theAlarmItems = new List<AlarmItemInfo>();

        public AlarmItemInfo NowAlarmItemCfg { get { return theNowAlarmItemCfg; } }

        public void AddAlarmItemConfig(AlarmItemInfo item) { theAlarmItems.Add(item); }
    }
}
