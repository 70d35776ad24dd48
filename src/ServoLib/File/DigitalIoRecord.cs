using ServoLib.DataX;

namespace ServoLib.File
{
    /// <summary>
    /// 数字IO记录类
    /// </summary>
    public class DigitalIoRecord : DataRecordBase
    {
    }
}
