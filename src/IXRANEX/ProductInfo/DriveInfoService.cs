/*
 * Holds one DriveInfoManager in a static field and forwards every drive lookup to it, so callers
 * can query drive data without passing the manager around. Attach must run first. Until then the
 * field is null, and each GetDriveInfo overload throws a NullReferenceException, while
 * GetDriveInfoManager returns null.
 */
namespace IXRANEX.ProductInfo
{
    using IXRANEX.ProductInfo.Drive;

    public static class DriveInfoService
    {
        /// <summary>
        /// Replaces any manager attached earlier, and every later lookup goes to the new one.
        /// </summary>
        public static void Attach(DriveInfoManager driveInfoMgr)
        {
            theDriveInfoMgr = driveInfoMgr;
        }
        public static DriveInfoManager GetDriveInfoManager()
        {
            return theDriveInfoMgr;
        }
        public static DriveInfo GetDriveInfo(uint internalID)
        {
            return theDriveInfoMgr.GetDriveInfo(internalID);
        }
        public static DriveInfo GetDriveInfo(string internalModel)
        {
            return theDriveInfoMgr.GetDriveInfo(internalModel);
        }
        public static DriveInfo GetDriveInfoByPn1327(ushort Pn1327)
        {
            return theDriveInfoMgr.GetDriveInfoByPn1327(Pn1327);
        }
        public static DriveInfo GetDriveInfoByType(ushort driveType)
        {
            return theDriveInfoMgr.GetDriveInfoByType(driveType);
        }
        public static DriveInfo GetDriveInfo(ushort Pn1327, ushort Pn1330, ushort Pn1333, ushort Pn1334, ushort Pn1335)
        {
            return theDriveInfoMgr.GetDriveInfo(Pn1327, Pn1330, Pn1333, Pn1334, Pn1335);
        }
        private static DriveInfoManager theDriveInfoMgr;
    }
}
