/*
 * Product record for controller models that adds a D8078 value to the shared base fields. The
 * static strings are the model names that lookups use.
 */
namespace IXRANEX.ProductInfo.PLC
{
    public class PLCInfo : ProductInfoBase
    {
        public static string NA = "NA";
        public static string PC1M = "PC1M";
        public static string PC2M = "PC2M";
        public static string PC2MU = "PC2MU";

        protected ushort d8078;

        public ushort D8078
        {
            get { return d8078; }
            set { d8078 = value; }
        }
    }
}
