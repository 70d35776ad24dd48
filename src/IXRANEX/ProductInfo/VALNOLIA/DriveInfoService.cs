/*
 * Adapts drive data held by the base IXRANEX.ProductInfo.DriveInfoService and holds the VALNOLIA
 * drive-info manager. OEM_Initialize walks a fixed table of internal models and renames their
 * visible model through OEM_DriveInfoUpdate. It should run after the base service can answer
 * GetDriveInfo. Attach and GetDriveInfoManager share one static field. The three series lists
 * expose the S400 and S500 series.
 */
using System;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.ProductInfo.VALNOLIA
{
    public static class DriveInfoService
    {
        /// <summary>
        /// Stays null until Attach is called, so GetDriveInfoManager returns null before then.
        /// </summary>
        private static DriveInfoManager theDriveInfoMgr = null;

        public static void OEM_Initialize()
        {
            // GSD400
            OEM_DriveInfoUpdate("GSD400", "GSD400", "SD400G");
            // The _CAN and _ECT variants carry the same visible name as their plain model, so all
            // three get the same new name.
            OEM_DriveInfoUpdate("GSD400_CAN", "GSD400", "SD400G");
            OEM_DriveInfoUpdate("GSD400_ECT", "GSD400", "SD400G");

            // ISD400
            OEM_DriveInfoUpdate("ISD400", "ISD400", "SD400I");
            OEM_DriveInfoUpdate("ISD400_CAN", "ISD400", "SD400I");
            OEM_DriveInfoUpdate("ISD400_ECT", "ISD400", "SD400I");

            // MSD400
            OEM_DriveInfoUpdate("MSD400", "MSD400", "SD400M");
            OEM_DriveInfoUpdate("MSD400_CAN", "MSD400", "SD400M");
            OEM_DriveInfoUpdate("MSD400_ECT", "MSD400", "SD400M");


            // GSD500
            OEM_DriveInfoUpdate("GSD500", "GSD500", "SD500G");
            OEM_DriveInfoUpdate("GSD500_CAN", "GSD500", "SD500G");
            OEM_DriveInfoUpdate("GSD500_ECT", "GSD500", "SD500G");

            // ISD500
            OEM_DriveInfoUpdate("ISD500", "ISD500", "SD500I");
            OEM_DriveInfoUpdate("ISD500_CAN", "ISD500", "SD500I");
            OEM_DriveInfoUpdate("ISD500_ECT", "ISD500", "SD500I");

            // MSD500
            OEM_DriveInfoUpdate("MSD500", "MSD500", "SD500M");
            OEM_DriveInfoUpdate("MSD500_CAN", "MSD500", "SD500M");
            OEM_DriveInfoUpdate("MSD500_ECT", "MSD500", "SD500M");
        }

        private static void OEM_DriveInfoUpdate(string internalModel, string zentatoVisibleModel, string valnoliaVisibleModel)
        {
            DriveInfo   outputDriveInfo = IXRANEX.ProductInfo.DriveInfoService.GetDriveInfo(internalModel);
            // A model with no entry is skipped, and only the expected old name is replaced, so a
            // second run changes nothing. For example, GSD400_CAN showing "GSD400" becomes
            // "SD400G"; a repeat call then finds "SD400G", not "GSD400", and leaves it alone.
            if (outputDriveInfo != null && outputDriveInfo.VisibleModel == zentatoVisibleModel)
            {
                outputDriveInfo.VisibleModel = valnoliaVisibleModel;
            }
        }

        public static void Attach(DriveInfoManager driveInfoMgr)
        {
            // A later call replaces the earlier manager; no previous value is kept.
            theDriveInfoMgr = driveInfoMgr;
        }

        public static DriveInfoManager GetDriveInfoManager()
        {
            return theDriveInfoMgr;
        }

        // Customization function to filter out old drives in SMART notification
        public static string[] GetSmartDriveSeriesItems()
        {
            // Each call builds a new array, so a caller that changes it affects no other caller.
            return new String[] { DriveSeries.S400, DriveSeries.S500 };
        }

        public static string[] GetDriveSeriesItems()
        {
            // Returns the same two series as the SMART and Dbus lists.
            return new String[] { DriveSeries.S400, DriveSeries.S500 };
        }

        public static string[] GetDbusDriveSeriesItems()
        {
            return new String[] { DriveSeries.S400, DriveSeries.S500 };
        }
    }
}
