using System;

using ServoLib.Data;

namespace ServoLib.UI.AdvanceV2
{
    /// <summary>
    /// Shared state of the AdvanceV2 inertia identification workers: the drive state read before a
    /// run, the ratios from before and after it, the run settings and the speed-loop gains.
    /// </summary>
    public class InertiaIdData
    {
        public AxisInfo AxisInfoObject { get => axisInfoObject; set => axisInfoObject = value; }

        public UInt16 Pn1200 { get => pn1200; set => pn1200 = value; }
        public UInt16 Pn1046 { get => pn1046; set => pn1046 = value; }

        /// <summary>
        /// Any nonzero Pn1500 blocks a new run as busy.
        /// </summary>
        public UInt16 Pn1500 { get => pn1500; set => pn1500 = value; }

        /// <summary>
        /// Step code and error code polled during a run; they keep the last values after it.
        /// </summary>
        public UInt16 Pn1539 { get => pn1539; set => pn1539 = value; }
        public UInt16 Pn1540 { get => pn1540; set => pn1540 = value; }

        public UInt16 InitInertiaRatio { get => initInertiaRatio; set => initInertiaRatio = value; }
        public UInt16 OldInertiaRatio { get => oldInertiaRatio; set => oldInertiaRatio = value; }
        public UInt16 NewInertiaRatio { get => newInertiaRatio; set => newInertiaRatio = value; }

        /// <summary>
        /// Written to Pn1541 with the run settings: 1 identifies with a vertical load.
        /// </summary>
        public UInt16 EnableVerticalLoad { get => enableVerticalLoad; set => enableVerticalLoad = value; }

        /// <summary>
        /// Speed-loop gains on the drive (Pn214, Pn215) and the ones to write after a run.
        /// </summary>
        public UInt16 SLoopKp { get => sLoopKp; set => sLoopKp = value; }
        public UInt16 SLoopKi { get => sLoopKi; set => sLoopKi = value; }
        public UInt16 SLoopKpNew { get => sLoopKpNew; set => sLoopKpNew = value; }
        public UInt16 SLoopKiNew { get => sLoopKiNew; set => sLoopKiNew = value; }

        private AxisInfo axisInfoObject = null;
        private UInt16 pn1200 = 0;
        private UInt16 pn1046 = 0;
        private UInt16 pn1500 = 0;
        private UInt16 pn1539 = 0;
        private UInt16 pn1540 = 0;
        private UInt16 initInertiaRatio = 0;
        private UInt16 oldInertiaRatio = 0;
        private UInt16 newInertiaRatio = 0;
        private UInt16 enableVerticalLoad = 0;
        private UInt16 sLoopKp = 0;
        private UInt16 sLoopKi = 0;
        private UInt16 sLoopKpNew = 0;
        private UInt16 sLoopKiNew = 0;
    }
}
