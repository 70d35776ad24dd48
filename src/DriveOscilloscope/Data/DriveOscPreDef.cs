namespace DriveOscilloscope.Data
{
    /// <summary>
    /// Fixed codes of the legacy scope: the drive-side ids of the monitorable quantities (Pn1409..
    /// carry them), the data type codes of the catalogue and the DI/DO bit masks.
    /// </summary>
    public static class DriveOscPreDef
    {
        // Data types as the drive delivers the 4-byte sample: INT16 quantities come as float32,
        // INT32 as int32, UINT16 as a masked word, BIT as one masked and shifted bit.
        public const int TYPE_DATA_INT16 = 0;
        public const int TYPE_DATA_INT32 = 1;
        public const int TYPE_DATA_UINT16 = 2;
        public const int TYPE_DATA_BIT = 3;

        public const int OSC_CH_PARAM_INTERNAL_CURRENT_COMMAND = 1;
        public const int OSC_CH_PARAM_ACTUAL_TORQUE_CURRENT = 2;
        public const int OSC_CH_PARAM_INTERNAL_SPEED_COMMAND = 3;
        public const int OSC_CH_PARAM_MOTOR_SPEED = 4;
        public const int OSC_CH_PARAM_CYCLE_POSITION_INS_INC = 5;
        public const int OSC_CH_PARAM_FEEDBACK_PLS_ACC = 6;
        public const int OSC_CH_PARAM_REMAINPULSE_INS = 7;
        public const int OSC_CH_PARAM_POSITION_INS_PLS_ACC = 8;
        public const int OSC_CH_PARAM_POSITION_INS_PLS_FREQUENCY = 9;
        public const int OSC_CH_PARAM_AIN0 = 10;
        public const int OSC_CH_PARAM_AIN1 = 11;
        public const int OSC_CH_PARAM_REGENERATE_BRAKE_LOAD = 12;
        public const int OSC_CH_PARAM_AVERAGE_TORQUE_15S = 13;
        public const int OSC_CH_PARAM_PEAK_TORQUE_15S = 14;
        public const int OSC_CH_PARAM_INSTANT_TORQUE = 15;
        public const int OSC_CH_PARAM_SINGLE_ABS_POSITION = 16;
        public const int OSC_CH_PARAM_MOTOR_TURNS_NUMBER = 17;
        public const int OSC_CH_PARAM_LOAD_INERTIA_RATIO = 18;
        public const int OSC_CH_PARAM_BUS_VOLTAGE = 19;
        public const int OSC_CH_PARAM_U_CURRENT = 20;
        public const int OSC_CH_PARAM_V_CURRENT = 21;
        public const int OSC_CH_PARAM_W_CURRENT = 22;
        public const int OSC_CH_PARAM_ELECTRICAL_DEGREE = 23;
        public const int OSC_CH_PARAM_DI = 24;
        public const int OSC_CH_PARAM_DO = 25;
        public const int OSC_CH_PARAM_INP = 26;
        public const int OSC_CH_PARAM_THREE_AXES_ACCELERATION = 27;
        public const int OSC_CH_PARAM_HALL_STATE = 28;

        /// <summary>
        /// A bit entry's key is the word id times this plus the bit number: DI bit 3 is 2403.
        /// </summary>
        public const uint OSC_BIT_PARAM_U32_ID_FACTOR = 100;

        // The DI word carries 12 inputs, the DO word 8 outputs.
        public const uint DI_DO_INDICATOR_MASK = 0x0FFF;
        public const uint DO_MASK = 0x00FF;

        public const uint DI_DO_BIT0_MASK = 0x0001;
        public const uint DI_DO_BIT1_MASK = 0x0002;
        public const uint DI_DO_BIT2_MASK = 0x0004;
        public const uint DI_DO_BIT3_MASK = 0x0008;
        public const uint DI_DO_BIT4_MASK = 0x0010;
        public const uint DI_DO_BIT5_MASK = 0x0020;
        public const uint DI_DO_BIT6_MASK = 0x0040;
        public const uint DI_DO_BIT7_MASK = 0x0080;
        public const uint DI_DO_BIT8_MASK = 0x0100;
        public const uint DI_DO_BIT9_MASK = 0x0200;
        public const uint DI_DO_BIT10_MASK = 0x0400;
        public const uint DI_DO_BIT11_MASK = 0x0800;

        public const int DI_BIT0 = 0;
        public const int DI_BIT1 = 1;
        public const int DI_BIT2 = 2;
        public const int DI_BIT3 = 3;
        public const int DI_BIT4 = 4;
        public const int DI_BIT5 = 5;
        public const int DI_BIT6 = 6;
        public const int DI_BIT7 = 7;
        public const int DI_BIT8 = 8;
        public const int DI_BIT9 = 9;
        public const int DI_BIT10 = 10;
        public const int DI_BIT11 = 11;

        public const int DO_BIT0 = 0;
        public const int DO_BIT1 = 1;
        public const int DO_BIT2 = 2;
        public const int DO_BIT3 = 3;
        public const int DO_BIT4 = 4;
        public const int DO_BIT5 = 5;
        public const int DO_BIT6 = 6;
        public const int DO_BIT7 = 7;
    }
}
