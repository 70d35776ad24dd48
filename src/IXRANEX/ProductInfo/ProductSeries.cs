/*
 * Keeps the list of product series names and a display label for each one in Chinese and in
 * English. The label table is filled when the class is constructed. SetLanguage points the active
 * table at one language, with Chinese as the default, and GetProductSeriesText reads from it.
 */
namespace IXRANEX.ProductInfo
{
    using System.Collections.Generic;

    public class ProductSeries
    {
        public const string NA = "NA";
        public const string PLC = "PLC";
        public const string PTC = "PTC";
        public const string DRIVE = "DRIVE";

        /// <summary>
        /// Refers to one of the two tables below and is never a copy.
        /// </summary>
        private  Dictionary<string, string> theSeriesText;
        private  Dictionary<string, string> theSeriesText_CN = new Dictionary<string, string>(); // 简体中文
        private  Dictionary<string, string> theSeriesText_EN = new Dictionary<string, string>(); // English

        public ProductSeries()
        {
            LoadProductSeries();
        }

        public void SetLanguage(string language)
        {
            switch (language)
            {
                case "zh-cn":
                    theSeriesText = theSeriesText_CN;
                    break;

                case "en-us":
                    theSeriesText = theSeriesText_EN;
                    break;

                default:
                    theSeriesText = theSeriesText_CN;
                    break;
            }
        }

        /// <summary>
        /// Builds a new array on each call, in the order DRIVE, PLC, PTC, and leaves out NA.
        /// </summary>
        public string[] GetProductSeriesItems()
        {
            string[] items = { DRIVE, ProductSeries.PLC, ProductSeries.PTC };

            return items;
        }

        /// <summary>
        /// For example, "DRIVE" gives "Drive" in English. An unknown name, including "NA", returns
        /// "NA", and a null name makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public string GetProductSeriesText(string seriesName)
        {
            if (theSeriesText.ContainsKey(seriesName))
            {
                return theSeriesText[seriesName];
            }
            return NA;
        }

        private void LoadProductSeries()
        {
            theSeriesText_CN.Add(ProductSeries.PLC, "可编程控制器");
            theSeriesText_CN.Add(ProductSeries.PTC, "可编程温控器");
            theSeriesText_CN.Add(DRIVE, "伺服");
            theSeriesText_EN.Add(ProductSeries.PLC, ProductSeries.PLC);
            theSeriesText_EN.Add(ProductSeries.PTC, ProductSeries.PTC);
            theSeriesText_EN.Add(DRIVE, "Drive");
            // Sets Chinese as the default, so text lookups work before SetLanguage is called.
            theSeriesText = theSeriesText_CN;


        }
    }
}
