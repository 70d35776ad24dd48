namespace IXRANEX.ProductInfo.PTC
{
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Same design as PLCInfoManager, but for two thermo-controller models with internal IDs 10 and
    /// 11. The constructor fills a table of PTCInfo by ID, an ID index by model string, and Chinese
    /// and English text tables. SetLanguage then chooses which text table GetTextInfo reads, with
    /// Chinese as the default. Misses return null or PLCModelID.NA.
    /// </summary>
    public class PTCInfoManager
    {
        private Dictionary<string, uint> theInternalIDItems = new Dictionary<string, uint>();
        private Dictionary<uint, PTCInfo> thePTCInfoItems = new Dictionary<uint, PTCInfo>();


        private Dictionary<uint, ProductTextInfo> theTextInfoItems_CN = new Dictionary<uint, ProductTextInfo>();
        private Dictionary<uint, ProductTextInfo> theTextInfoItems_EN = new Dictionary<uint, ProductTextInfo>();
        private Dictionary<uint, ProductTextInfo> theTextInfoItems;

        public PTCInfoManager()
        {
            LoadPTCInfo();
        }


        /// <summary>
        /// Returns PCM_2MU_TC08 or PCM_2MU_PT08 for the loaded IDs. For those values
        /// ProductInfoBase.IsPTC and Is_PC1M_PC2M_PC2MU are both true.
        /// </summary>
        public PLCModelID GetPLCModelID(uint internalID)
        {
            if (thePTCInfoItems.ContainsKey(internalID))
            {
                return thePTCInfoItems[internalID].PlcID;
            }

            return PLCModelID.NA;
        }

        public bool IsValidPTC(uint internalID)
        {
            return thePTCInfoItems.ContainsKey(internalID);
        }

        public bool IsValidPTC(string internalModel)
        {
            return theInternalIDItems.ContainsKey(internalModel);
        }

        public uint[] GetInternalIDItems()
        {
            return thePTCInfoItems.Keys.ToArray();
        }

        public PTCInfo GetPTCInfo(uint internalID)
        {
            if (thePTCInfoItems.ContainsKey(internalID))
            {
                return thePTCInfoItems[internalID];
            }

            return null;
        }

        public PTCInfo GetPTCInfo(string internalModel)
        {
            if (theInternalIDItems.ContainsKey(internalModel))
            {
                return thePTCInfoItems[theInternalIDItems[internalModel]];
            }

            return null;
        }

        /// <summary>
        /// Relies on each ID in the product table also having an entry in the current text table. A
        /// gap would raise KeyNotFoundException.
        /// </summary>
        public ProductTextInfo GetTextInfo(uint internalID)
        {
            if (thePTCInfoItems.ContainsKey(internalID))
            {
                return theTextInfoItems[internalID];
            }
            return null;
        }



        /// <summary>
        /// Exact, case-sensitive match. Unknown strings and null select Chinese.
        /// </summary>
        public void SetLanguage(string language)
        {
            switch (language)
            {
                case "zh-cn":
                    theTextInfoItems = theTextInfoItems_CN;
                    break;

                case "en-us":
                    theTextInfoItems = theTextInfoItems_EN;
                    break;

                default:
                    theTextInfoItems = theTextInfoItems_CN;
                    break;
            }
        }

        /// <summary>
        /// Adding a duplicate ID or model string throws ArgumentException. The text entries put the
        /// model name first, then the description.
        /// </summary>
        private void LoadPTCInfo()
        {
            PTCInfo ptcInfo = new PTCInfo();

            ptcInfo.InternalID = 10;
            ptcInfo.InternalModel = "PC2MU-TC08";
            // Series uses the ProductSeries.PTC constant, so
            // ProductSeries.GetProductSeriesText(Series) finds a label for this entry.
            ptcInfo.Series = ProductSeries.PTC;
            ptcInfo.VisibleModel = "PC2MU-TC08";
            ptcInfo.D8078 = 22;
            ptcInfo.PlcID = PLCModelID.PCM_2MU_TC08;

            thePTCInfoItems.Add(ptcInfo.InternalID, ptcInfo);
            theInternalIDItems.Add(ptcInfo.InternalModel, ptcInfo.InternalID);

            ProductTextInfo textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU-TC08");
            textInfo.AddText("热电偶型可编程温度控制器");
            theTextInfoItems_CN.Add(ptcInfo.InternalID, textInfo);
            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU-TC08");
            textInfo.AddText("TC type Programmable Thermo Controller");
            theTextInfoItems_EN.Add(ptcInfo.InternalID, textInfo);


            ptcInfo = new PTCInfo();

            ptcInfo.InternalID = 11;
            ptcInfo.InternalModel = "PC2MU-PT08";
            ptcInfo.Series = ProductSeries.PTC;
            ptcInfo.VisibleModel = "PC2MU-PT08";
            ptcInfo.D8078 = 23;
            ptcInfo.PlcID = PLCModelID.PCM_2MU_PT08;

            thePTCInfoItems.Add(ptcInfo.InternalID, ptcInfo);
            theInternalIDItems.Add(ptcInfo.InternalModel, ptcInfo.InternalID);

            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU-PT08");
            textInfo.AddText("热电阻型可编程温度控制器");
            theTextInfoItems_CN.Add(ptcInfo.InternalID, textInfo);
            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU-PT08");
            textInfo.AddText("PT type Programmable Thermo Controller");
            theTextInfoItems_EN.Add(ptcInfo.InternalID, textInfo);

            // Sets Chinese as the default after loading, so GetTextInfo works before any
            // SetLanguage call.
            theTextInfoItems = theTextInfoItems_CN;
        }
    }
}
