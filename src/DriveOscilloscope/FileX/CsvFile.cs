using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DriveOscilloscope.FileX
{
    /// <summary> CSV file read/write helper class </summary>
    public static class CsvFile
    {
        /// <summary> Write list items to CSV file </summary>
        public static void Save(string fileName, List<string> data)
        {
            StreamWriter sw = null;

            try
            {
                if (System.IO.File.Exists(fileName) == true) //Delete previous version of file
                {
                    System.IO.File.Delete(fileName);
                }
                // Encoding.Default is the system ANSI code page; Load reads with the same encoding
                // so the text round-trips on one machine.
                sw = new StreamWriter(fileName, false, Encoding.Default);

                // Each list item becomes one line as given; callers build lines from CreateCsvLine
                // output.
                for (int i = 0, iLen = data.Count; i < iLen; i++)
                {
                    sw.WriteLine(data[i]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary> Convert input string to CSV format string, some symbols such as " , will be replaced </summary>
        public static string CreateCsvLine(string srcValue)
        {
            if (string.IsNullOrEmpty(srcValue) == true)
            {
                // An empty or null value still emits its separator, so following fields keep their
                // column position.
                return ",";
            }

            if (srcValue.Contains("\"") == true)
            {
                srcValue = srcValue.Replace("\"", "\"\"");  //Not allow " symbol in a CSV field, replace to ""
            }
            // Checked after doubling, so any value that held a quote is always wrapped in quotes.
            if (srcValue.Contains(",") == true || srcValue.Contains("\"") == true)
            {
                srcValue = "\"" + srcValue + "\"";  //If CSV field contained " or , symbol, add " to start and end of string
            }
            srcValue += ","; //Add comma separator

            return srcValue;
        }

        /// <summary> Load list items from a CSV file </summary>
        public static void Load(string fileName, List<string[]> data)
        {
            List<string> tokens = new List<string>();
            StreamReader sr = null;

            try
            {
                string buffer = null;
                sr = new StreamReader(fileName, Encoding.Default);
                // EndOfStream is checked before each read, so an empty file adds no rows.
                while (sr.EndOfStream == false)
                {
                    buffer = sr.ReadLine();
                    if (buffer != null)
                    {
                        tokens.Clear();
                        // tokens is cleared and reused for each line, but ToArray copies it, so
                        // each added row keeps its own fields.
                        string[] dataLine = ParseCsvLine(buffer, tokens);
                        data.Add(dataLine);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
        /// <summary> Split one CSV line to a token item list </summary>
        private static string[] ParseCsvLine(string csvLine, List<string> tokens)
        {
            StringBuilder tokenBuffer = new StringBuilder();
            int quoteCount = 0; //" symbol count
            char iteratedChar = '\0';
            for (int i = 0, iLen = csvLine.Length; i < iLen; i++)
            {
                iteratedChar = csvLine[i];
                // A comma only ends a field when an even number of quotes has been seen, so commas
                // inside a quoted field stay in the text.
                if (iteratedChar == ',' && quoteCount % 2 == 0)
                {
                    AddCsvToken(tokens, tokenBuffer);
                    tokenBuffer.Length = 0; //Clear buffer
                    continue;
                }
                else if (iteratedChar == '"')
                {
                    quoteCount += 1;
                }

                tokenBuffer.Append(iteratedChar); //Not comma symbol, continue add char until comma
            }
            // A line ending in a comma yields no trailing empty field, matching CreateCsvLine
            // which appends a comma after every value.
            if (tokenBuffer.Length > 0) //The last segment
            {
                AddCsvToken(tokens, tokenBuffer);
                tokenBuffer.Length = 0; //Clear buffer
            }

            return tokens.ToArray();
        }
        /// <summary> Create a segment item in a CSV line </summary>
        private static void AddCsvToken(List<string> tokens, StringBuilder tokenBuffer)
        {
            // At most one quote is stripped from each end, so a field written as """" keeps one
            // quote.
            if (tokenBuffer.Length > 0 && tokenBuffer[0] == '"')  //Remove " leading letter
            {
                tokenBuffer.Remove(0, 1);
            }
            if (tokenBuffer.Length > 0 && tokenBuffer[tokenBuffer.Length - 1] == '"') //Remove " closing letter
            {
                tokenBuffer.Remove(tokenBuffer.Length - 1, 1);
            }

            string data = tokenBuffer.ToString();
            // Doubled quotes inside the field collapse back to one, undoing the escaping done in
            // CreateCsvLine.
            tokens.Add(data.Replace("\"\"", "\""));
        }
    }
}
