using System;
using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// Analog inputs: one DriveAIInfo per channel, channel 1 first.
    /// </summary>
    public class DriveAIConfig : DriveFeatureConfig
    {
        private List<DriveAIInfo> theAiInfoItems = new List<DriveAIInfo>();

        public int AiCount { get; set; }

        public void AddAiInfo(DriveAIInfo aiInfo) { theAiInfoItems.Add(aiInfo); }

        /// <summary>
        /// Null for an index outside the channels added.
        /// </summary>
        public DriveAIInfo GetAiInfo(int index)
        {
            return (index >= 0 && index < theAiInfoItems.Count) ? theAiInfoItems[index] : null;
        }

        /// <summary>
        /// These fill the caller's array with one address per channel, as far as both reach.
        /// </summary>
        public void GetFuncPnItems(uint[] items) { FillItems(items, info => info.AiFuncPnAddr); }
        public void GetPFuncPnItems(uint[] items) { FillItems(items, info => info.PFuncPnAddr); }
        public void GetSFuncPnItems(uint[] items) { FillItems(items, info => info.SFuncPnAddr); }
        public void GetTFuncPnItems(uint[] items) { FillItems(items, info => info.TFuncPnAddr); }
        public void GetFilterTimePnItems(uint[] items) { FillItems(items, info => info.AiFilterPnAddr); }
        public void GetBiasVoltagePnItems(uint[] items) { FillItems(items, info => info.AiBiasPnAddr); }
        public void GetDeadZoneVoltagePnItems(uint[] items) { FillItems(items, info => info.AiDeadZonePnAddr); }

        private void FillItems(uint[] items, Func<DriveAIInfo, ushort> pnAddrOf)
        {
            for (int i = 0; i < items.Length && i < theAiInfoItems.Count; i++)
            {
                items[i] = pnAddrOf(theAiInfoItems[i]);
            }
        }
    }
}
