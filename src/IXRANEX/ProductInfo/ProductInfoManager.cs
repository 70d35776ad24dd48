/*
 * Owns one series catalogue and one PLC, PTC and drive manager, all created when it is
 * constructed, and forms the single entry point for product lookups. A lookup by internal ID or by
 * model string asks the PLC manager first, then the PTC manager, then the drive manager, and the
 * first one that knows the key answers. Numeric family codes are multiples of 1000 and are tested
 * as exact values. SetLanguage passes the language to every part so that all text switches
 * together.
 */
namespace IXRANEX.ProductInfo
{
    using IXRANEX.ProductInfo.Drive;
    using IXRANEX.ProductInfo.Language;
    using IXRANEX.ProductInfo.PLC;
    using IXRANEX.ProductInfo.PTC;

    public class ProductInfoManager
    {
        private ProductSeries theProductSeries = new ProductSeries();
        private PLCInfoManager thePLCInfoMgr = new PLCInfoManager();
        private PTCInfoManager thePTCInfoMgr = new PTCInfoManager();
        private DriveInfoManager theDriveInfoMgr = new DriveInfoManager();

        /// <summary>
        /// Updates the global LanguageManager first, then each owned catalogue. Leaving one out
        /// would let its text stay in the old language.
        /// </summary>
        public void SetLanguage(string language)
        {
            LanguageManager.SetLanguage(language);
            theProductSeries.SetLanguage(language);
            thePLCInfoMgr.SetLanguage(language);
            thePTCInfoMgr.SetLanguage(language);
            theDriveInfoMgr.SetLanguage(language);
        }

        /// <summary>
        /// Only these exact codes count. A raw value such as 21034 returns false here, unlike
        /// ProductInfoBase.MatchPlcID, which rounds it first.
        /// </summary>
        public bool IsPLC(ushort plcID)
        {
            switch (plcID)
            {
                case 10000:
                case 20000:
                case 21000:
                case 30000:
                    return true;
                default:
                    return false;
            }
        }

        public bool IsPTC(ushort plcID)
        {
            return (plcID == 22000 || plcID == 23000);
        }
        
        public bool IsDrive(ushort plcID)
        {
            return (plcID == 15000 || plcID == 16000);
        }

        /// <summary>
        /// Checks validity before each delegating call, so a miss falls through to the next manager
        /// and finally to NA.
        /// </summary>
        public PLCModelID GetPLCModelID(uint internalID)
        {
            if (thePLCInfoMgr.IsValidPLC(internalID))
            {
                return thePLCInfoMgr.GetPLCModelID(internalID);
            }
            else if (thePTCInfoMgr.IsValidPTC(internalID))
            {
                return thePTCInfoMgr.GetPLCModelID(internalID);
            }
            else if (theDriveInfoMgr.IsValidDrive(internalID))
            {
                return theDriveInfoMgr.GetPLCModelID(internalID);
            }

            return PLCModelID.NA;
        }

        public bool IsValidProduct(uint internalID)
        {
            return thePLCInfoMgr.IsValidPLC(internalID) || thePTCInfoMgr.IsValidPTC(internalID) || theDriveInfoMgr.IsValidDrive(internalID);
        }


        /// <summary>
        /// The result's runtime type is PLCInfo, PTCInfo or DriveInfo, depending on which manager
        /// matched.
        /// </summary>
        public ProductInfoBase GetProductInfo(uint internalID)
        {
            if (thePLCInfoMgr.IsValidPLC(internalID))
            {
                return thePLCInfoMgr.GetPLCInfo(internalID);
            }
            else if (thePTCInfoMgr.IsValidPTC(internalID))
            {
                return thePTCInfoMgr.GetPTCInfo(internalID);
            }
            else if (theDriveInfoMgr.IsValidDrive(internalID))
            {
                return theDriveInfoMgr.GetDriveInfo(internalID);
            }

            return null;

        }

        /// <summary>
        /// Model strings are compared case-sensitively in every manager, and they are tried in the
        /// same PLC, PTC, drive order.
        /// </summary>
        public ProductInfoBase GetProductInfo(string internalModel)
        {
            if (thePLCInfoMgr.IsValidPLC(internalModel))
            {
                return thePLCInfoMgr.GetPLCInfo(internalModel);
            }
            else if (thePTCInfoMgr.IsValidPTC(internalModel))
            {
                return thePTCInfoMgr.GetPTCInfo(internalModel);
            }
            else if (theDriveInfoMgr.IsValidDrive(internalModel))
            {
                return theDriveInfoMgr.GetDriveInfo(internalModel);
            }
            return null;
        }

        /// <summary>
        /// Turns an exact family code into a model string and looks it up by model. For example,
        /// 22000 becomes "PC2MU-TC08", which gives PTC ID 10. Drive codes and any other value
        /// return null.
        /// </summary>
        public ProductInfoBase GetProductInfoByPlcID(ushort plcID)
        {
            if (IsPLC(plcID))
            {
                string specModel = "";

                if (plcID == 10000)
                {
                    specModel = PLCInfo.PC1M;
                }
                else if (plcID == 20000)
                {
                    specModel = PLCInfo.PC2M;
                }
                else if(plcID == 21000)
                {
                    specModel =  PLCInfo.PC2MU;
                }
                else if(plcID == 30000)
                {
                    specModel = "PC3M";
                }
                return thePLCInfoMgr.GetPLCInfo(specModel);
            }
            else if (IsPTC(plcID))
            {
                string specModel = "";

                if (plcID == 22000)
                {
                    specModel = PTCInfo.PC2MU_TC08;
                }
                else if (plcID == 23000)
                {
                    specModel = PTCInfo.PC2MU_PT08;
                }
                return thePTCInfoMgr.GetPTCInfo(specModel);
            }
            return null;
        }

        /// <summary>
        /// D8078 only decides whether the device is a drive. For example, 15234 / 1000 gives 15,
        /// then 15 * 1000 gives 15000, which is a drive code. The lookup itself uses only the five
        /// Pn values. The largest possible result, 65000, still fits in a ushort.
        /// </summary>
        public DriveInfo GetDriveInfo(ushort D8078, ushort Pn1327, ushort Pn1330, ushort Pn1333, ushort Pn1334, ushort Pn1335)
        {
            var plcID = (ushort)(D8078 / 1000);
            plcID *= 1000;
            if(IsDrive(plcID))
            {
                return theDriveInfoMgr.GetDriveInfo(Pn1327, Pn1330, Pn1333, Pn1334, Pn1335);
            }

            return null;
        }

        /// <summary>
        /// Exposes the owned instances themselves, so a language change made through one of them is
        /// seen by this manager too.
        /// </summary>
        public PLCInfoManager PLCInfoMgr { get { return thePLCInfoMgr; } }
        public PTCInfoManager PTCInfoMgr { get { return thePTCInfoMgr; } }
        public DriveInfoManager DriveInfoMgr { get { return theDriveInfoMgr; } }


        public string[] GetProductSeriesItems()
        {
            return theProductSeries.GetProductSeriesItems();
        }

        public string GetProductSeriesText(string seriesName)
        {
            return theProductSeries.GetProductSeriesText(seriesName);
        }
    }
}
