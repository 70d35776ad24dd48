/*
 * Ushort codes for parameter values: control modes 0 to 6, PLC modes 0 to 5, and two-valued
 * options for the input port level, the motor pulse source, the speed and torque instruction
 * sources, and the torque speed limit.
 */
namespace ServoLib.UI.LoopWizard
{
    static public class ParamValue
    {
        public const ushort CTRLMODE_P = 0;
        public const ushort CTRLMODE_PS = 1;
        public const ushort CTRLMODE_S = 2;
        public const ushort CTRLMODE_ST = 3;
        public const ushort CTRLMODE_T = 4;
        public const ushort CTRLMODE_TP = 5;
        /// <summary>
        /// The highest control-mode code, 6.
        /// </summary>
        public const ushort CTRLMODE_MC = 6;

        public const ushort PLCMODE_POS = 0;
        public const ushort PLCMODE_SV = 1;
        public const ushort PLCMODE_ST = 2;
        public const ushort PLCMODE_CAM = 3;
        public const ushort PLCMODE_CAP = 4;
        public const ushort PLCMODE_CMP = 5;

        public const ushort IPINPORT_LOW = 0;
		public const ushort IPINPORT_HIGH = 1;

        public const ushort MOTORPULSE_ECAM = 0;
        public const ushort MOTORPULSE_MPCPR = 1;

        public const ushort SPEEDINS_SOURCE_SERVO = 0;
        public const ushort SPEEDINS_SOURCE_PLC = 1;

        public const ushort TORQUEINS_SOURCE_SERVO = 0;
        public const ushort TORQUEINS_SOURCE_PLC = 1;

        /// <summary>
        /// Here 0 means valid and 1 means invalid, the opposite of the McTable enable codes.
        /// </summary>
        public const ushort TSPEEDLIMIT_VALID = 0;
        public const ushort TSPEEDLIMIT_INVALID = 1;
    }
}
