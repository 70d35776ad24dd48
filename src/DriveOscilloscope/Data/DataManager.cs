/*
 * Keeps one process-wide DriveOscData. GetDriveOscData returns null until CreateDriveOscData has
 * run, and each Create call replaces the stored instance.
 */
namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Global data manager holds oscilloscope data.
    /// </summary> 
    public static class DataManager
    {
        private static DriveOscData theOscData;

        public static DriveOscData GetDriveOscData()
        {
            return theOscData;
        }

        public static DriveOscData CreateDriveOscData()
        {
            theOscData = new DriveOscData();
            return theOscData;
        }
    }
}
