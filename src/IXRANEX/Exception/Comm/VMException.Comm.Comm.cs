using System;

namespace IXRANEX.Exception.Comm
{
    #region VMCommServer
    /// <summary>
    /// 运行 VMComm Server 异常
    /// </summary>
    public class VMCommServerRunException : VMException
    {
        /// <summary>
        /// 运行 VMComm Server 异常
        /// </summary>
        public VMCommServerRunException() : base()
        {
            // This key is looked up in the same resource tables as the exceptions in the parent
            // namespace.
            vmMessage = GetString("VMCommServerRunException");
        }

        /// <summary>
        /// 运行 VMComm Server 异常
        /// </summary>
        public VMCommServerRunException(string message) : base()
        {
            // Comm namespace errors join detail with a forward slash and no spaces.
            vmMessage = GetString("VMCommServerRunException") + "/" + message;
        }
    }
    #endregion

    #region VMCommWorker
    /// <summary>
    /// 运行 VMComm Worker 异常
    /// </summary>
    public class VMCommWorkerRunException : VMException
    {
        /// <summary>
        /// 运行 VMComm Worker 异常
        /// </summary>
        public VMCommWorkerRunException() : base()
        {
            // Parameterless form gives the localized text alone.
            vmMessage = GetString("VMCommWorkerRunException");
        }

        /// <summary>
        /// 运行 VMComm Worker 异常
        /// </summary>
        public VMCommWorkerRunException(string message) : base()
        {
            // Forward-slash separator, matching the server error in this namespace.
            vmMessage = GetString("VMCommWorkerRunException") + "/" + message;
        }
    }

    #endregion
}
