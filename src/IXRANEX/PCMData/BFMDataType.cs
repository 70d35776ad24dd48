/*
 * Integer codes for a BFM's value type; NA (-1) means unset.
 */
namespace IXRANEX.PCMData
{
    public class BFMDataType
    {
        public const int NA = -1;
        public const int Signed16 = 0;
        public const int Unsigned16 = 1;
    }
}
