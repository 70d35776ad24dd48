/*
 * Carries the settings for a project: product series, internal model and ID, bus type, firmware
 * version, a station type code, the project name and path, and whether to save right after
 * creation. Strings start as "NA" or empty and the station type starts at 1; every property is a
 * plain get/set with no checks. ClearProductInfo and Copy work on the fields directly, so any
 * field added later has to be added to them as well.
 */
namespace IXRANEX.UI.Project
{
    public class ProjectSetup
    {
        /// <summary>
        /// Series and bus type start as "NA", but ClearProductInfo sets them to empty strings, so a
        /// cleared setup does not read the same as a new one.
        /// </summary>
        private string productSeries = "NA";
        private string productInternalModel = "";
        private string busType = "NA";
        private string firmwareVersion = "";
        /// <summary>
        /// Defaults to 1 and is left unchanged by ClearProductInfo.
        /// </summary>
        private uint dbusStationType = 1;
        private string projectName = "";
        private string projectPath = "";
        private uint productInternalID;
        private bool saveProjectAfterCreated = false;

        public bool SaveProjectAfterCreated
        {
            get { return saveProjectAfterCreated; }
            set { saveProjectAfterCreated = value; }
        }

        public uint DbusStationType
        {
            get { return dbusStationType; }
            set { dbusStationType = value; }
        }
        public string ProjectPath
        {
            get { return projectPath; }
            set { projectPath = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public string BusType
        {
            get { return busType; }
            set { busType = value; }
        }

        public string ProductSeries
        {
            get { return productSeries; }
            set { productSeries = value; }
        }

        public uint ProductInternalID
        {
            get { return productInternalID; }
            set { productInternalID = value; }
        }

        public string ProductInternalModel
        {
            get { return productInternalModel; }
            set { productInternalModel = value; }
        }

        /// <summary>
        /// Resets only the product fields; project name, path, station type and the save flag keep
        /// their values.
        /// </summary>
        public void ClearProductInfo()
        {
            productSeries = "";
            productInternalModel = "";
            productInternalID = 0;
            busType = "";
            firmwareVersion = "";
        }

        /// <summary>
        /// Overwrites all nine fields with those of other; other must not be null, or the first
        /// property read throws NullReferenceException.
        /// </summary>
        public void Copy(ProjectSetup other)
        {
            productSeries = other.ProductSeries;
            productInternalModel = other.ProductInternalModel;
            productInternalID = other.ProductInternalID;
            busType = other.BusType;
            firmwareVersion = other.FirmwareVersion;
            dbusStationType = other.DbusStationType;
            projectName = other.ProjectName;
            projectPath = other.ProjectPath;
            saveProjectAfterCreated = other.SaveProjectAfterCreated;
            
        }
    }
}
