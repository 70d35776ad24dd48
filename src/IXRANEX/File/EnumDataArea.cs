/*
 * Names the data areas of a Scara file. Each of the ten members takes the value of a
 * FileRecordType record type, so a cast converts between the two without a lookup table.
 */
using IXRANEX.File.Common;

namespace IXRANEX.File
{
    /// <summary>
    /// Scara文件的数据区/记录标识, 取 FileRecordType 中对应的记录类型
    /// </summary>
    public enum EnumDataArea : uint
    {
        _Basic = FileRecordType.RecordIndexList,
        _ParamPose = FileRecordType.ScaraPointList,
        _Ins = FileRecordType.ScaraInsList,
        _DITriger = FileRecordType.ScaraInsDITrigerList,
        _ParamPoseUserCoords = FileRecordType.ScaraUCSList,
        _ParamPoseToolCoords = FileRecordType.ScaraTCSList,
        _Pallet = FileRecordType.ScaraPalletList,
        _ParamBasic = FileRecordType.ScaraDriverParameters,
        _ParamBody = FileRecordType.ScaraBodyParameters,
        _ParamCb = FileRecordType.ScaraCalibrationParameters,
    }
}
