/*
 * Base of the exception classes shown here. Subclasses set the protected vmMessage, usually from
 * GetString, and callers read it through VMMessage, since every constructor calls base() with no
 * text.
 */
using System;
using IXRANEX.Exception.Language;

namespace IXRANEX.Exception
{
    // 说明档：
    // 1.VM Motion 专用异常类
    // 2.用於应使用程式的例外状况
    // 3.子类需继承 VMException

    public class VMException : System.Exception
    {
        // ==============================================
        // 属性
        // ==============================================

        public string VMMessage
        {
            set { vmMessage = value; }
            get { return vmMessage; }
        }

        // ==============================================

        /// <summary>
        /// 例外状况讯息
        /// </summary>
        protected string vmMessage = "";

        // ==============================================
        // 建构式和解构式
        // ==============================================

        public VMException() : base()
        {
        }

        /// <summary>
        /// 使用特定例外状况讯息创建 VMException 类的新实例
        /// </summary>
        /// <param name="message">指出异常状况的讯息字串</param>
        public VMException(string message) : base()
        {
            // This overload stores the text exactly as given, with no language lookup.
            vmMessage = message;
        }

        // ==============================================
        // 方法
        // ==============================================

        /// <summary>
        /// 以字串名称取得多国语言档内容的字串
        /// </summary>
        /// <param name="stringName">文件上的 Name 名称资料</param>
        /// <returns>内容字串资料</returns>
        protected string GetString(string stringName)
        {
            // A null or empty key yields an empty string without consulting LanguageManager.
            if (string.IsNullOrEmpty(stringName) == true)
            {
                return "";
            }

            // Delegates to whichever language the last LanguageManager.SetLanguage call chose,
            // simplified Chinese by default. An unknown key comes back null from
            // ResourceManager.GetString.
            return LanguageManager.GetString(stringName);
        }
    }
}
