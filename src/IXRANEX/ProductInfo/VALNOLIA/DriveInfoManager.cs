/*
 * Gives drive-series display text in a chosen language from a local DriveSeries, and forwards
 * every internal-ID and drive-info lookup to the manager held by the base
 * IXRANEX.ProductInfo.DriveInfoService. SetLanguage reaches only the local series text. The
 * forwarded lookups fetch the base manager again on each call, so they use whatever manager that
 * service holds at that moment.
 */
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.ProductInfo.VALNOLIA
{
    public class DriveInfoManager
    {
        /// <summary>
        /// Created with this manager and used only for series text; the forwarded lookups below
        /// never touch it.
        /// </summary>
        private DriveSeries theDriveSeries = new DriveSeries();

        public void SetLanguage(string language)
        {
            theDriveSeries.SetLanguage(language);
        }

        // Drive Series
        public string GetDriveSeriesText(string seriesName)
        {
            return theDriveSeries.GetText(seriesName);
        }

        /// <summary>
        /// Fully qualified because an unqualified DriveInfoService here resolves to the VALNOLIA
        /// class, which has no such lookup.
        /// </summary>
        public uint[] GetDriveSeriesSmartInternalIDs(string driveSeries)
        {
            return IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager().GetDriveSeriesSmartInternalIDs(driveSeries);
        }

        /// <summary>
        /// Same forwarding as the SMART lookup above, for the Dbus series list.
        /// </summary>
        public uint[] GetDriveSeriesDbusInternalIDs(string driveSeries)
        {
            return IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager().GetDriveSeriesDbusInternalIDs(driveSeries);
        }

        public uint[] GetDriveSeriesInternalIDs(string driveSeries)
        {
            return IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager().GetDriveSeriesInternalIDs(driveSeries);
        }

        // Drive Info
        public DriveInfo GetDriveInfo(uint internalID)
        {
            // The manager is fetched afresh on each call rather than cached in a field.
            return IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager().GetDriveInfo(internalID);
        }
    }
}
