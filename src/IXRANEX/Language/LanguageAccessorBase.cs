namespace IXRANEX.Language
{
    /// <summary>
    /// 语言访问器的基类
    /// </summary>
    public class LanguageAccessorBase
    {
        /// <summary>
        /// 获取用户界面无力的文本委派
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected delegate string GetStringMethod(string name);

        /// <summary>
        /// 获取用户文本词条的方法
        /// </summary>
        protected GetStringMethod theGetUITextMethod;
        /// <summary>
        /// 获取用户消息文本词条的方法
        /// </summary>
        protected GetStringMethod theGetUIMessageMethod;
        
        /// <summary>
        /// 根据当前语言设置，加载特定语言的词条
        /// </summary>
        protected void LoadLanguage()
        {
            // The switch reads this instance's own theCurrentLanguage, not LanuageManager, so a
            // subclass must set the field before calling.
            switch (theCurrentLanguage)
            {
                case LanguaeCategory.SimplifiedChinese:
                    this.LoadCN();
                    break;
                // Traditional Chinese has no case here, so "zh-tw" falls to the default and loads
                // the Chinese lookups.
                case LanguaeCategory.AmericanEnglish:
                    this.LoadEN();
                    break;
                // 默认的语言是中文
                default:
                    this.LoadCN();
                    break;
            }
        }

        /// <summary>
        /// 加载中文语言设置
        /// </summary>
        protected void LoadCN()
        {
            // Both delegates bind to virtual methods, so a subclass override is the one invoked
            // when the delegate is called.
            theGetUITextMethod = GetUITextCN;
            theGetUIMessageMethod = GetUIMessageCN;
        }

        /// <summary>
        /// 获取用户中文界面文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string GetUITextCN(string name)
        {
            // The base returns an empty string for every name; subclasses override these to supply
            // real texts.
            return "";
        }

        /// <summary>
        /// 获取用户中文消息文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string GetUIMessageCN(string name)
        {
            return "";
        }

        /// <summary>
        /// 加载英语设置
        /// </summary>
        protected void LoadEN()
        {
            theGetUITextMethod = GetUITextEN;
            theGetUIMessageMethod = GetUIMessageEN;
        }

        /// <summary>
        /// 获取英文的用户界面文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string GetUITextEN(string name)
        {
            return "";
        }

        /// <summary>
        /// 获取英文的用户消息文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string GetUIMessageEN(string name)
        {
            return "";
        }

        /// <summary>
        /// Starts as "zh-cn" and is independent of the global setting in LanuageManager.
        /// </summary>
        protected string theCurrentLanguage = LanguaeCategory.SimplifiedChinese;
    }
}
