/*
 * Integer unit codes that ECamModel assigns to a curve's XUnit and YUnit.
 */
namespace ServoLib.Data.ECamModel
{
    public class ECamUnit
    {
        public const int Angle = 0;
        public const int Pulse = 1;
    }
}
