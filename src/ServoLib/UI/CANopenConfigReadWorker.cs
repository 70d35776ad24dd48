/*
 * A DrvCommWorker subclass that adds nothing but a parameterless constructor calling the base
 * constructor.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// CANopenConfigReadWorker
    /// </summary>
    public class CANopenConfigReadWorker : DeviceComm.Drive.DrvCommWorker
    {
        public CANopenConfigReadWorker()
            : base()
        {
        }
    }
}
