/*
 * Extends the drive worker parameter with a PositionDebugData payload for the worker to read.
 */
namespace ServoLib.UI.PositionDebugX
{
    public class PositionDebugWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
    {
        public PositionDebugData Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }
        /// <summary>
        /// Stays null until Data is set.
        /// </summary>
        private PositionDebugData data = null;
    }
}
