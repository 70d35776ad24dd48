/*
 * Record type codes 1 to 7. DataRecordList is 1, and the project, communication, parameter, DBUS,
 * position sheet and ECam records follow it.
 */
namespace ServoLib.File
{
    public static class DataRecordType
    {
        public const uint DataRecordList = 0x0001;
        public const uint ProjectInfoRecord = 0x0002;
        public const uint CommSettingRecord = 0x0003;
        public const uint ParamEditorDataRecord = 0x0004;

        public const uint DbusConfigDataRecord = 0x0005;
        public const uint PosSheetDataRecord = 0x0006;
        public const uint ECamDataRecord = 0x0007;
    }
}
