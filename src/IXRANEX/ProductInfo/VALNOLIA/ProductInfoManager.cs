/*
 * Bundles product-series text with one DriveInfoManager created alongside it. SetLanguage passes
 * the language to both, so product and drive-series text change language together.
 */
namespace IXRANEX.ProductInfo.VALNOLIA
{
    public class ProductInfoManager
    {
        private ProductSeries   theProductSeries    = new ProductSeries();
        private DriveInfoManager    theDriveInfoMgr = new DriveInfoManager();

        public void SetLanguage(string language)
        {
            theProductSeries.SetLanguage(language);
            theDriveInfoMgr.SetLanguage(language);
        }

        // Product Series
        public string[] GetProductSeriesItems()
        {
            // A new one-item array on each call; "DRIVE" is the only product series offered.
            string[] theList = { "DRIVE" };

            return theList;
        }

        public string GetProductSeriesText(string seriesName)
        {
            return theProductSeries.GetProductSeriesText(seriesName);
        }

        // DriveInfo
        public DriveInfoManager DriveInfoMgr
        {
            get
            {
                // Always the instance made with this manager, so SetLanguage calls made here reach
                // it.
                return theDriveInfoMgr;
            }
        }
    }
}
