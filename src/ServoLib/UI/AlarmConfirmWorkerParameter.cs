namespace ServoLib.UI
{
	/// <summary>
	/// AlarmConfirmWorker参数
	/// </summary>
	public class AlarmConfirmWorkerParameter : DeviceComm.Drive.DrvCommWorkerParam
	{

	}
}
