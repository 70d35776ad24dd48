namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Registers of the pole alignment (MotorPoleAlignWorker): Pn address relative to the axis base
    /// and the number of words read or written there.
    /// </summary>
    public static class ConstAPC
    {
        public static class Motor
        {
            public const uint IDNO_ErrorCode = 1200;
            public const uint ByteSize_ErrorCode = 1;
            public const uint IDNO_OperationMode = 1046;
            public const uint ByteSize_OperationMode = 1;
            public const uint IDNO_DebugMode = 1500;
            public const uint ByteSize_DebugMode = 1;
            // The test current of the debug modes sets the vector amplitude.
            public const uint IDNO_VectorIntensity = 1501;
            public const uint ByteSize_VectorIntensity = 1;
            // Started and ended by the servo-on (1521) and servo-off (1522) edges.
            public const uint IDNO_MagneticPoleAlignCommand = 1521;
            public const uint ByteSize_MagneticPoleAlignCommand = 1;
            public const uint IDNO_MagneticPoleAlignResult = 1522;
            public const uint ByteSize_MagneticPoleAlignResult = 1;
            public const uint IDNO_PhaseConvertFlag = 1547;
            public const uint ByteSize_PhaseConvertFlag = 1;
            public const uint IDNO_MagneticPoleAlignStatus = 1550;
            public const uint ByteSize_MagneticPoleAlignStatus = 1;
            // Flash write: key words 1515/1516, command 1514, status echoed in 1518.
            public const uint IDNO_MagneticPoleAlignFlashWriteCommand = 1514;
            public const uint ByteSize_MagneticPoleAlignFlashWriteCommand = 1;
            public const uint IDNO_MagneticPoleAlignFlashWriteKEY0 = 1515;
            public const uint ByteSize_MagneticPoleAlignFlashWriteKEY0 = 1;
            public const uint IDNO_MagneticPoleAlignFlashWriteKEY1 = 1516;
            public const uint ByteSize_MagneticPoleAlignFlashWriteKEY1 = 1;
            public const uint IDNO_MagneticPoleAlignFlashWriteStatus = 1518;
            public const uint ByteSize_MagneticPoleAlignFlashWriteStatus = 1;
            // Electrical zero of the motor block, two words.
            public const uint IDNO_MagneticPoleOffset = 1629;
            public const uint ByteSize_MagneticPoleOffset = 2;
            public const uint IDNO_UVWRevisedValue = 1601;
            public const uint ByteSize_Pn1601 = 1;
            public const uint IDNO_UVWandReverse = 1611;
            public const uint ByteSize_Pn1611 = 1;
        }
    }
}
