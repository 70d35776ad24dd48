/*
 * Pn addresses of the electronic cam parameters, which run from 0x0345 to 0x0375, plus 0x8000 as
 * the base of the cam data. Neighbouring entries are sometimes more than one Pn apart, for example
 * 0x0348 then 0x034A, and 0x0365 then 0x0368.
 */
namespace ServoLib.Device
{
    public static class ECamAddress
    {
        public const uint ECamSwitch = 0x0345;
        public const uint MasterSource = 0x0346;
        public const uint CyclePulseCount = 0x0347;
        public const uint MasterMonitor = 0x0348;
        public const uint EngagementSystem = 0x034A;
        public const uint EngagementControlPn = 0x034B;
        public const uint EngagementControlDisplace = 0x034C;
        public const uint ClutchDisengageType = 0x034E;
        public const uint ClutchDisengageState = 0x034F;
        public const uint DisengagePhase = 0x0350;
        /// <summary>
        /// Out of address order: 0x035D falls between ECamMagnification at 0x035C and
        /// SwitchingPhase at 0x035E.
        /// </summary>
        public const uint DisengageDirection = 0x035D;
        public const uint SpecifiedDisplace = 0x0351;
        public const uint CycleEngageLeading = 0x0353;
        public const uint PhaseMonitor = 0x0355;
        public const uint ECamCurveEntranceSelection = 0x0356;
        public const uint ECamCurveEntranceSetting = 0x0357;
        public const uint MasterCyclePulseCount = 0x0358;
        public const uint ECamCount = 0x035A;
        public const uint TargetECamIndex = 0x035B;
        public const uint ECamMagnification = 0x035C;
        public const uint SwitchingPhase = 0x035E;
        public const uint SwitchingDirection = 0x035F;
        public const uint ECamSwitchControl = 0x0360;
        public const uint CurrentValidECamIndex = 0x0361;
        public const uint MasterPhaseCompensationType = 0x0362;
        public const uint MasterPhaseCompensationValue = 0x0363;
        public const uint MasterPhaseCompensationTime = 0x0365;
        public const uint MasterPhaseCompensationTrig = 0x0368;
        public const uint OptionalGearNumerator = 0x0369;
        public const uint OptionalGearDenominator = 0x036B;
        public const uint StepAngleCompensationBase = 0x036D;
        public const uint StepAngleCompensationSpeed = 0x036F;
        public const uint PhaseCmpOutRuleON = 0x0373;
        public const uint PhaseCmpOutRuleOFF = 0x0374;
        public const uint EnDifferentialGear = 0x0375;

        /// <summary>
        /// Lies far above the 0x0345–0x0375 parameter range.
        /// </summary>
        public const uint ECamDataAddress = 0x8000;
    }
}
