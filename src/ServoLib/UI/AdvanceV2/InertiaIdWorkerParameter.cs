using DeviceComm.Drive;

namespace ServoLib.UI.AdvanceV2
{
    /// <summary>
    /// Worker parameters of the AdvanceV2 inertia identification workers. Both start null; each
    /// worker checks the ones it needs.
    /// </summary>
    public class InertiaIdWorkerParameter : DrvCommWorkerParam
    {
        public InertiaIdData Data { get => this.data; set => this.data = value; }

        public InertiaIdMotionData MotionData { get => this.motionData; set => this.motionData = value; }

        private InertiaIdData data = null;
        private InertiaIdMotionData motionData = null;
    }
}
