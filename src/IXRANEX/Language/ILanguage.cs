namespace IXRANEX.Language
{
    /// <summary>
    /// 语言接口
    /// </summary>
    public interface ILanguage
    {
        /// <summary>
        /// 设置语言
        /// </summary>
        /// <param name="language"></param>
        void SetLanguage(string language);

        /// <summary>
        /// 获取用户界面文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        string GetUIText(string name);

        /// <summary>
        /// 获取用户消息文本
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        string GetUIMessage(string name);
    }
}
