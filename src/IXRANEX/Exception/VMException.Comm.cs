/*
 * Defines the exceptions for Modbus server and PCM communication-worker failures, file-load
 * checks, servo info and compatibility files, and failed connections to a target device. Every
 * constructor fetches the localized text keyed by its class name through VMException.GetString and
 * stores it in vmMessage, so the message reflects the language set when the exception is built.
 * Overloads that take a message append it after a separator that differs per class: a newline for
 * the file classes, and a backslash and space for the Modbus server and the PCM worker. Several
 * classes offer only a parameterless constructor or only a message constructor.
 */
using System;

namespace IXRANEX.Exception
{
    // ==============================================
    // 通讯异常
    // ==============================================

    #region VMLCModbusRTUServer

    /// <summary>
    /// 运行 VMLCModbus Server 异常
    /// </summary>
    public class VMLCModbusCommServerRunException : VMException
    {
        /// <summary>
        /// 运行 VMLCModbus Server 异常
        /// </summary>
        public VMLCModbusCommServerRunException() : base()
        {
            // The key string must match a resource name in the language files. On a mismatch the
            // lookup returns null, and this parameterless form then leaves vmMessage null.
            vmMessage = GetString("VMLCModbusCommServerRunException");
        }

        /// <summary>
        /// 运行 VMLCModbus Server 异常
        /// </summary>
        public VMLCModbusCommServerRunException(string message) : base()
        {
            // Joins with a literal backslash followed by a space, so text "A" and detail "timeout"
            // give A\ timeout, with one backslash because the literal escapes it.
            vmMessage = GetString("VMLCModbusCommServerRunException") + "\\ " + message;
        }
    }
    #endregion

    #region VMLCPCComm

    /// <summary>
    /// 载入档案时，发现档案开头字串验证错误异常
    /// </summary>
    public class VMLoadFileCheckErrorException : VMException
    {
        /// <summary>
        /// 载入档案时，发现档案开头字串验证错误异常
        /// </summary>
        public VMLoadFileCheckErrorException() : base()
        {
            vmMessage = GetString("VMLoadFileCheckErrorException");
        }

