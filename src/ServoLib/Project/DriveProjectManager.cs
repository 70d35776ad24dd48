using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.UI.Project;

namespace ServoLib.Project
{
    /// <summary>
    /// Creates the drive projects and gives each the name manager and the user preferences that
    /// all projects of the program share.
    /// </summary>
    public class DriveProjectManager
    {
        private DriveProjectName nameMgr = new DriveProjectName();
        private UserPreference userPreference = new UserPreference();

        public DriveProjectName NameMgr
        {
            get { return nameMgr; }
        }

        public UserPreference UserPreference
        {
            get { return userPreference; }
        }

        /// <summary>
        /// Builds a project for the drive the setup names (by internal ID, as the create-project
        /// paths of MainForm look it up). The project text is the setup's project name; an empty
        /// name is left for the caller to fill from NameMgr.
        /// </summary>
        public DriveProject CreateProject(ProjectSetup prjSetup)
        {
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(prjSetup.ProductInternalID);

            DriveProject project = new DriveProject();
            project.Attach(drvInfo);
            project.UserPreference = userPreference;

            project.Property.Text = prjSetup.ProjectName;
            project.Property.DriveSeries = drvInfo.DrvSeries;
            project.Property.InternalModel = drvInfo.InternalModel;

            return project;
        }
    }
}
