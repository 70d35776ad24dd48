/*
 * Keys under which the texts of the motor parameters are looked up. Each constant's value is its
 * own identifier, and the text itself comes from the resource set of the current language.
 */
namespace IXRANEX.MotorLib
{
    /// <summary>
    /// Resource keys of the motor parameter texts (Language.LanguageManager.GetString).
    /// </summary>
    public static class MotorLibLanguageStringsID
    {
        /// <summary>
        /// Each value must equal a resource name exactly. ResourceManager.GetString returns null
        /// for a name the set lacks, so a value renamed here but not in every language's resources
        /// yields no text. The first three keys have a name and no note.
        /// </summary>
        public const string Name_MotorLibVersion = "Name_MotorLibVersion";
        public const string Name_CurrentLoopFrequency = "Name_CurrentLoopFrequency";
        public const string Name_UVWPhaseSequence = "Name_UVWPhaseSequence";
        /// <summary>
        /// From here on, most parameters come as a pair: a Name_ key for the name and a Note_ key
        /// with the same suffix for its note.
        /// </summary>
        public const string Name_KPCurrent = "Name_KPCurrent";
        public const string Note_KPCurrent = "Note_KPCurrent";
        public const string Name_KICurrent = "Name_KICurrent";
        public const string Note_KICurrent = "Note_KICurrent";
        public const string Name_MotorType = "Name_MotorType";
        public const string Note_MotorType = "Note_MotorType";
        /// <summary>
        /// Name_EncoderType has no Note_ partner, and the note key right after it has no Name_
        /// partner.
        /// </summary>
        public const string Name_EncoderType = "Name_EncoderType";
        public const string Note_GSD620PlusMotor = "Note_GSD620PlusMotor";
        public const string Name_EncoderTurnBitNumber = "Name_EncoderTurnBitNumber";
        public const string Note_EncoderTurnBitNumber = "Note_EncoderTurnBitNumber";
        public const string Name_EncoderResolution = "Name_EncoderResolution";
        public const string Note_EncoderResolution = "Note_EncoderResolution";
        public const string Name_ClockFrequency = "Name_ClockFrequency";
        public const string Note_ClockFrequency = "Note_ClockFrequency";
        public const string Name_CodeFormat = "Name_CodeFormat";
        public const string Note_CodeFormat = "Note_CodeFormat";
        public const string Name_ExcitationFrequency = "Name_ExcitationFrequency";
        public const string Note_ExcitationFrequency = "Note_ExcitationFrequency";
        public const string Name_EncoderReverse = "Name_EncoderReverse";
        public const string Note_EncoderReverse = "Note_EncoderReverse";
        public const string Name_RatedCurrent = "Name_RatedCurrent";
        public const string Note_RatedCurrent = "Note_RatedCurrent";
        public const string Name_PeakCurrent = "Name_PeakCurrent";
        public const string Note_PeakCurrent = "Note_PeakCurrent";
        public const string Name_TorqueConstant = "Name_TorqueConstant";
        public const string Note_TorqueConstant = "Note_TorqueConstant";
        public const string Name_CoilResistance = "Name_CoilResistance";
        public const string Note_CoilResistance = "Note_CoilResistance";
        public const string Name_CoilInductance = "Name_CoilInductance";
        public const string Note_CoilInductance = "Note_CoilInductance";
        public const string Name_EMF = "Name_EMF";
        public const string Note_EMF = "Note_EMF";
        public const string Name_RotorInertia = "Name_RotorInertia";
        public const string Note_RotorInertia = "Note_RotorInertia";
        public const string Name_RatedSpeed = "Name_RatedSpeed";
        public const string Note_RatedSpeed = "Note_RatedSpeed";
        public const string Name_MaxSpeed = "Name_MaxSpeed";
        public const string Note_MaxSpeed = "Note_MaxSpeed";
        public const string Name_PoleOffset = "Name_PoleOffset";
        public const string Note_PoleOffset = "Note_PoleOffset";
        public const string Name_PolePairNumber = "Name_PolePairNumber";
        public const string Note_PolePairNumber = "Note_PolePairNumber";
        public const string Name_Model = "Name_Model";
        public const string Note_Model = "Note_Model";
        public const string Name_CurrentAccRatio = "Name_CurrentAccRatio";
        public const string Note_CurrentAccRatio = "Note_CurrentAccRatio";
        /// <summary>
        /// The last key, Name_CheckWord, has a name but no note.
        /// </summary>
        public const string Name_CheckWord = "Name_CheckWord";
    }
}
