/*
 * Holds a single process-wide ProductInfoManager. GetProductInfoManager returns null until Attach
 * runs, and a later Attach replaces the held manager.
 */
namespace IXRANEX.ProductInfo.VALNOLIA
{
    public static class ProductInfoService
    {
        private static ProductInfoManager theProductInfoMgr = null;

        public static void Attach(ProductInfoManager productInfoMgr)
        {
            theProductInfoMgr = productInfoMgr;
        }

        public static ProductInfoManager GetProductInfoManager()
        {
            return theProductInfoMgr;
        }
    }
}
