/*
 * Index constants for the ECam parameter view. ECamParamGroupID numbers nine groups, 0 to 8.
 * ECamParamRowID numbers 40 rows, 0 to 39, where each ...Group row is followed by the rows of that
 * group, and the groups appear in the same order as their group IDs.
 */
namespace ServoLib.UI.ECam
{
    public static class ECamParamGroupID
    {
        public const int ECamSwitch = 0;
        public const int Master = 1;
        public const int MasterPhaseCompensation = 2;
        public const int OptionalGear = 3;
        public const int DifferentialGear = 4;
        public const int Clutch = 5;
        public const int StepAngleCompensation = 6;
        public const int ECamData = 7;
        public const int PhaseCmpOut = 8;
    }

    /// <summary>
    /// Row indices run from 0 to 39 without gaps, so inserting a row means renumbering every later
    /// constant.
    /// </summary>
    public static class ECamParamRowID
    {
        public const int ECamSwitchGroup = 0;
        public const int ECamSwitch = 1;
        public const int MasterGroup = 2;
        public const int MasterSource = 3;
        public const int CyclePulseCount = 4;
        public const int MasterPhaseGroup = 5;
        public const int MasterPhaseCompType = 6;
        public const int MasterPhaseCompValue = 7;
        public const int MasterPhaseCompTime = 8;
        public const int MasterPhaseCompTrig = 9;
        public const int OptionalgearGroup = 10;
        public const int OptionalGearNumerator = 11;
        public const int OptionalGearDominator = 12;
        public const int DiffGearGroup = 13;
        public const int DiffGearEnSwitch = 14;
        public const int ClutchGroup = 15;
        public const int EngagementSystem = 16;
        public const int EngagementControlPn = 17;
        public const int EngagementControlDisplace = 18;
        public const int DisengageType = 19;
        public const int DisengagePhase = 20;
        public const int DisengageDirection = 21;
        public const int SpecificDisplace = 22;
        public const int EngagementLeading = 23;
        public const int StepAngleCompGroup = 24;
        public const int StepAngleCompBaseValue = 25;
        public const int StepAngleCompBaseSpeed = 26;
        /// <summary>
        /// The cam table section is the largest, rows 27 to 36: one group row and nine settings.
        /// </summary>
        public const int ECamTableGroup = 27;
        public const int EntranceSelection = 28;
        public const int EntraceSetting = 29;
        public const int MasterCyclePulseCount = 30;
        public const int ECamCount = 31;
        public const int TargetECamIndex = 32;
        public const int ECamMagnification = 33;
        public const int SwitchPhase = 34;
        public const int SwitchDirection = 35;
        public const int SwitchControl = 36;

        /// <summary>
        /// The last group, rows 37 to 39, corresponds to group ID 8.
        /// </summary>
        public const int PhaseCmpOutGroup = 37;
        public const int PhaseCmpOutON = 38;
        public const int PhaseCmpOutOFF = 39;
    }
}
