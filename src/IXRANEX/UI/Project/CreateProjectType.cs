namespace IXRANEX.UI.Project
{
    /// <summary>
    /// 定义创建工程类型的常量。
    /// </summary>
    public static class CreateProjectType
    {
        /// <summary>
        /// 创建机器人工程。
        /// </summary>
        public const int Epro = 0;

        /// <summary>
        /// 创建伺服工程。
        /// </summary>
        public const int Lorvebex = 1;
    }
}
