/*
 * Tracks the current project file name and whether the project has been saved. It can also hold
 * that file open with no sharing, so nothing else can open it until it is released. A name is
 * recorded only through ReserveProjectFileName, and only if the file exists. Exclusive opening
 * then uses that recorded name and first closes any stream this object already holds.
 */
using System.IO;
using ServoLib.Data;
using System.Windows.Forms;
using ServoLib.Language;

namespace ServoLib.File
{
    public class ServoFileManager
    {
        private string workpath;

        private bool hasProjectBeenSaved;
        private string projectFileName;

        FileStream projectFileStream;

        public ServoFileManager()
        {
            workpath = @"";

            hasProjectBeenSaved = false;
            projectFileName = "";
        }

        public string Workpath
        {
            get { return workpath; }
            set { workpath = value; }
        }

        public bool HasProjectBeenSaved
        {
            get { return hasProjectBeenSaved; }
        }

        public string ProjectFileName
        {
            get { return projectFileName; }
        }

        /// <summary>
        /// Only the name of an existing file is recorded, and recording it also marks the project
        /// as saved; empty or missing names leave both fields unchanged.
        /// </summary>
        public void ReserveProjectFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return;

            if (System.IO.File.Exists(fileName))
            {
                this.projectFileName = fileName;
                this.hasProjectBeenSaved = true;
            }
        }

        public void ExclusiveOpenProjectFile()
        {
            this.CloseProjectFileStream();

            // FileShare.None blocks every other open of the file until
            // CloseExclusiveOpenedProjectFile. FileMode.Open throws if the file no longer exists,
            // and an empty projectFileName throws too.
            projectFileStream = new FileStream(this.projectFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }

        public void CloseExclusiveOpenedProjectFile()
        {
            this.CloseProjectFileStream();
        }

        private void CloseProjectFileStream()
        {
            if (projectFileStream != null)
            {
                projectFileStream.Close();
                // Clearing the field makes repeated close calls harmless.
                projectFileStream = null;
            }
        }
    }
}
