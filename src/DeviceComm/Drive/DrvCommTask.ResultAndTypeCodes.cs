namespace DeviceComm.Drive
{
    /// <summary>
    ///  驅動器指令執行結果
    /// </summary>
    public static class DrvCommInsResult
    {
        /// <summary>
        ///  沒有執行任何工作指令
        /// </summary>
        public const int NA = -1;
        /// <summary>
        ///  寫入指令成功
        /// </summary>
        public const int WriteOK = 1;

        /// <summary>
        ///  讀取指令成功
        /// </summary>
        public const int ReadOK = 2;

        /// <summary>
        ///  作業成功
        /// </summary>
        public const int OK = 10;
        /// <summary>
        ///  出現錯誤
        /// </summary>
        public const int HasError = 11;
    }

    /// <summary>
    ///  驅動器指令類型
    /// </summary>
    public static class DrvCommInsType
    {
        /// <summary>
        ///  沒有驅動器指令
        /// </summary>
        public const int NA = 0;

        /// <summary>
        ///  讀取參數的驅動器指令
        /// </summary>
        public const int ReadPn = 1;
        /// <summary>
        ///  寫入參數的驅動器指令
        /// </summary>
        public const int WritePn = 2;

        /// <summary>
        ///  讀取CAN-Bus配置的驅動器指令
        /// </summary>
        public const int ReadCanBusConfig = 3;

        /// <summary>
        ///  用CAN-Bus方式的讀取參數驅動器指令
        /// </summary>
        public const int ReadPnByCanBus = 4;
        /// <summary>
        ///  用CAN-Bus方式的寫入參數驅動器指令
        /// </summary>
        public const int WritePnByCanBus = 5;
    }

    /// <summary>
    ///  驅動器指令的任務結果
    /// </summary>
    public static class DrvCommTaskResult
    {
        /// <summary>
        ///  沒有執行驅動器指令工作任務
        /// </summary>
        public const int NA = -1;
        /// <summary>
        ///  驅動器指令工作任務成功
        /// </summary>
        public const int OK = 1;
        /// <summary>
        ///  驅動器指令工作任務通訊錯誤
        /// </summary>
        public const int CommError = 2;
        /// <summary>
        ///  驅動器指令工作任務出現例外
        /// </summary>
        public const int HasException = 3;
        /// <summary>
        ///  驅動器指令工作任務讀取成功，但是檢查資料出現錯誤
        /// </summary>
        public const int ReadOK_CheckError = 4;
        /// <summary>
        ///  驅動器指令工作任務寫入讀取成功，但是檢查資料出現錯誤
        /// </summary>
        public const int WriteRead_CheckError = 5;
        /// <summary>
        ///  驅動器指令工作任務被放棄
        /// </summary>
        public const int Cancelled = 7;
    }
}
