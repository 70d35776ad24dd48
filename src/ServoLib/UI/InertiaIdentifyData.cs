/*
 * Holds the per-axis values that the inertia-identify workers share through
 * InertiaIdentifyWorkerParameter.Data. These include the axis that supplies the register base
 * offset, drive-state words read before a run, progress words polled during it, gain and cycle
 * values read and written back, and the inertia ratio before and after identification. It has no
 * logic of its own. Workers overwrite its properties in place, so a value left by one worker is
 * what the next one sees.
 */
using System;

using ServoLib.Data;

namespace ServoLib.UI
{
    public class InertiaIdentifyData
    {
        /// <summary>
        /// Supplies PnAddrBase, which is added to most register addresses. The read, run and
        /// gain-write workers return without touching the drive when this is null.
        /// </summary>
        private AxisInfo axisInfoObject = null;
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }

        /// <summary>
        /// Filled from register 1200 plus the axis base. Any nonzero value stops a run before
        /// anything is written.
        /// </summary>
        private UInt16 pn1200 = 0;
        public UInt16 Pn1200
        {
            get { return pn1200; }
            set { pn1200 = value; }
        }

        /// <summary>
        /// Filled from register 1046 plus the axis base. A run continues only when bit 0x02 is set.
        /// </summary>
        private UInt16 pn1046 = 0;
        public UInt16 Pn1046
        {
            get { return pn1046; }
            set { pn1046 = value; }
        }

        /// <summary>
        /// Step word from the first two bytes of the polled block at 1539 plus the base. It is
        /// updated on each successful poll.
        /// </summary>
        private UInt16 pn1539 = 0;
        public UInt16 Pn1539
        {
            get { return pn1539; }
            set { pn1539 = value; }
        }

        private UInt16 pn1540 = 0;
        public UInt16 Pn1540
        {
            get { return pn1540; }
            set { pn1540 = value; }
        }

        /// <summary>
        /// Filled from register 1500 plus the base. Nonzero makes the run worker raise DebugIsBusy
        /// and quit.
        /// </summary>
        private UInt16 pn1500 = 0;
        public UInt16 Pn1500
        {
            get { return pn1500; }
            set { pn1500 = value; }
        }


        /// <summary>
        /// Motion defaults kept for callers. The shown workers take run timing from
        /// InertiaIdentifyMotionData instead.
        /// </summary>
        private float moveDistance = 10.0f;
        public float MoveDistance
        {
            get { return moveDistance; }
            set { moveDistance = value; }
        }

        private float moveSpeed = 500.0f;
        public float MoveSpeed
        {
            get { return moveSpeed; }
            set { moveSpeed = value; }
        }

        private float moveAcceleration = 10000.0f;
        public float MoveAcceleration
        {
            get { return moveAcceleration; }
            set { moveAcceleration = value; }
        }

        /// <summary>
        /// Read from register 214 plus the base, and written back to the same address by the
        /// gain-write worker.
        /// </summary>
        private UInt16 sLoopKp = 1;
        public UInt16 SLoopKp
        {
            get { return sLoopKp; }
            set { sLoopKp = value; }
        }

        /// <summary>
        /// Read from 1536 plus the base. The init-write worker writes it to address 1536 with no
        /// base added.
        /// </summary>
        private UInt16 runCycleCount = 0;
        public UInt16 RunCycleCount
        {
            get { return runCycleCount; }
            set { runCycleCount = value; }
        }

        private UInt16 runMode = 0;
        public UInt16 RunMode
        {
            get { return runMode; }
            set { runMode = value; }
        }

        /// <summary>
        /// Written to 1536 plus the base as part of the test parameters, before identification
        /// starts.
        /// </summary>
        private UInt16 initInertiaRatio = 0;
        public UInt16 InitInertiaRatio
        {
            get { return initInertiaRatio; }
            set { initInertiaRatio = value; }
        }

        /// <summary>
        /// Copied from NewInertiaRatio after the pre-run read, so it keeps the ratio from before
        /// identification.
        /// </summary>
        private UInt16 oldInertiaRatio = 0;
        public UInt16 OldInertiaRatio
        {
            get { return oldInertiaRatio; }
            set { oldInertiaRatio = value; }
        }

        /// <summary>
        /// The first word at 226 plus the base, read before the run and again after it.
        /// </summary>
        private UInt16 newInertiaRatio = 0;
        public UInt16 NewInertiaRatio
        {
            get { return newInertiaRatio; }
            set { newInertiaRatio = value; }
        }
    }
}
