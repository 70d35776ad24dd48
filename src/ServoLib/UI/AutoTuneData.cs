/*
 * Holds the values one auto-tune run exchanges with the drive. It carries the axis whose parameter
 * offset applies to every address. It also carries the state words AutoTuneWorker reads before
 * tuning (Pn1500, Pn1200, Pn1046), the tuning parameters it writes (Pn1523 to Pn1526 and Pn1528),
 * and the status pair it stores while polling (Pn1539, Pn1540). Every field starts at zero or null
 * and changes only through its setter.
 */
using ServoLib.Data;

namespace ServoLib.UI
{
    public class AutoTuneData
    {
        #region Get / Set functions
        /// <summary>
        /// AutoTuneWorker returns without any drive traffic when this is null; otherwise its
        /// PnAddrBase is added to each parameter address.
        /// </summary>
        public AxisInfo AxisInfoObject
        {
            get { return axisInfoObject; }
            set { axisInfoObject = value; }
        }

        public uint PResolution
        {
            get { return pResolution; }
            set { pResolution = value; }
        }

        public ushort AutoInpRange
        {
            get { return autoInpRange; }
            set { autoInpRange = value; }
        }

        public ushort EnableManualInpRange
        {
            get { return enableManualInpRange; }
            set { enableManualInpRange = value; }
        }

        public ushort ManualInpRange
        {
            get { return manualInpRange; }
            set { manualInpRange = value; }
        }

        /// <summary>
        /// Pn1542
        /// </summary>
        public ushort Pn1542
        {
            get { return pn1542; }
            set { pn1542 = value; }
        }

        /// <summary>
        /// Pn1200
        /// </summary>
        public ushort Pn1200
        {
            // Read back before tuning; any nonzero value blocks the run with an alarm message and
            // nothing is written.
            get { return pn1200; }
            set { pn1200 = value; }
        }

        /// <summary>
        /// Pn1046
        /// </summary>
        public ushort Pn1046
        {
            // Checked only when Pn1200 is 0; if bit 1 (mask 0x0002) is clear, for example 0x0005 &
            // 0x0002 = 0, the run is blocked with a disconnection message.
            get { return pn1046; }
            set { pn1046 = value; }
        }

        /// <summary>
        /// Pn1500
        /// </summary>
        public ushort Pn1500
        {
            // Read before tuning; nonzero raises DebugIsBusy. The start command 0x000E is written
            // directly by the worker and does not go through this field.
            get { return pn1500; }
            set { pn1500 = value; }
        }

        /// <summary>
        /// Pn1540
        /// </summary>
        public ushort Pn1540
        {
            // Filled from bytes 2 to 3 of the two-word read that starts at Pn1539, on every
            // successful poll.
            get { return pn1540; }
            set { pn1540 = value; }
        }

        /// <summary>
        /// Pn1539
        /// </summary>
        public ushort Pn1539
        {
            // Filled from bytes 0 to 1 of each successful poll; polling ends when it reads 3 or 4.
            get { return pn1539; }
            set { pn1539 = value; }
        }

        /// <summary>
        /// Pn1541
        /// </summary>
        public ushort Pn1541
        {
            get { return pn1541; }
            set { pn1541 = value; }
        }

        /// <summary>
        /// Pn1523
        /// </summary>
        public ushort Pn1523
        {
            // Written to the drive together with Pn1524, Pn1525, Pn1526 and Pn1528, in that order,
            // before tuning starts.
            get { return pn1523; }
            set { pn1523 = value; }
        }

        /// <summary>
        /// Pn1528
        /// </summary>
        public ushort Pn1528
        {
            get { return pn1528; }
            set { pn1528 = value; }
        }

        /// <summary>
        /// Pn1527
        /// </summary>
        public ushort Pn1527
        {
            // The worker's force-stop write sends a fixed 0x0001 to this parameter's address and
            // does not read this field.
            get { return pn1527; }
            set { pn1527 = value; }
        }

        /// <summary>
        /// Pn1526
        /// </summary>
        public ushort Pn1526
        {
            get { return pn1526; }
            set { pn1526 = value; }
        }

        /// <summary>
        /// Pn1525
        /// </summary>
        public ushort Pn1525
        {
            get { return pn1525; }
            set { pn1525 = value; }
        }

        /// <summary>
        /// Pn1524
        /// </summary>
        public ushort Pn1524
        {
            get { return pn1524; }
            set { pn1524 = value; }
        }
        #endregion

        #region Data

        /// <summary>
        /// Stays null until the caller sets it, which blocks the whole run.
        /// </summary>
        private AxisInfo axisInfoObject = null;

        private uint pResolution = 0;
        private ushort autoInpRange = 0;
        private ushort enableManualInpRange = 0;
        private ushort manualInpRange = 0;
        private ushort pn1542 = 0;
        private ushort pn1200 = 0;
        private ushort pn1046 = 0;
        private ushort pn1539 = 0;
        private ushort pn1540 = 0;
        private ushort pn1500 = 0;
        private ushort pn1523 = 0;
        private ushort pn1524 = 0;
        private ushort pn1525 = 0;
        private ushort pn1526 = 0;
        private ushort pn1527 = 0;
        private ushort pn1528 = 0;
        private ushort pn1541 = 0;
        #endregion
    }
}
