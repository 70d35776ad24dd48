namespace IXRANEX.AppConfig.ELC
{
    /// <summary>
    /// elc的应用程序配置类
    /// </summary>
    public class ELCAppConfig : AppConfig
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ELCAppConfig()
        {
            // ELC settings use this file name, separate from the quick setup file.
            appConfigFileName = "app.elccfg";
        }
    }
}
