/*
 * Event data for creating a new project; PrjSetup carries the setup and is null until assigned.
 */
using System;

using IXRANEX.UI.Project;

namespace ServoLib.Project
{
    public class CreateNewProjectEventArgs : EventArgs
    {
        public ProjectSetup PrjSetup
        {
            get { return prjSetup; }
            set { prjSetup = value; }
        }
        ProjectSetup prjSetup = null;
    }
}
