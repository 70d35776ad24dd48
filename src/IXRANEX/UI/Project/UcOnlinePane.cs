using System.Windows.Forms;

namespace IXRANEX.UI.Project
{
    /// <summary>
    /// Online part of the create-project dialog: holds the link settings used to look for drives.
    /// The program hooks the two static events (UserPreferenceCreateProject), so a new pane starts
    /// from the settings last used and every committed change is kept in the user preferences.
    /// </summary>
    public class UcOnlinePane : UserControl
    {
        public delegate void LoadUserPreference(CommSettingData settingData);

        /// <summary>
        /// Raised by the constructor to fill the new pane's settings.
        /// </summary>
        public static event LoadUserPreference InitialCommSettingData;

        /// <summary>
        /// Raised by CommitSettingData after the settings were changed.
        /// </summary>
        public static event LoadUserPreference CommSettingDataChange;

        private CommSettingData theSettingData = new CommSettingData();

        public UcOnlinePane()
        {
            if (InitialCommSettingData != null)
            {
                InitialCommSettingData(theSettingData);
            }
        }

        public CommSettingData SettingData
        {
            get { return theSettingData; }
        }

        public void CommitSettingData()
        {
            if (CommSettingDataChange != null)
            {
                CommSettingDataChange(theSettingData);
            }
        }
    }
}
