/*
 * Holds the values for a tune-free screen: the axis being worked on, vendor parameter values,
 * rigidity levels, load inertia ratio and vibration suppression settings. It has no logic, only
 * plain get/set properties, and is handed to TuneFreeDisableWorker through
 * TuneFreeWorkerParameter.Data. Rigidity defaults start at 1, and the vibration threshold defaults
 * to 8.
 */
using ServoLib;
using ServoLib.Data;

namespace ServoLib.UI.AdvanceV2
{
    public class TuneFreeData
    {
        /// <summary>
        /// Null by default; TuneFreeDisableWorker returns without writing anything while this is
        /// null, and uses its PnAddrBase to offset parameter addresses.
        /// </summary>
        private ServoLib.Data.AxisInfo axisInfoObject = null;
        public ServoLib.Data.AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }
        #region 廠商參數
        private ushort pn1539 = 0;
        private ushort pn1540 = 0;
        private ushort pn284 = 0;
        private ushort pn283 = 0;
        private ushort pn271 = 0;
        private ushort loadInertiaRatio = 0;
        /// <summary>
        /// Set and active levels start at the minimum of 1; their setters do not clamp values to
        /// the RigidityLevelMin to RigidityLevelMax range.
        /// </summary>
        private ushort rigidityLevelSet = 1;
        private ushort rigidityLevelActive = 1;
        private ushort rigidityLevelMin = 1;
        private ushort rigidityLevelMax = 10;
        private bool vibrationSuppressEnabled = false;
        private ushort vibrationThreshold = 8;
        private ushort tuneFreeSwitchState = 0;

        public ushort Pn283
        {
            get { return pn283; }
            set { pn283 = value; } 
        }
        public ushort Pn284
        {
            get { return pn284; }
            set { pn284 = value; }
        }
        public ushort Pn1540
        {
            get { return pn1540; }
            set { pn1540 = value; }
        }
        public ushort Pn1539
        {
            get { return pn1539; }
            set { pn1539 = value; }
        }
        public ushort Pn271
        {
            get { return pn271; }
            set { pn271 = value; }
        }
        public ushort TuneFreeSwitchState
        {
            get { return tuneFreeSwitchState; }
            set { tuneFreeSwitchState = value; }
        }
        public ushort VibrationThreshold
        {
            get { return vibrationThreshold; }
            set { vibrationThreshold = value; }
        }
        public bool VibrationSuppressEnabled
        {
            get { return vibrationSuppressEnabled; }
            set { vibrationSuppressEnabled = value; }
        }
        /// <summary>
        /// Min and max have no setters, so the range stays 1 to 10 for every instance.
        /// </summary>
        public ushort RigidityLevelMin
        {
            get { return rigidityLevelMin; }
        }
        public ushort RigidityLevelMax
        {
            get { return rigidityLevelMax; }
        }
        public ushort RigidityLevelSet
        {
            get { return rigidityLevelSet; }
            set { rigidityLevelSet = value; }
        }
        public ushort RigidityLevelActive
        {
            get { return rigidityLevelActive; }
            set { rigidityLevelActive = value; }
        }
        public ushort LoadInertiaRatio
        {
            get { return loadInertiaRatio; }
            set { loadInertiaRatio = value; }
        }
        #endregion
    }
}
