/*
 * Integer codes for BFM access; NA (-1) means unset.
 */
namespace IXRANEX.PCMData
{
    public class BFMReadWriteAttribute
    {
        public const int NA = -1;
        public const int Read = 0;
        public const int ReadWrite = 1;
    }
}
