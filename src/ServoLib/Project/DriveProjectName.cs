/*
 * Holds a base name for drive projects, "Axis" unless BaseName is set, and GetNewName returns that
 * base name unchanged.
 */
using System.Collections.Generic;

namespace ServoLib.Project
{
    public class DriveProjectName
    {
        public string BaseName
        {
            get
            {
                return baseName;
            }

            set
            {
                baseName = value;
            }
        }

        public string GetNewName()
        {
            return baseName;
        }

        #region data segment

        string baseName = "Axis";

        List<string> historyNames = new List<string>();

        #endregion
    }
}
