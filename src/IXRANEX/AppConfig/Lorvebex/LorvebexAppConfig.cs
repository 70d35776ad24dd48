namespace IXRANEX.AppConfig.Lorvebex
{
	/// <summary>
	/// eservo的应用程序配置类
	/// </summary>
	public class LorvebexAppConfig : AppConfig
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public LorvebexAppConfig()
		{
			// Lorvebex settings are read and written under this file name in the given directory.
			appConfigFileName = "app.esvcfg";
		}
	}
}
