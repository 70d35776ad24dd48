/*
 * Names the register addresses for torque-loop settings and collects all 37 of them in items. The
 * speed-limit and analog-input entries reuse addresses that SLoopAddress and IoPortsAddress also
 * name, so the speed and torque lists overlap.
 */
namespace ServoLib.Device {
    /// <summary>
    /// Unchanged by power cycle parameters
    /// </summary>
    public static class TLoopAddress {
        /// <summary>
        /// This is address 0, shared with the CtrlMode of the position and speed classes.
        /// </summary>
        public const uint CtrlMode = 0U;

        #region Torque Instruction Settings
        public const uint TInsLowpassEn = 219U;
        public const uint TInsLowpassConst = 220U;

        /// <summary>
        /// Each filter takes four consecutive addresses: an enable followed by TF, TD and TW. The
        /// first filter uses 228–231 and the second uses 232–235.
        /// </summary>
        public const uint MRSFilter1En = 228U;
        public const uint MRSFilter1_TF = 229U;
        public const uint MRSFilter1_TD = 230U;
        public const uint MRSFilter1_TW = 231U;

        public const uint MRSFilter2En = 232U;
        public const uint MRSFilter2_TF = 233U;
        public const uint MRSFilter2_TD = 234U;
        public const uint MRSFilter2_TW = 235U;

        public const uint TInsFFGain = 236U;
        public const uint TInsFFFliterConst = 237U;
        #endregion

        #region Torque Loop PI Settings
        public const uint TLoopGain = 242U;
        public const uint TLoopIntegGain = 243U;
        #endregion

        #region Torque Limit Settings
        public const uint PTLimit = 401U;
        public const uint RTLimit = 402U;
        public const uint InnerTLimit = 403U;
        #endregion

        #region Internal Speed set in torque mode
        /// <summary>
        /// These are the same addresses, 426–432, as SLoopAddress.InnerSpeedIns1–7.
        /// </summary>
        public const uint InnerSLimit1 = 426U;
        public const uint InnerSLimit2 = 427U;
        public const uint InnerSLimit3 = 428U;
        public const uint InnerSLimit4 = 429U;
        public const uint InnerSLimit5 = 430U;
        public const uint InnerSLimit6 = 431U;
        public const uint InnerSLimit7 = 432U;
        #endregion

        #region Speed Limit Values in Torque Control
        /// <summary>
        /// 433 is SLoopAddress.AnalogSpeedInsMax under another name. 435 sits between AnalogTInsMax
        /// (434) and TInsSource (436), which are declared below.
        /// </summary>
        public const uint AnalogSLimitMax = 433U;
        public const uint SLimitEn = 435U;
        #endregion

        public const uint AnalogTInsMax = 434U;
        public const uint TInsSource = 436U;

        #region AIN0/1 Function code
        /// <summary>
        /// These are identical to the SLoopAddress entries and to IoPortsAddress.AIN_FUNC, AIN_FC
        /// and AIN_BV.
        /// </summary>
        public const uint AIN0Func = 718U;
        public const uint AIN1Func = 719U;
        #endregion
        #region AIN0/1 Filter constant
        public const uint AIN0FilterConst = 720U;
        public const uint AIN1FilterConst = 721U;
        #endregion
        #region AIN0/1 Bias Voltage
        public const uint AIN0BiasVoltage = 722U;
        public const uint AIN1BiasVoltage = 723U;
        #endregion

        /// <summary>
        /// 835 and 836 directly follow SLoopAddress's PLC pair at 833 and 834.
        /// </summary>
        public const uint PLC_TargetTorque = 835U;
        public const uint PLC_RunIns = 836U;


        /// <summary>
        /// Entries ascend by address from 0 through 836, even though AnalogTInsMax is declared
        /// after SLimitEn. This list and SLoopAddress.items both contain 0, 426–433 and 718–723.
        /// Combining the two without removing duplicates therefore yields those addresses twice.
        /// </summary>
        public static uint[] items = new uint[] {
			CtrlMode,               TInsLowpassEn,          TInsLowpassConst,       
			MRSFilter1En,           MRSFilter1_TF,          MRSFilter1_TD,          
			MRSFilter1_TW,          MRSFilter2En,           MRSFilter2_TF,          
			MRSFilter2_TD,          MRSFilter2_TW,          TInsFFGain,             
			TInsFFFliterConst,      TLoopGain,              TLoopIntegGain,         
			PTLimit,                RTLimit,                InnerTLimit,
			InnerSLimit1,           InnerSLimit2,           InnerSLimit3,           
			InnerSLimit4,           InnerSLimit5,           InnerSLimit6,           
			InnerSLimit7,           AnalogSLimitMax,        AnalogTInsMax,          
			SLimitEn,               TInsSource,
			AIN0Func,               AIN1Func,
			AIN0FilterConst,        AIN1FilterConst,        AIN0BiasVoltage,        AIN1BiasVoltage,
            PLC_TargetTorque,       PLC_RunIns
		};
    }
}
