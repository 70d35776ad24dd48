/*
 * Integer data type codes for object dictionary entries. The values are not consecutive: 4, 5, 9
 * and 10 are unused, and STRING is 0x0B.
 */
namespace ServoLib.UI
{
    public static class ObjectDictionaryDataType
    {
        public const int UNSIGNED8 = 0x01;
        public const int UNSIGNED16 = 0x02;
        public const int UNSIGNED32 = 0x03;
        public const int INTEGER8 = 0x06;
        public const int INTEGER16 = 0x07;
        public const int INTEGER32 = 0x08;
        public const int STRING = 0x0B;
    }
}
