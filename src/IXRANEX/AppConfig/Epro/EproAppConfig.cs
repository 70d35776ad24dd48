namespace IXRANEX.AppConfig.Epro
{
	/// <summary>
	/// epro的应用程序配置类
	/// </summary>
	public class EproAppConfig : AppConfig
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public EproAppConfig()
		{
			// Epro settings are read and written under this file name in the given directory.
			appConfigFileName = "app.eprcfg";
		}
	}
}
