/*
 * Pn addresses of the device information block. ReadAddress and ReadPnCount describe a single read
 * of 17 Pn, from 0x052D to 0x053D, which spans every address listed here. Each field therefore
 * sits in that read at offset address minus 0x052D; for example, NonStardandID is at offset 16. No
 * name is given to 0x0534 or to 0x0539 through 0x053C.
 */
namespace ServoLib.Device
{
    public static class DeviceInfoAddress
    {
        public const uint ReadAddress = 0x052D;
        public const uint ReadPnCount = 17;

        public const uint CPUVersion = 0x052D;                      //internalVersion
        public const uint FPGAVersion = 0x052E;                     //FPGAsw_version
        public const uint ServoType = 0x052F;                       //drive_id
        public const uint EncoderType = 0x0530;                     //pgtype
        public const uint SpecialFunction = 0x0531;                 //special_function
        public const uint ServoSeries = 0x0532;                     //motor_id
        public const uint MotorType = 0x0533;                       //mttype
        public const uint BuildDateYear = 0x0535;                   //build_date
        public const uint BuildDateMonth = 0x0536;
        public const uint BuildDateDay = 0x0537;
        public const uint MagneticPoleCalibrationData = 0x0538;     //calSortN
        public const uint NonStardandID = 0x053D;
    }
}
