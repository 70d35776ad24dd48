/*
 * A DrvCommWorker subclass that adds nothing but a parameterless constructor calling the base
 * constructor.
 */
namespace ServoLib.UI
{
    /// <summary>
    /// CANopenConfigWriteWorker
    /// </summary>
    public class CANopenConfigWriteWorker : DeviceComm.Drive.DrvCommWorker
    {
        public CANopenConfigWriteWorker()
            : base()
        { 
        }
    }
}
