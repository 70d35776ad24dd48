/*
 * Plain holder for a motor speed and five drive parameters: Pn1327, Pn1330, Pn1333, Pn1334 and
 * Pn1335. It contains no logic; every value starts at zero and changes only through its setter.
 */
using ServoLib.Data;

namespace ServoLib.UI
{
    public class DriveRebootData
    {
        #region Get / Set functions
        /// <summary>
        /// The motor speed is a signed int, unlike the ushort parameter fields, so it can hold
        /// negative values.
        /// </summary>
        public int MotorSpeed
        {
            get { return motorSpeed; }
            set { motorSpeed = value; }
        }

        public ushort Pn1335
        {
            get { return pn1335; }
            set { pn1335 = value; }
        }

        public ushort Pn1334
        {
            get { return pn1334; }
            set { pn1334 = value; }
        }

        public ushort Pn1333
        {
            get { return pn1333; }
            set { pn1333 = value; }
        }

        public ushort Pn1330
        {
            get { return pn1330; }
            set { pn1330 = value; }
        }

        public ushort Pn1327
        {
            get { return pn1327; }
            set { pn1327 = value; }
        }
        #endregion

        #region Data

        private int motorSpeed = 0;

        private ushort pn1327 = 0;
        private ushort pn1330 = 0;
        private ushort pn1333 = 0;
        private ushort pn1334 = 0;
        private ushort pn1335 = 0;
        #endregion
    }
}
