namespace IXRANEX.AppConfig.ELC
{
    /// <summary>
    /// elc快速设置的应用程序配置类
    /// </summary>
    public class ELCQuickSetupAppConfig : AppConfig
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ELCQuickSetupAppConfig()
        {
            // ELC quick setup settings use this file name, separate from the main ELC file.
            appConfigFileName = "app.eqscfg";
        }
    }
}
