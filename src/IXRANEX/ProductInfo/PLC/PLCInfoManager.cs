/*
 * Builds a fixed catalogue of three controller models when it is constructed, and answers lookups
 * against it by internal ID or by model string. Each model is stored in three places: its PLCInfo
 * by ID, its ID by model string, and a Chinese and an English ProductTextInfo by ID. SetLanguage
 * chooses which text table GetTextInfo reads, and the table starts out as Chinese. A lookup that
 * misses returns null or PLCModelID.NA and never throws, except in GetTextInfo when the text
 * tables lack an ID.
 */
namespace IXRANEX.ProductInfo.PLC
{
    using System.Collections.Generic;
    using System.Linq;

    public class PLCInfoManager
    {
        /// <summary>
        /// Secondary index from model string to internal ID, so a model lookup is two dictionary
        /// reads. Keys use the default ordinal, case-sensitive comparison.
        /// </summary>
        private Dictionary<string,uint> theInternalIDItems = new Dictionary<string, uint>();
        private Dictionary<uint, PLCInfo> thePLCInfoItems = new Dictionary<uint, PLCInfo>();

        private Dictionary<uint, ProductTextInfo> theTextInfoItems_CN = new Dictionary<uint, ProductTextInfo>();
        private Dictionary<uint, ProductTextInfo> theTextInfoItems_EN = new Dictionary<uint, ProductTextInfo>();
        /// <summary>
        /// Points at one of the two tables above and is never a copy, so switching language costs
        /// one assignment.
        /// </summary>
        private Dictionary<uint, ProductTextInfo> theTextInfoItems;

        public PLCInfoManager()
        {
            LoadPLCInfo();
        }

        public PLCModelID GetPLCModelID( uint internalID)
        {
            if (thePLCInfoItems.ContainsKey(internalID))
            {
                return thePLCInfoItems[internalID].PlcID;
            }

            return PLCModelID.NA;
        }

        public bool IsValidPLC(uint internalID)
        {
            return thePLCInfoItems.ContainsKey(internalID);
        }

        public bool IsValidPLC(string internalModel)
        {
            return theInternalIDItems.ContainsKey(internalModel);
        }

        /// <summary>
        /// Returns a new array of the IDs, so changing it does not change the catalogue.
        /// </summary>
        public uint[] GetInternalIDItems()
        {
            return thePLCInfoItems.Keys.ToArray();
        }

        public PLCInfo GetPLCInfo(uint internalID)
        {
            if (thePLCInfoItems.ContainsKey(internalID))
            {
                return thePLCInfoItems[internalID];
            }
           
            return null;
        }

        /// <summary>
        /// Example: "PC2MU" maps to ID 3, which maps to the entry whose D8078 is 21000. "pc2mu"
        /// misses and returns null.
        /// </summary>
        public PLCInfo GetPLCInfo(string internalModel)
        {
            
            if (theInternalIDItems.ContainsKey(internalModel))
            {
                return thePLCInfoItems[theInternalIDItems[internalModel]];
            }
            
            return null;
        }

        /// <summary>
        /// Checks the ID against the product table but reads the current text table, so each loaded
        /// ID must also have an entry in both language tables, or this throws KeyNotFoundException.
        /// </summary>
        public ProductTextInfo GetTextInfo(uint internalID)
        {
            if (thePLCInfoItems.ContainsKey(internalID))
            {
                return theTextInfoItems[internalID];
            }
            return null;
        }

       

        /// <summary>
        /// Matching is exact and case-sensitive. "en-US", any other string and null all fall to the
        /// default branch and select Chinese.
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
        /// Every Add throws ArgumentException on a duplicate key, so each new entry needs a unique
        /// ID and model string. Each text entry holds the model name first and a description
        /// second.
        /// </summary>
        private void LoadPLCInfo()
        {
            PLCInfo plcInfo = new PLCInfo();

            plcInfo.InternalID = 1;
            plcInfo.InternalModel = "PC1M";
            plcInfo.Series = "PLC";
            plcInfo.VisibleModel = "PC1M";
            // 10000, 20000 and 21000 are the same codes that
            // ProductInfoManager.GetProductInfoByPlcID maps to PC1M, PC2M and PC2MU.
            plcInfo.D8078 = 10000;
            plcInfo.PlcID = PLCModelID.PCM_1M;

            thePLCInfoItems.Add(plcInfo.InternalID, plcInfo);
            theInternalIDItems.Add(plcInfo.InternalModel, plcInfo.InternalID);

            ProductTextInfo textInfo = new ProductTextInfo();
            textInfo.AddText("PC1M");
            textInfo.AddText("可编程控制器");
            theTextInfoItems_CN.Add(plcInfo.InternalID, textInfo);
            textInfo = new ProductTextInfo();
            textInfo.AddText("PC1M");
            textInfo.AddText("Programmable Controller");
            theTextInfoItems_EN.Add(plcInfo.InternalID, textInfo);
           

            plcInfo = new PLCInfo();

            plcInfo.InternalID = 2;
            plcInfo.InternalModel = "PC2M";
            plcInfo.Series = "PLC";
            plcInfo.VisibleModel = "PC2M";
            plcInfo.D8078 = 20000;
            plcInfo.PlcID = PLCModelID.PCM_2M;

            thePLCInfoItems.Add(plcInfo.InternalID, plcInfo);
            theInternalIDItems.Add(plcInfo.InternalModel, plcInfo.InternalID);

            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2M");
            textInfo.AddText("可编程控制器");
            theTextInfoItems_CN.Add(plcInfo.InternalID, textInfo);
            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2M");
            textInfo.AddText("Programmable Controller");
            theTextInfoItems_EN.Add(plcInfo.InternalID, textInfo);

            plcInfo = new PLCInfo();

            plcInfo.InternalID = 3;
            plcInfo.InternalModel = "PC2MU";
            plcInfo.Series = "PLC";
            plcInfo.VisibleModel = "PC2MU";
            plcInfo.D8078 = 21000;
            plcInfo.PlcID = PLCModelID.PCM_2MU;
            
            thePLCInfoItems.Add(plcInfo.InternalID, plcInfo);
            theInternalIDItems.Add(plcInfo.InternalModel, plcInfo.InternalID);

            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU");
            textInfo.AddText("可编程控制器");
            theTextInfoItems_CN.Add(plcInfo.InternalID, textInfo);
            textInfo = new ProductTextInfo();
            textInfo.AddText("PC2MU");
            textInfo.AddText("Programmable Controller");
            theTextInfoItems_EN.Add(plcInfo.InternalID, textInfo);

            // Runs after the tables are filled. Without it the current text table stays null, and
            // GetTextInfo would throw until SetLanguage is called.
            theTextInfoItems = theTextInfoItems_CN;
        }
    }
}
