namespace ServoLib.Device {
    /// <summary>
    /// Register addresses for position loop parameters. The P-numbers in the comments are the
    /// drive's parameter labels.
    /// </summary>
    public static class PLoopAddress {
        /// <summary>
        /// Position command source configuration: P1_15
        /// </summary>
        public const uint InsPulsePort = 410U;

        /// <summary>
        /// Position-command pulse-input type: P1_16
        /// </summary>
        public const uint InsPulseType = 411U;

        /// <summary>
        /// Positive Direction: P1_17
        /// </summary>
        public const uint RotateDirection = 412U;

        /// <summary>
        /// Encoder Pulse Type(Insturction):P1_18
        /// </summary>
        public const uint MotorPulseType = 413U;

        /// <summary>
        /// Encoder Pulses per motor cycle: P1_19
        /// </summary>
        public const uint MotorPulseCntPerRotate = 414U;

        /// <summary>
        /// Pulse ratio to generate command : P1_10
        /// </summary>
        public const uint InsMPNumerator2 = 407U;

        /// <summary>
        /// Pulse ratio to generate command : P1_11
        /// </summary>
        public const uint InsMPNumerator3 = 408U;

        /// <summary>
        /// Pulse ratio to generate command : P1_12
        /// </summary>
        public const uint InsMPNumerator4 = 409U;
        public const uint InsECamNumerator = 415U;
        public const uint InsECamDenominator = 416U;

        /// <summary>
        /// Position First-order filter type : P2_00
        /// </summary>
        public const uint PosInsFilterType = 206U;

        /// <summary>
        /// Position First-order filter Time : P2_01
        /// </summary>
        public const uint PosInsFilterConst = 207U;

        /// <summary>
        /// Control mode conversion setting: P0_28
        /// 0:  Parameter-based position control
        /// 1:  Digital input-based position control
        /// </summary>
        public const uint PLCCtrlMode = 800U;
        /// <summary>
        /// Address 0 is also used as CtrlMode in SLoopAddress and TLoopAddress. All three lists
        /// start with the same register.
        /// </summary>
        public const uint CtrlMode = 0U;

        /// <summary>
        /// Feedforward speed gain: P2_03
        /// </summary>
        public const uint PosInsFFGain = 204U;

        /// <summary>
        /// Feedforward filter : P2_04
        /// </summary>
        public const uint PosInsFFFilter = 205U;

        /// <summary>
        /// Position Loop Gain: P2_26
        /// </summary>
        public const uint PLoopGain1 = 202U;
        /// <summary>
        /// Position Loop Gain: P2_27
        /// </summary>
        public const uint PLoopGain2 = 203U;

        /// <summary>
        /// This is a public mutable array in declaration order, not sorted by address.
        /// </summary>
        public static uint[] items = new uint[] {
			CtrlMode,
			PLoopGain1,             PLoopGain2,             PosInsFFGain, 
			PosInsFFFilter,         PosInsFilterType,       PosInsFilterConst,  
			InsMPNumerator2,        InsMPNumerator3,        InsMPNumerator4,        
			InsPulsePort,           InsPulseType,           RotateDirection,        
			MotorPulseType,         MotorPulseCntPerRotate, InsECamNumerator,       
			InsECamDenominator,      PLCCtrlMode           
		};
    }
}
