/*
 * Reads and writes cam tables as CSV through CsvFile. Load keeps only the first cell of each row.
 * Save writes the integer part of each of the first InterpPointsCount values from GetIY_S, one per
 * line.
 */
namespace ServoLib.UI.ECam.File
{
    using ServoLib.Data.ECamModel;
    using ServoLib.File;
    using System;
    using System.Collections.Generic;
    using System.IO;

    public static class ECamTable
    {
        public static string[] Load(string fileName)
        {
            List<string[]> list = new List<string[]>();
            CsvFile.Load(fileName, list);
            int count = list.Count;
            string[] strArray = new string[count];
            for (int i = 0; i < count; i++)
            {
                strArray[i] = list[i][0];
            }
            return strArray;
        }

        public static void Save(string fileName, ECamData eCamData)
        {
            // A null table writes nothing, not even an empty file.
            if (eCamData != null)
            {
                // Example: "cam" becomes "cam.csv"; the comparison is case-sensitive, so "cam.CSV"
                // becomes "cam.CSV.csv".
                if (Path.GetExtension(fileName) != ".csv")
                {
                    fileName = fileName + ".csv";
                }
                List<string> list = new List<string>();
                double[] numArray = eCamData.GetIY_S();
                int interpPointsCount = eCamData.InterpPointsCount;
                for (int i = 0; i < interpPointsCount; i++)
                {
                    // Truncate rounds toward zero, so 12.9 gives "12" and -12.9 gives "-12".
                    list.Add(Math.Truncate(numArray[i]).ToString("F0"));
                }
                CsvFile.Save(fileName, list);
            }
        }
    }
}
