/*
 * Ushort value-format codes: Decimal is 0, Hexadecimal is 1.
 */
namespace ServoLib.DataX
{
    public static class CustomParamValueFormat
    {
        public const ushort Decimal = 0;
        public const ushort Hexadecimal = 1;
    }
}
