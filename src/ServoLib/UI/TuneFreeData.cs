/*
 * Holds the state that the tune-free workers share through TuneFreeWorkerParameter.Data: the axis
 * whose PnAddrBase offsets register addresses, raw register words, the load inertia ratio, and
 * rigidity and vibration settings. It has no logic. Workers write read results into it in place.
 */
using System;

using ServoLib.Data;

namespace ServoLib.UI
{
    public class TuneFreeData
    {
        private AxisInfo axisInfoObject = null;
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }

        /// <summary>
        /// Setters store any value, and there is no range check on this or the other fields.
        /// </summary>
        private UInt16 pn1540 = 0;
        public UInt16 Pn1540
        {
            get { return pn1540; }
            set { pn1540 = value; }
        }

        private UInt16 pn1539 = 0;
        public UInt16 Pn1539
        {
            get { return pn1539; }
            set { pn1539 = value; }
        }

        /// <summary>
        /// Filled from register 271 plus the base by TuneFreeReadRLevelWorker.
        /// </summary>
        private UInt16 pn271 = 0;
        public UInt16 Pn271
        {
            get { return pn271; }
            set { pn271 = value; }
        }

        /// <summary>
        /// Filled from the first word at 226 plus the base by TuneFreeReadWorker, the same register
        /// the inertia run worker reads.
        /// </summary>
        private UInt16 loadInertiaRatio = 0;
        public UInt16 LoadInertiaRatio
        {
            get { return loadInertiaRatio; }
            set { loadInertiaRatio = value; }
        }

        /// <summary>
        /// Starts at 1. The setter does not clamp it to RigidityLevelMin..RigidityLevelMax.
        /// </summary>
        private UInt16 rigidityLevel = 1;
        public UInt16 RigidityLevel
        {
            get { return rigidityLevel; }
            set { rigidityLevel = value; }
        }

        /// <summary>
        /// Read-only bounds of 1 and 10, fixed for every instance.
        /// </summary>
        private UInt16 rigidityLevelMin = 1;
        public UInt16 RigidityLevelMin
        {
            get { return rigidityLevelMin; }
        }

        private UInt16 rigidityLevelMax = 10;
        public UInt16 RigidityLevelMax
        {
            get { return rigidityLevelMax; }
        }

        private bool vibrationSuppressEnabled = false;
        public bool VibrationSuppressEnabled
        {
            get { return vibrationSuppressEnabled; }
            set { vibrationSuppressEnabled = value; }
        }

        /// <summary>
        /// Defaults to 8 and can be set to any UInt16.
        /// </summary>
        private UInt16 vibrationThreshold = 8;
        public UInt16 VibrationThreshold
        {
            get { return vibrationThreshold; }
            set { vibrationThreshold = value; }
        }

        private UInt16 tuneFreeSwitchState = 0;
        public UInt16 TuneFreeSwitchState
        {
            get { return tuneFreeSwitchState; }
            set { tuneFreeSwitchState = value; }
        }
    }
}
