/*
 * Checks and builds project file names around the fixed ".sproj" extension.
 */
using System;
using System.IO;

namespace ServoLib.File
{
    public static class ServoFile
    {
        private const string extension = ".sproj";

        public static bool IsProjectFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return false;

            string fileExt = Path.GetExtension(fileName);
            // string.Equals compares ordinally, so the check is case-sensitive and "a.SPROJ"
            // returns false.
            return string.Equals(fileExt, extension);
        }

        public static string ProjectFileExtension()
        {
            return extension;
        }

        public static string ProjectFileName(string projectName)
        {
            return projectName + extension;
        }
    }
}
