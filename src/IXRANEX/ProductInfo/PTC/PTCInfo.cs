/*
 * Product record for thermo-controller models that adds a D8078 value to the base fields. The
 * static strings are the model names used for lookup.
 */
namespace IXRANEX.ProductInfo.PTC
{
    public class PTCInfo : ProductInfoBase
    {

        public static string NA = "";
        public static string PC2MU_TC08 = "PC2MU-TC08";
        public static string PC2MU_PT08 = "PC2MU-PT08";

        protected ushort d8078;

        public ushort D8078
        {
            get { return d8078; }
            set { d8078 = value; }
        }
    }
}
