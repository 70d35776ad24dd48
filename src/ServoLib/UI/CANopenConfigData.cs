/*
 * Class for CANopen configuration data that declares nothing beyond a parameterless constructor.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// CANopenConfigData
    /// </summary>
    public class CANopenConfigData
    {
        public CANopenConfigData()
        {
        }
    }

}
