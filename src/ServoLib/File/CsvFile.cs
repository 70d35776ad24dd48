/*
 * Writes and reads simple comma-separated text. Callers build a line by concatenating
 * GenerateCsvLine results, each of which quotes and escapes one field and appends a comma, then
 * pass the lines to Save. Load reads a file line by line, and ParseCsvLine with AddCsvToken splits
 * each line on commas outside quotes and undoes the quoting, so a trailing comma yields no extra
 * empty field.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;

namespace ServoLib.File
{
    public static class CsvFile
    {
        public static void Save(string fileName, List<string> data)
        {
            StreamWriter sw = null;
            try
            {
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
                // Encoding.Default depends on the platform, so Load reads with the same encoding
                // to let non-ASCII text round-trip.
                sw = new StreamWriter(fileName, false, Encoding.Default);
                int length = data.Count;
                for (int i = 0; i < length; ++i)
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

        public static string GenerateCsvLine(string srcValue)
        {
            if (string.IsNullOrEmpty(srcValue))
            {
                // A null or empty value still yields its separator, so later columns keep their
                // positions.
                return ",";
            }
            if (srcValue.Contains("\""))
            {
                srcValue = srcValue.Replace("\"", "\"\"");
            }
            // Quotes are doubled first, then the field is wrapped if it holds a comma or quote,
            // e.g. a"b becomes "a""b", and x,y becomes "x,y",.
            if (srcValue.Contains(",") || srcValue.Contains("\""))
            {
                srcValue = "\"" + srcValue + "\"";
            }

            return srcValue + ",";
        }

        public static void Load(string fileName, List<string[]> data)
        {
            List<string> tokens = new List<string>();
            StreamReader sr = null;
            try
            {
                string csvLine = null;
                sr = new StreamReader(fileName, Encoding.Default);
                while (!sr.EndOfStream)
                {
                    csvLine = sr.ReadLine();
                    if (csvLine != null)
                    {
                        tokens.Clear();
                        string[] line = ParseCsvLine(csvLine, tokens);
                        data.Add(line);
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

        private static string[] ParseCsvLine(string csvLine, List<string> tokens)
        {
            StringBuilder tokenBuffer = new StringBuilder();
            int nQuoteNums = 0;
            char ch = (char)0;
            int length = csvLine.Length;
            for (int i = 0; i < length; ++i)
            {
                ch = csvLine[i];
                // A comma splits only after an even number of quotes, that is outside a quoted
                // field; quote characters stay in the buffer for AddCsvToken to strip.
                if (ch == ',' && nQuoteNums % 2 == 0)
                {
                    AddCsvToken(tokens, tokenBuffer);
                    tokenBuffer.Length = 0;
                }
                else
                {
                    if (ch == '"')
                    {
                        ++nQuoteNums;
                    }
                    tokenBuffer.Append(ch);
                }
            }

            // A line ending in a comma leaves the buffer empty, so no empty last field is added:
            // "a,b," gives [a, b] while "a,,b" gives [a, , b].
            if (tokenBuffer.Length > 0)
            {
                AddCsvToken(tokens, tokenBuffer);
                tokenBuffer.Length = 0;
            }

            return tokens.ToArray();
        }

        private static void AddCsvToken(List<string> tokens, StringBuilder tokenBuffer)
        {
            if (tokenBuffer.Length > 0)
            {
                // One leading and one trailing quote are removed, then doubled quotes are
                // collapsed, e.g. "a""b" becomes a"b.
                if (tokenBuffer[0] == '"')
                {
                    tokenBuffer.Remove(0, 1);
                }
            }

            if (tokenBuffer.Length > 0)
            {
                if (tokenBuffer[tokenBuffer.Length - 1] == '"')
                {
                    tokenBuffer.Remove(tokenBuffer.Length - 1, 1);
                }
            }
            string value = tokenBuffer.ToString();
            tokens.Add(value.Replace("\"\"", "\""));
        }
    }
}
