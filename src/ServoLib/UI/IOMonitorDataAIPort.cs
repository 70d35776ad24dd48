namespace ServoLib.UI
{
    /// <summary>
    /// I/O monitoring data of a AIOPort type
    /// </summary>
    public class IOMonitorDataAIPort
    {
        private bool isActive = false;
        /// <summary>
        /// Signed, unlike the other readings, so a negative voltage fits; range -32768 to 32767,
        /// with no scaling or clamping here.
        /// </summary>
        private short inputVoltage = 0;
        private bool enabled = false;
        /// <summary>
        /// Setters store any value unchecked, and 0 is both the initial and the reset value, so it
        /// is indistinguishable from a code written as 0.
        /// </summary>
        private ushort driveMode = 0;
        private ushort funcCode = 0;
        private ushort pFuncCode = 0;
        private ushort sFuncCode = 0;
        private ushort tFuncCode = 0;

        /// <summary>
        /// Gets/Sets whether the port object is active
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        /// <summary>
        /// Gets/Sets input voltage
        /// </summary>
        public short InputVoltage
        {
            get { return inputVoltage; }
            set { inputVoltage = value; }
        }

        /// <summary>
        /// Gets/Sets the enable state
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Gets/Sets the driving mode of the port
        /// </summary>
        public ushort DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }

        /// <summary>
        /// Gets/Sets normal function code assigned to a port
        /// </summary>
        public ushort FuncCode
        {
            get { return funcCode; }
            set { funcCode = value; }
        }

        /// <summary>
        /// Gets/Sets proportional control function code assigned to a port
        /// </summary>
        public ushort PFuncCode
        {
            get { return pFuncCode; }
            set { pFuncCode = value; }
        }

        /// <summary>
        /// Gets/Sets speed factor control function code assigned to a port
        /// </summary>
        public ushort SFuncCode
        {
            get { return sFuncCode; }
            set { sFuncCode = value; }
        }

        /// <summary>
        /// Gets/Sets third speed/point set control function code assigned to a port 
        /// </summary>
        public ushort TFuncCode
        {
            get { return tFuncCode; }
            set { tFuncCode = value; }
        }

        /// <summary>
        /// Resets all but IsActive and Enabled to initial values
        /// </summary>
        public void Reset()
        {
            // Writes the same zeros as the field initializers, so after a reset the object matches
            // a new one except for IsActive and Enabled, which keep whatever was last set.
            inputVoltage = 0;
            driveMode = 0;
            funcCode = 0;
            pFuncCode = 0;
            sFuncCode = 0;
            tFuncCode = 0;
        }
    }
}
