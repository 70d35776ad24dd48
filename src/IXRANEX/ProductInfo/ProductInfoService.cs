/*
 * Static facade over one attached ProductInfoManager, so any code can reach the product catalogue
 * without a reference to it. Attach must be called before any other member, or the calls throw
 * NullReferenceException. The drive members go through the attached manager's DriveInfoMgr.
 * DriveInfoService keeps its own reference and agrees with this class only if it was attached to
 * that same DriveInfoManager.
 */
namespace IXRANEX.ProductInfo
{
    using IXRANEX.ProductInfo.Drive;
    public static class ProductInfoService
    {
        /// <summary>
        /// A later call replaces the manager for every caller.
        /// </summary>
        public static void Attach(ProductInfoManager productInfoMgr)
        {
            theProductInfoMgr = productInfoMgr;
        }

        public static bool IsPLC(ushort plcID)
        {
            return theProductInfoMgr.IsPLC(plcID);
        }

        public static bool IsPTC(ushort plcID)
        {
            return theProductInfoMgr.IsPTC(plcID);
        }

        public static bool IsDrive(ushort plcID)
        {
            return theProductInfoMgr.IsDrive(plcID);
        }

        public static ProductInfoManager GetProductInfoManager()
        {
            return theProductInfoMgr;
        }

        public static ProductInfoBase GetProductInfo(uint internalID)
        {
            return theProductInfoMgr.GetProductInfo(internalID);
        }

        public static ProductInfoBase GetProductInfo(string internalModel)
        {
            return theProductInfoMgr.GetProductInfo(internalModel);
        }

        public static ProductInfoBase GetProductInfoByPlcID(ushort plcID)
        {
            return theProductInfoMgr.GetProductInfoByPlcID(plcID);
        }

        /// <summary>
        /// D8078 is rounded to a family code first, and null is returned when that code is not a
        /// drive code.
        /// </summary>
        public static DriveInfo GetDriveInfo(ushort D8078,ushort Pn1327, ushort Pn1330, ushort Pn1333, ushort Pn1334, ushort Pn1335)
        {
            return theProductInfoMgr.GetDriveInfo(D8078, Pn1327, Pn1330, Pn1333, Pn1334, Pn1335);
        }

        public static DriveInfoManager GetDriveInfoManager()
        {
            return theProductInfoMgr.DriveInfoMgr;
        }

        public static DriveInfo GetDriveInfo(string internalModel)
        {
            return theProductInfoMgr.DriveInfoMgr.GetDriveInfo(internalModel);
        }

        public static DriveInfo GetDriveInfo(uint internalID)
        {
            return theProductInfoMgr.DriveInfoMgr.GetDriveInfo(internalID);
        }

        private static ProductInfoManager theProductInfoMgr;
    }
}
