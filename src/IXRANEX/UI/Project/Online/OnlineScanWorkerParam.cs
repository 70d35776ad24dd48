/*
 * Holds the inputs for an online scan worker: the drive-information collection and the
 * communication settings, both plain properties left null until a caller sets them.
 */
using PortComm.Worker;

namespace IXRANEX.UI.Project.Online
{
    public class OnlineScanWorkerParam : CommWorkerParam
    {
        private OnlineDriveInfoManager data;
        public OnlineDriveInfoManager Data
        {
            get { return data; }
            set { data = value; }
        }

        private CommSettingData settingData;
        public CommSettingData SettingData
        {
            get { return settingData; }
            set { settingData = value; }
        }

        public OnlineScanWorkerParam()
        {
        }
    }
}
