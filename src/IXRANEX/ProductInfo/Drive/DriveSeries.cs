using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// The drive series names stored in DriveInfo.DrvSeries (the index file's series field) and
    /// their display texts; Chinese until SetLanguage picks another.
    /// </summary>
    public class DriveSeries
    {
        public const string S100 = "S100";
        public const string S200 = "S200";
        public const string S300 = "S300";
        public const string S300N = "S300N";
        public const string S400 = "S400";
        public const string S500 = "S500";
        public const string S600 = "S600";
        public const string S601 = "S601";
        public const string S620 = "S620";
        public const string S700 = "S700";
        public const string S701 = "S701";

        private Dictionary<string, string> theSeriesText_CN = new Dictionary<string, string>(); // 简体中文
        private Dictionary<string, string> theSeriesText_EN = new Dictionary<string, string>(); // English
        private Dictionary<string, string> theSeriesText;

        public DriveSeries()
        {
            foreach (string series in new string[] { S100, S200, S300, S300N, S400, S500, S600, S601, S620, S700, S701 })
            {
                theSeriesText_CN.Add(series, series.Substring(1) + "系列");
                theSeriesText_EN.Add(series, series.Substring(1) + " Series");
            }
            theSeriesText = theSeriesText_CN;
        }

        /// <summary>
        /// "en-us" selects English; any other value Chinese.
        /// </summary>
        public void SetLanguage(string language)
        {
            theSeriesText = (language == "en-us") ? theSeriesText_EN : theSeriesText_CN;
        }

        /// <summary>
        /// "NA" for a name that is no series.
        /// </summary>
        public string GetText(string seriesName)
        {
            string text;
            return theSeriesText.TryGetValue(seriesName, out text) ? text : ProductSeries.NA;
        }
    }
}
