/*
 * Defines the exceptions raised when loading or saving device parameter files, serial-port
 * configuration files, device info files and motor files. Each constructor builds its message
 * once, while it runs. It fetches the localized text whose key equals the class name through the
 * inherited GetString, then appends any caller detail. The result is kept in vmMessage, which is
 * read through VMMessage, not in Exception.Message, which base() leaves at its default. Because
 * the lookup happens at construction, a later LanguageManager.SetLanguage call does not change the
 * messages of exceptions already built.
 */
using System;

namespace IXRANEX.Exception
{
    // ==============================================
    // 應用程式異常
    // ==============================================

    /// <summary>
    /// 加载设备参数档错误异常
    /// </summary>
    public class VMLoadParametersFileFailException : VMException
    {
        /// <summary>
        /// 加载设备参数档错误异常
        /// </summary>
        public VMLoadParametersFileFailException(string message) : base()
        {
            // A full-width colon joins the localized text to the detail, so text "A" and message
            // "x" give "A：x". A null message adds nothing after the colon, because C# string
            // concatenation treats null as empty.
            vmMessage = GetString("VMLoadParametersFileFailException") + "：" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 加载设备Serial Port设定信息档错误异常
    /// </summary>
    public class VMLoadPortConfigFileFailException : VMException
    {
        /// <summary>
        /// 加载设备Serial Port设定信息档错误异常
        /// </summary>
        public VMLoadPortConfigFileFailException(string message) : base()
        {
            vmMessage = GetString("VMLoadPortConfigFileFailException") + "：" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 保存设备信息档错误异常
    /// </summary>
    public class VMSaveDeviceInfoFileFailException : VMException
    {
        /// <summary>
        /// 保存设备信息档错误异常
        /// </summary>
        public VMSaveDeviceInfoFileFailException(string message) : base()
        {
            vmMessage = GetString("VMSaveDeviceInfoFileFailException") + "：" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    ///保存设备参数档错误异常
    /// </summary>
    public class VMSaveParametersFileFailException : VMException
    {
        /// <summary>
        ///保存设备参数档错误异常
        /// </summary>
        public VMSaveParametersFileFailException(string message) : base()
        {
            vmMessage = GetString("VMSaveParametersFileFailException") + "：" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 保存设备Serial Port设定信息档错误异常
    /// </summary>
    public class VMSavePortConfigFileFailException : VMException
    {
        /// <summary>
        /// 保存设备Serial Port设定信息档错误异常
        /// </summary>
        public VMSavePortConfigFileFailException(string message) : base()
        {
            vmMessage = GetString("VMSavePortConfigFileFailException") + "：" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 读取马达档错误异常
    /// </summary>
    public class VMLoadMotorFileFailException : VMException
    {
        /// <summary>
        ///读取马达档错误异常
        /// </summary>
        public VMLoadMotorFileFailException() : base()
        {
            // With no detail, the message is the localized text alone.
            vmMessage = GetString("VMLoadMotorFileFailException");
        }

        /// <summary>
        ///读取马达档错误异常
        /// </summary>
        public VMLoadMotorFileFailException(string message) : base()
        {
            // The motor-file classes put the detail on a new line instead of after a colon, so the
            // two parts print on separate lines.
            vmMessage = GetString("VMLoadMotorFileFailException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 写入马达档错误异常
    /// </summary>
    public class VMSaveMotorFileFailException : VMException
    {
        /// <summary>
        ///写入马达档错误异常
        /// </summary>
        public VMSaveMotorFileFailException() : base()
        {
            vmMessage = GetString("VMSaveMotorFileFailException");
        }

        /// <summary>
        ///写入马达档错误异常
        /// </summary>
        public VMSaveMotorFileFailException(string message) : base()
        {
            // Uses the same newline join as the load counterpart above.
            vmMessage = GetString("VMSaveMotorFileFailException") + "\n" + message;
        }
    }
}
