using System;

namespace IXRANEX.Exception.Robot
{
    // ==============================================
    // Clean Robot 异常
    // ==============================================

    /// <summary>
    /// Clean Robot 指令参数错误异常
    /// </summary>
    public class VMRobotCommErrorException : VMException
    {
        /// <summary>
        /// Clean Robot 指令参数错误异常
        /// </summary>
        public VMRobotCommErrorException() : base()
        {
            // Only a parameterless form exists; the message is the localized text alone, with no
            // caller detail.
            vmMessage = GetString("VMRobotCommErrorException");
        }
    }
}
