/*
 * Holds the interface language for an application, defaulting to "zh-cn", and the bare name of its
 * settings file, which the helper combines with a directory when it saves or loads.
 */
namespace IXRANEX.AppConfig
{
    /// <summary>
    /// 应用程序配置类
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// 所使用的语言
        /// </summary>
        public string Language
        {
            get
            {
                return language;
            }
            set
            {
                language = value;
            }
        }

        /// <summary>
        /// 应用程序配置文件名
        /// </summary>
        public string AppConfigFileName
        {
            get
            {
                // Read-only; only derived classes can set it through the protected field, and
                // while it stays empty the combined path is the directory itself.
                return appConfigFileName;
            }
        }


        #region ======成员变量======
        /// <summary>
        /// 语言
        /// </summary>
		protected string language = "zh-cn";

        /// <summary>
        /// 应用程序配置文件名
        /// </summary>
        protected string appConfigFileName = "";
        #endregion
    }
}
