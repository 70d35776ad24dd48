/*
 * Defines the data passed between the cam workers and their callers. ECamCommParams carries the
 * inputs for a run and receives DataLength back. ECamCommEventArgs carries the outcome raised with
 * Completed, and ECamCommProgressEventArgs carries the counts for progress updates.
 * DeviceFlashAccessResult names three values for FlashAccessResult, whose default is NA.
 */
using System;
using System.Windows.Forms;

using DeviceComm.Drive;

using PortComm.Port;
using PortComm.Server;


namespace ServoLib.UI.ECam
{
    /// <summary>
    /// The worker reads one instance of this through its event args, and the downloader and monitor
    /// write only DataLength back into it.
    /// </summary>
    public class ECamCommParams
    {
        private ushort srvType;
        /// <summary>
        /// 服务ID
        /// </summary>
        public ushort SrvType
        {
            get { return srvType; }
            set { srvType = value; }
        }
        private uint deviceSn;
        /// <summary>
        /// 设备地址
        /// </summary>
        public uint DeviceSn
        {
            get { return deviceSn; }
            set { deviceSn = value; }
        }

        private bool enParams = false;
        /// <summary>
        /// 是否激活 传动参数访问列表
        /// </summary>
        public bool EnParams
        {
            get { return enParams; }
            set { enParams = value; }
        }

        private bool enECams = false;
        /// <summary>
        /// 是否激活 电子凸轮访问列表
        /// </summary>
        public bool EnECams
        {
            get { return enECams; }
            set { enECams = value; }
        }

        private bool formatAllCamBlocks = false;
        /// <summary>
        /// 是否格式化 目标凸轮表 所有凸轮块
        /// </summary>
        public bool FormatAllCamBlocks
        {
            get { return formatAllCamBlocks; }
            set { formatAllCamBlocks = value; }
        }

        /// <summary>
        /// The default -1 matches no table; the downloader runs its cam-block step only when this
        /// is 2.
        /// </summary>
        private int targetCamTable = -1;
        /// <summary>
        /// 目标凸轮表ID
        /// </summary>
        public int TargetCamTable
        {
            get { return targetCamTable; }
            set { targetCamTable = value; }
        }

        /// <summary>
        /// Workers cast this to ushort, so the default -1 is sent as 65535.
        /// </summary>
        private int targetCamBlockIndex = -1;
        /// <summary>
        /// 目标凸轮块索引
        /// </summary>
        public int TargetCamBlockIndex
        {
            get { return targetCamBlockIndex; }
            set { targetCamBlockIndex = value; }
        }

        private uint paramsCmdCount;
        /// <summary>
        /// 参数访问命令条数
        /// </summary>
        public uint ParamsCmdCount
        {
            get { return paramsCmdCount; }
            set { paramsCmdCount = value; }
        }

        private uint paramsDataLength;
        /// <summary>
        /// 参数访问数据长度
        /// </summary>
        public uint ParamsDataLength
        {
            get { return paramsDataLength; }
            set { paramsDataLength = value; }
        }

        /// <summary>
        /// Number of command triples in CmdList, which needs at least three times this many
        /// entries; for example, 4 commands use 12.
        /// </summary>
        private uint cmdCount;
        /// <summary>
        /// 凸轮访问命令条数
        /// </summary>
        public uint CmdCount
        {
            get { return cmdCount; }
            set { cmdCount = value; }
        }

        /// <summary>
        /// Each command is three uints: the downloader puts DeviceSn in the first, and the third is
        /// a byte count, meaning the data sent for that command in the downloader and the bytes
        /// requested in the monitor.
        /// </summary>
        private uint[] cmdList;
        /// <summary>
        /// 凸轮访问命令列表
        /// </summary>
        public uint[] CmdList
        {
            get { return cmdList; }
            set { cmdList = value; }
        }

        /// <summary>
        /// Output of a run: the downloader stores the bytes it consumed from DataBuffer, and the
        /// monitor stores the bytes read, or 0 when a read fails.
        /// </summary>
        private uint dataLength;
        /// <summary>
        /// 凸轮访问数据长度
        /// </summary>
        public uint DataLength
        {
            get { return dataLength; }
            set { dataLength = value; }
        }

        /// <summary>
        /// The downloader reads command data from here in order, and the monitor fills it with each
        /// sample.
        /// </summary>
        private byte[] dataBuffer;
        /// <summary>
        /// 凸轮访问数据缓冲区
        /// </summary>
        public byte[] DataBuffer
        {
            get { return dataBuffer; }
            set { dataBuffer = value; }
        }
    }

    /// <summary>
    /// 下装电子凸轮闪存访问结果
    /// </summary>
    public class DeviceFlashAccessResult
    {
        public static int NA = -1;
        public static int Sucess = 1;
        public static int Fail = 2;
    }

    public class ECamCommEventArgs : EventArgs
    {
        /// <summary>
        /// Set by a worker when a stop request ended its run.
        /// </summary>
        private bool isCancelled;
        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        /// <summary>
        /// NA (-1) is the value until something sets a result.
        /// </summary>
        private int flashAccessResult = DeviceFlashAccessResult.NA;
        public int FlashAccessResult
        {
            get { return flashAccessResult; }
            set { flashAccessResult = value; }
        }
        

        /// <summary>
        /// Status of the step that ended the run; for example, the first non-10000 status from the
        /// service-type check.
        /// </summary>
        private uint commStatus;
        public uint CommStatus
        {
            get { return commStatus; }
            set { commStatus = value; }
        }

        /// <summary>
        /// The same parameter object the worker reads from, so results such as DataLength come back
        /// through it.
        /// </summary>
        private ECamCommParams commParams;
        public ECamCommParams CommParams
        {
            get { return commParams; }
            set { commParams = value; }
        }
    }

    public class ECamCommProgressEventArgs : EventArgs
    {
        /// <summary>
        /// The downloader sets this to CmdCount, and the formatter sets it to 100.
        /// </summary>
        private uint maximum = 0;
        public uint Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        /// <summary>
        /// In the downloader this counts commands acknowledged so far; for the formatter it stays
        /// 0.
        /// </summary>
        private uint progressValue = 0;
        public uint ProgressValue
        {
            get { return progressValue; }
            set { progressValue = value; }
        }
    }

    

}
