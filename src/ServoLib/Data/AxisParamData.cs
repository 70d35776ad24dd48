/*
 * A plain mutable settings holder: each property reads and writes its own backing field with no
 * range check, conversion or change notice. Any value of the field's type is kept as given, so
 * callers own validation. Most fields are ushort, limited to 0..65535.
 */
namespace ServoLib.Data
{
    public class AxisParamData
    {
        private ushort biasSpeed;
        public ushort BiasSpeed
        {
            get { return biasSpeed; }
            set { biasSpeed = value; }
        }
        private ushort maxSpeed;
        public ushort MaxSpeed
        {
            get { return maxSpeed; }
            set { maxSpeed = value; }
        }
        private ushort jogSpeed;
        public ushort JogSpeed
        {
            get { return jogSpeed; }
            set { jogSpeed = value; }
        }
        private ushort zpCnt;
        public ushort ZpCnt
        {
            get { return zpCnt; }
            set { zpCnt = value; }
        }
        /// <summary>
        /// The only signed field, so negative values are accepted and stored.
        /// </summary>
        private int zpAddress;
        public int ZpAddress
        {
            get { return zpAddress; }
            set { zpAddress = value; }
        }
        /// <summary>
        /// RZSpeedHi and RZSpeedLo are kept as two separate ushorts; nothing here combines them.
        /// </summary>
        private ushort rZSpeedHi;
        public ushort RZSpeedHi
        {
            get { return rZSpeedHi; }
            set { rZSpeedHi = value; }
        }
        private ushort rZSpeedLo;
        public ushort RZSpeedLo
        {
            get { return rZSpeedLo; }
            set { rZSpeedLo = value; }
        }
        private ushort rzDirection;
        public ushort RzDirection
        {
            get { return rzDirection; }
            set { rzDirection = value; }
        }
        private ushort rzOrgCntSP;
        public ushort RzOrgCntSP
        {
            get { return rzOrgCntSP; }
            set { rzOrgCntSP = value; }
        }
        /// <summary>
        /// Stored as uint, so counts above 65535 fit here, unlike the ushort fields above.
        /// </summary>
        private uint pulseCntPerRotation;
        public uint PulseCntPerRotation
        {
            get
            {
                return pulseCntPerRotation;
            }
            set
            {
                pulseCntPerRotation = value;
            }
        }


    }
}
