/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace IXRANEX.MotorLib
{
    public class MotorLibResource
    {
        public MotorLibResource()
        {

        }
    }
}
