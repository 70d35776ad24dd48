using DeviceComm.Drive;
using DeviceComm;

namespace ServoLib.UI
{
    /// <summary>处理伺服驱动器接口线的专用Worker类</summary>
    public class PortCtrlWorker: DrvCommWorker
    {
    }

    /// <summary>接口线控制对应的通信任务参数</summary>
    public class PortCtrlWorkerParameter: DrvCommWorkerParam
    {
    }

}
