/*
 * Carries the axis base address and oscilloscope data for a worker, plus the OscDebugData.
 * PnAddrBase and Data are declared new, so code that reads them through a DrvCommWorkerParam
 * reference gets the base class members, not these fields.
 */
namespace ServoLib.UI.Scope
{
    public class OscWorkerParameterX : DeviceComm.Drive.DrvCommWorkerParam
    {
        private uint pnAddrBase = 0;
        public new uint PnAddrBase
        {
            get
            {
                return pnAddrBase;
            }
            set
            {
                pnAddrBase = value;
            }
        }

        private DriveOscilloscope.DataX.DriveOscData data = null;
        public new DriveOscilloscope.DataX.DriveOscData Data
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

        private ServoLib.DataX.OscDebugData debugData = null;
        public ServoLib.DataX.OscDebugData DebugData
        {
            get
            {
                return debugData;
            }
            set
            {
                debugData = value;
            }
        }
    }
}
