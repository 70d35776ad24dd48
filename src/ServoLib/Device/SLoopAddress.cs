/*
 * Names the register addresses for speed-loop settings and gathers all 33 of them in items, which
 * holds every constant the class declares. Several addresses match names declared elsewhere. The
 * analog-input ones equal IoPortsAddress.AIN_FUNC, AIN_FC and AIN_BV. The internal-speed and
 * analog-maximum ones equal TLoopAddress's speed-limit entries.
 */
namespace ServoLib.Device {
    public static class SLoopAddress {
        /// <summary>
        /// This is address 0, the same value PLoopAddress and TLoopAddress use for CtrlMode, so all
        /// three items lists begin with the same register.
        /// </summary>
        public const uint CtrlMode = 0U;

        /// <summary>
        /// Speed Loop Gain1:P2_30
        /// </summary>
        public const uint SLoopGain1 = 214U;

        /// <summary>
        /// Speed Loop Gain2:P2_33
        /// </summary>
        public const uint SLoopGain2 = 217U;

        /// <summary>
        /// Speed Loop Lag1:P2_31
        /// </summary>
        public const uint SLoopIntegConst1 = 215U;

        /// <summary>
        /// Speed Loop Lag2:P2_34
        /// </summary>
        public const uint SLoopIntegConst2 = 218U;

        /// <summary>
        /// Speed Loop Lead: P2_32
        /// </summary>
        public const uint SLoopDifferConst = 216U;

        /// <summary>
        /// Filter cutoff frequency for encoder velocity:P2_41
        /// </summary>
        public const uint EncoderFBSFilterConst = 225U;

        /// <summary>
        /// Feedforward speed gain: P2_56
        /// </summary>
        public const uint SpeedInsFFGain = 238U;

        /// <summary>
        /// Feedforward Filter Constant: P2_57
        /// </summary>
        public const uint SpeedInsFFFilterConst = 239U;
        

        #region Internal Speed Accel/Dccel Setting
        /// <summary>
        /// The accel/decel settings occupy one contiguous block, 419 through 425.
        /// </summary>
        public const uint AccDecMode = 419U;
        public const uint AccTimeConst1 = 420U;
        public const uint DecTimeConst1 = 421U;
        public const uint AccTimeConst2 = 422U;
        public const uint DecTimeConst2 = 423U;
        public const uint SCurveScale1 = 424U;
        public const uint SCurveScale2 = 425U;
        #endregion

        #region Internal Speed Settings
        /// <summary>
        /// These are the same addresses, 426–432, as TLoopAddress.InnerSLimit1–7, so the two
        /// classes name one set of registers.
        /// </summary>
        public const uint InnerSpeedIns1 = 426U;
        public const uint InnerSpeedIns2 = 427U;
        public const uint InnerSpeedIns3 = 428U;
        public const uint InnerSpeedIns4 = 429U;
        public const uint InnerSpeedIns5 = 430U;
        public const uint InnerSpeedIns6 = 431U;
        public const uint InnerSpeedIns7 = 432U;
        #endregion

        /// <summary>
        /// 433 equals TLoopAddress.AnalogSLimitMax. 437 sits just past TLoopAddress's 434–436.
        /// </summary>
        public const uint AnalogSpeedInsMax = 433U;
        public const uint SpeedInsSource = 437U;

        #region AIN0/1 Function code
        /// <summary>
        /// 718–723 repeat IoPortsAddress.AIN_FUNC, AIN_FC and AIN_BV element by element, with
        /// channel 0 first in each pair.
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
        /// 833 and 834 lie just after MCAddress.SaveSetting (832) and just before TLoopAddress's
        /// PLC pair at 835 and 836.
        /// </summary>
        public const uint PLC_TargetSpeed = 833U;
        public const uint PLC_RunIns = 834U;

        /// <summary>
        /// Entries run in ascending address order, 0 first, then 214 up to 834. A new constant
        /// becomes part of this set only if it is also added here.
        /// </summary>
        public static uint[] items = new uint[] {
            CtrlMode,
            SLoopGain1,     SLoopIntegConst1,   SLoopDifferConst,   SLoopGain2,     SLoopIntegConst2,
            EncoderFBSFilterConst,              SpeedInsFFGain,     SpeedInsFFFilterConst,
            AccDecMode,     
            AccTimeConst1,       DecTimeConst1,        AccTimeConst2,       DecTimeConst2,
            SCurveScale1,       SCurveScale2,
            InnerSpeedIns1, InnerSpeedIns2, InnerSpeedIns3, InnerSpeedIns4, 
            InnerSpeedIns5, InnerSpeedIns6, InnerSpeedIns7,
            AnalogSpeedInsMax,  SpeedInsSource,
            AIN0Func,       AIN1Func,
            AIN0FilterConst,AIN1FilterConst,AIN0BiasVoltage,AIN1BiasVoltage,
            PLC_TargetSpeed,PLC_RunIns
        };
    }
}