        /// <summary>
        /// 载入档案时，发现档案开头字串验证错误异常
        /// </summary>
        public VMLoadFileCheckErrorException(string message) : base()
        {
            // The detail goes on its own line below the localized text.
            vmMessage = GetString("VMLoadFileCheckErrorException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 载入档案时，发现档案遗失错误异常
    /// </summary>
    public class VMLoadFileLostException : VMException
    {
        /// <summary>
        /// 载入档案时，发现档案遗失错误异常
        /// </summary>
        public VMLoadFileLostException() : base()
        {
            vmMessage = GetString("VMLoadFileLostException");
        }

        /// <summary>
        /// 载入档案时，发现档案遗失错误异常
        /// </summary>
        public VMLoadFileLostException(string message) : base()
        {
            vmMessage = GetString("VMLoadFileLostException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 载入档案时，发现档案过大错误异常
    /// </summary>
    public class VMLoadFileOversizeException : VMException
    {
        /// <summary>
        /// 载入档案时，发现档案过大错误异常
        /// </summary>
        public VMLoadFileOversizeException() : base()
        {
            vmMessage = GetString("VMLoadFileOversizeException");
        }

        /// <summary>
        /// 载入档案时，发现档案过大错误异常
        /// </summary>
        public VMLoadFileOversizeException(string message) : base()
        {
            // Uses the same newline pattern as the missing-file and check-error exceptions above.
            vmMessage = GetString("VMLoadFileOversizeException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 加载伺服相容信息档异常
    /// </summary>
    public class VMLoadServoCompatibleInfoFileException : VMException
    {
        /// <summary>
        /// 载入伺服相容信息档异常
        /// </summary>
        public VMLoadServoCompatibleInfoFileException(string message) : base()
        {
            // Only a message constructor exists here, so every instance of this type carries a
            // detail line.
            vmMessage = GetString("VMLoadServoCompatibleInfoFileException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 加载伺服信息档检查异常
    /// </summary>
    public class VMLoadServoInfoFileCheckException : VMException
    {
        /// <summary>
        /// 载入伺服档（*.vminfo2）检查异常
        /// </summary>
        public VMLoadServoInfoFileCheckException() : base()
        {
            // There is no detail overload, so the message is only the localized check text.
            vmMessage = GetString("VMLoadServoInfoFileCheckException");
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 加载设备信息档异常
    /// </summary>
    public class VMLoadServoInfoFileException : VMException
    {
        /// <summary>
        /// 载入设备信息档异常
        /// </summary>
        public VMLoadServoInfoFileException(string message) : base()
        {
            vmMessage = GetString("VMLoadServoInfoFileException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// PCM 通讯错误异常 / 尝试通讯次数大於所设的上限
    /// </summary>
    public class VMPCMCommErrorException : VMException
    {
        /// <summary>
        /// PCM 通讯错误异常 / 尝试通讯次数大於所设的上限
        /// </summary>
        public VMPCMCommErrorException() : base()
        {
            // Carries no detail; the localized text alone describes the failure.
            vmMessage = GetString("VMPCMCommErrorException");
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// VMPCM Comm Work 运行异常
    /// </summary>
    public class VMPCMCommWorkerException : VMException
    {
        /// <summary>
        /// VMPCM Comm Work 运行异常
        /// </summary>
        public VMPCMCommWorkerException() : base()
        {
            // The parameterless form keeps only the localized worker text.
            vmMessage = GetString("VMPCMCommWorkerException");
        }

        /// <summary>
        /// VMPCM Comm Work 运行异常
        /// </summary>
        public VMPCMCommWorkerException(string message) : base()
        {
            // Uses the same backslash-and-space separator as the Modbus server exception.
            vmMessage = GetString("VMPCMCommWorkerException") + "\\ " + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 保存伺服相容信息档异常
    /// </summary>
    public class VMSaveServoCompatibleInfoFileException : VMException
    {
        /// <summary>
        /// 保存伺服相容信息档异常
        /// </summary>
        public VMSaveServoCompatibleInfoFileException(string message) : base()
        {
            // Mirrors the load counterpart, with a newline separator and a message-only
            // constructor.
            vmMessage = GetString("VMSaveServoCompatibleInfoFileException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 保存伺服信息档时异常
    /// </summary>
    public class VMSaveServoInfoFileException : VMException
    {
        /// <summary>
        /// 保存伺服信息档异常
        /// </summary>
        public VMSaveServoInfoFileException(string message) : base()
        {
            vmMessage = GetString("VMSaveServoInfoFileException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 读取伺服信息档时找不到档案异常
    /// </summary>
    public class VMServoInfoFileLostException : VMException
    {
        /// <summary>
        /// 读取伺服信息档时找不到档案异常
        /// </summary>
        public VMServoInfoFileLostException() : base()
        {
            vmMessage = GetString("VMServoInfoFileLostException");
        }

        /// <summary>
        /// 读取伺服信息档时找不到档案异常
        /// </summary>
        public VMServoInfoFileLostException(string message) : base()
        {
            // Uses a newline separator, like the other file exceptions.
            vmMessage = GetString("VMServoInfoFileLostException") + "\n" + message;
        }
    }

    // ----------------------------------------------

    /// <summary>
    /// 尝试通讯目标指定装置错误异常
    /// </summary>
    public class VMTryConnectTargetDeviceFailException : VMException
    {
        /// <summary>
        /// 尝试通讯目标指定装置错误异常
        /// </summary>
        public VMTryConnectTargetDeviceFailException() : base()
        {
            // This class has only a parameterless constructor. Any device detail has to be added
            // afterwards through the VMMessage setter, which replaces the whole text.
            vmMessage = GetString("VMTryConnectTargetDeviceFailException");
        }
    }
    #endregion
}
