/*
 * Reads one oscilloscope capture from a drive as a DrvCommWorker job, using three communication
 * tasks that run in a fixed order. Task 1 reads the drive identity words and the control frequency
 * into DriveInfoRead. Task 2 reads the trigger and sampling registers into PnSetup, which
 * ReadOscSetup_CheckAndUpdate validates and turns into sample, trigger and channel setup. Task 3
 * reads the sample count and 32768 bytes of interleaved samples into theSampleData, then unpacks
 * them per channel, rotated around the trigger. All stages share the DriveOscData carried by the
 * OscWorkerParameter, and each stage runs only when the previous task returned result 1.
 */
using System;
using System.Text;

using DriveOscilloscope.DataX;

using DeviceComm.Drive;

using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
// The dictionaries themselves are ServoLib's.
using ObjectDictionaryInfo = ServoLib.UI.ObjectDictionaryInfo;
using ObjectDictionaryInfo_620CAN = ServoLib.UI.ObjectDictionaryInfo_620CAN;
using ObjectDictionaryInfo_620ECAT = ServoLib.UI.ObjectDictionaryInfo_620ECAT;
using ObjectDictionaryItem = ServoLib.UI.ObjectDictionaryItem;

namespace DriveOscilloscope.CommX
{
    /// <summary>
    /// IP卡老模式的 串口通信线程类
    /// </summary>
    public class TrigerOscReadDataWorkerLegacy : DrvCommWorker
    {
        /// <summary>
        /// 串口通信出错事件
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscReadError;

        // 激发串口通信出错事件
        protected void OscReadError_RaiseEvent(DrvCommTask task, string message)
        {
            // The event args are built only when a handler is attached. With no subscriber the
            // error is dropped silently, and the callers still return right after raising it.
            if (OscReadError != null)
            {
                DrvCommWorkerEventArgs e = new DrvCommWorkerEventArgs();
                e.Task = task;
                e.Message = message;
                OscReadError(this, e);
            }
        }

        /// <summary>
        /// The order is fixed: start event, LogIn, the whole read, LogOut, end event. Every early
        /// exit in OscDirectlyReadSampleData is a return from that method, so LogOut and
        /// WorkEnd_RaiseEvent still run after a failed stage, unless an exception escapes.
        /// </summary>
        protected override void DoWork()
        {
            WorkStart_RaiseEvent();

            LogIn();

            OscDirectlyReadSampleData();

            LogOut();

            WorkEnd_RaiseEvent();
        }

        /// <summary>
        /// Raw sample memory of 512 blocks of 64 bytes, which is 8192 four-byte values spread
        /// across the active channels. It is a field that ReadOscSampleData_ParseCommTask fills and
        /// then reads back by index in the same call.
        /// </summary>
        private byte[] theSampleData = new byte[32768];
        private void OscDirectlyReadSampleData()
        {
            // Without an OscWorkerParameter, or with a null Data, there is nothing to fill. The
            // method then quits before any task is sent, and no event is raised.
            OscWorkerParameter workerParam = theWorkerParam as OscWorkerParameter;
            if (workerParam == null)
            {
                return;
            }

            DriveOscData theOscData = workerParam.Data;
            if (theOscData == null)
            {
                return;
            }

            // pnAddrBase offsets every register address used below, except the fixed drive
            // identity read at 1327.
            uint pnAddrBase = workerParam.PnAddrBase;

            DriveInfoRead drvInfoRead = theOscData.DrvInfoRead;
            // Results of any earlier run are cleared first, so a failed read cannot leave a stale
            // drive or a stale OK flag behind.
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;

            DriveInfo drvInfo = null;

            // Only the first 22 bytes are filled: 18 identity bytes at offsets 0 to 17, and the
            // 4-byte control frequency at 18. The rest stay zero.
            byte[] driveInfoBuffer = new byte[64];
            int taskID = 1;

            #region 读取驱动器信息
            // 读取驱动器信息
            // 读取驱动器产品型号（13个字节）
            // 读取驱动器产品系列（1个字节）
            // 读取驱动器额定电流（4个字节）
            // 读取驱动器额定电压（2个字节）
            // 读取驱动器内建控制器（硬）
            // 读取驱动器内建控制器（软）
            // 读取控制周期（4个字节）
            DrvCommTask srvCommTask_ReadDriveInfo = ReadDriveInfo_CreateCommTask(taskID, pnAddrBase);
            // 任务启动的事件
            TaskStart_RaiseEvent(srvCommTask_ReadDriveInfo);
            // 执行用来查询数据变化的通信任务
            int taskResult = ExecuteDrvCommTask(srvCommTask_ReadDriveInfo);
            // Result 1 is the only value treated as success. Any other value skips parsing and,
            // after TaskEnd, ends the read without an error event.
            if (taskResult == 1)
            {
                ReadDriveInfo_ParseCommTask(srvCommTask_ReadDriveInfo, driveInfoBuffer);

                // The offsets follow the 18-byte identity block copied by
                // ReadDriveInfo_ParseCommTask: model at 0, series at 6, voltage at 12, and the two
                // controller words at 14 and 16. The bytes in between are not used here.
                UInt16 u16ProductModel = BitConverter.ToUInt16(driveInfoBuffer, 0);
                UInt16 u16ProductSeries = BitConverter.ToUInt16(driveInfoBuffer, 6);
                UInt16 u16Voltage = BitConverter.ToUInt16(driveInfoBuffer, 12);
                UInt16 u16HDController = BitConverter.ToUInt16(driveInfoBuffer, 14);
                UInt16 u16SFController = BitConverter.ToUInt16(driveInfoBuffer, 16);

                // A null DriveInfo means the five words match no known drive. DrvInfo then stays
                // null, and the check after TaskEnd raises OSC_ReadDeviceInfo_CheckError.
                drvInfo = DriveInfoService.GetDriveInfo(u16ProductModel, u16ProductSeries,
                    u16Voltage, u16HDController, u16SFController);
                if (drvInfo != null)
                {
                    drvInfoRead.DrvInfo = drvInfo;
                
                    if (drvInfo.IsRxPlatformSeries())
                    {
                        // The 4 bytes at offset 18 are taken as a float frequency, and the cycle
                        // is its reciprocal: 16.0 gives 0.0625, and the default 8.0 gives 0.125.
                        float controlFrequency = BitConverter.ToSingle(driveInfoBuffer, 18);
                        // A zero, negative or NaN value fails this test. It falls through to the
                        // defaults with ControlCycleReadOK false, which stops the read with
                        // OSC_ReadControlCycle_CheckError.
                        if (controlFrequency > 0)
                        {
                            // 通过读取驱动器的实时控制周期设置
                            drvInfoRead.ControlFrequecyRead = controlFrequency;
                            drvInfoRead.ControlCycleRead = 1.0f / controlFrequency;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else
                        {
                            // 控制周期为0，表示体统在识别阶段
                            // 此时就将控制频率或者控制周期设置成默认值
                            drvInfoRead.ControlFrequecyRead = 8.0f;
                            drvInfoRead.ControlCycleRead = 0.125f;
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else // 这是一个兼容性处理
                    {
                        // 如果读取的产品型号系列不存在（变为N/A），
                        // 此时即使读取的控制周期有效
                        // 就将控制周期设置成默认值
                        drvInfoRead.ControlFrequecyRead = 8.0f;
                        // Unlike the Rx case with a zero frequency, these defaults are marked OK,
                        // so the read continues with a 0.125 cycle.
                        drvInfoRead.ControlCycleRead = 0.125f;
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            // TaskEnd is raised whether or not the task succeeded, and the result checks come only
            // after it.
            TaskEnd_RaiseEvent(srvCommTask_ReadDriveInfo);

            if (taskResult != 1)
            {
                return;
            }
            // The checks run in order: task failure, then unknown drive, then an unusable control
            // cycle. Only the last two raise OscReadError, and both pass the identity task as the
            // event's task.
            if (drvInfoRead.DrvInfo == null)
            {
                // 未识别到驱动器
                string errMessage = GetUiText("OSC_ReadDeviceInfo_CheckError");
                OscReadError_RaiseEvent(srvCommTask_ReadDriveInfo, errMessage);
                return;
            }
            if (drvInfoRead.ControlCycleReadOK == false)
            {
                string errMessage = GetUiText("OSC_ReadControlCycle_CheckError");
                OscReadError_RaiseEvent(srvCommTask_ReadDriveInfo, errMessage);
                return;
            }
            #endregion

            #region 读取示波器设置
            // 读取示波器设置
            // 读取示波器触发通道        ( Int16_t, 4Bytes, P0x6000 Pn802h, Pn801h)
            // 读取示波器触发序号        ( Int16_t, 2Bytes, Pn808h )
            // 读取示波器触发条件        ( Int16_t, 2Bytes, Pn809h )
            // 读取示波器触发延迟        ( Int16_t, 2Bytes, Pn80ah )
            // 读取示波器触发位置索引    ( Int16_t, 2Bytes, Pn80bh )
            // 读取示波器触发类型        ( uintXX_t, 2Bytes, Pn80ch )
            // 读取示波器采样间隔        ( uintXX_t, 2Bytes, Pn80dh )
            // 读取示波器采样通道个数    ( uintXX_t, 2Bytes, Pn80eh )
            // 读取示波器采样通道数据源  ( uintXX_t, 16Bytes, Pn80f - Pn816h )
            // 读取示波器采样控制        ( uintXX_t, 2Bytes, Pn902h )
            // 读取示波器采样触发状态    ( uintXX_t, 2Bytes, Pn903h )
            // 读取示波器触发数据类型    ( uintXX_t, 2Bytes, Pn981h )
            // 读取示波器触发数据值      ( uintXX_t, 4Bytes, P0x6000 Pn983h, Pn982h)

            // 读取Flash保存采样数据使能( uintXX_t, 2Bytes, Pn906h )
            // 读取Flash保存采样数据状态( uintXX_t, 2Bytes, Pn907h )
            DriveOscPnSetup oscPnSetup = theOscData.OscSetup_Data.PnSetup;
            // Each stage has its own fixed task ID: 1 for identity, 2 for setup and 3 for samples.
            int taskID_ReadOscSetup = 2;
            // 读取示波器设置
            DrvCommTask srvCommTask_ReadOscSetup = ReadOscSetup_CreateCommTask(taskID_ReadOscSetup, pnAddrBase);
            // 任务启动的事件
            TaskStart_RaiseEvent(srvCommTask_ReadOscSetup);
            // 执行用来查询数据变化的通信任务
            taskResult = ExecuteDrvCommTask(srvCommTask_ReadOscSetup);
            if (taskResult == 1)
            {
                // Fills oscPnSetup, which is the PnSetup held by OscSetup_Data. It may also add
                // entries to ChParamManager for the channel data sources it reads.
                ReadOscSetup_ParseCommTask(srvCommTask_ReadOscSetup, oscPnSetup, theOscData);
            }
            TaskEnd_RaiseEvent(srvCommTask_ReadOscSetup);

            // A failed setup read ends the whole read with no error event, and no sample task is
            // created.
            if (taskResult != 1)
            {
                return;
            }
            #endregion

            #region 解析校验数据
            // A failed check does not stop the read. Samples are still fetched and parsed so the
            // capture completes, and the flag only changes the final task result.
            bool readOscSetupErrorCheck = false;
            if (ReadOscSetup_CheckAndUpdate(oscPnSetup, theOscData) == false)
            {
                // 有设置校验错误
                // 不解析采样数据
                // 此时别返回，继续让它完成
                readOscSetupErrorCheck = true;
            }
            #endregion

            #region 读取示波器采样数据
            int taskID_ReadOscSampleData = 3;
            // 读取示波器采样数据
            DrvCommTask srvCommTask_ReadOscSampleData = ReadOscSampleData_CreateCommTask(taskID_ReadOscSampleData, pnAddrBase);
            // 任务启动的事件
            TaskStart_RaiseEvent(srvCommTask_ReadOscSampleData);
            // 执行用来查询数据变化的通信任务
            taskResult = ExecuteDrvCommTask(srvCommTask_ReadOscSampleData);
            if (taskResult == 1)
            {
                ReadOscSampleData_ParseCommTask(srvCommTask_ReadOscSampleData, theOscData);
                if (readOscSetupErrorCheck == true)
                {
                    // This is set after parsing, so a setup check failure turns a successful read
                    // into result 4. That is the same value the parser uses for an out-of-range
                    // sample count, and TaskEnd then sees 4.
                    srvCommTask_ReadOscSampleData.Result = 4;
                }
            }
            // The sample stage raises no error event, so a failure shows only in the task's Result
            // at TaskEnd.
            TaskEnd_RaiseEvent(srvCommTask_ReadOscSampleData);
            #endregion
        }

        #region 辅助功能函数
        /// <summary>
        /// Looks up a localized message by key through LanguageManager. It is used only for the two
        /// error texts raised by OscDirectlyReadSampleData.
        /// </summary>
        private string GetUiText(string name)
        {
            return Language.LanguageManager.GetString(name);
        }
        #endregion

        #region 读取驱动器信息的通信功能
        /// <summary>
        /// Builds two reads with TryCount 0. Counts are in 16-bit registers, as the parser shows: 9
        /// registers give the 18 bytes it copies, and 2 give the 4-byte frequency.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            DrvCommIns comIns = null;

            // 读取驱动器产品型号（13个字节）
            // 读取驱动器产品系列（1个字节）
            // 读取驱动器额定电流（4个字节）
            // 读取驱动器额定电压（2个字节）
            // 读取驱动器内建控制器（硬）
            // 读取驱动器内建控制器（软）
            comIns = CreateDrvCommIns_ReadPn(1327u, 9);
            // The identity address 1327 is not offset by pnAddrBase, unlike the control frequency
            // read that follows.
            comIns.TryCount = 0;
            task.AddCommIns(comIns);

            // 读取控制周期（4个字节）
            comIns = CreateDrvCommIns_ReadPn(1025u + pnAddrBase, 2);
            comIns.TryCount = 0;
            task.AddCommIns(comIns);

            return task;
        }
        // 解析通信任务的结果，从而得到需要的数据
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            // Copies the raw bytes into data in order: 18 bytes from instruction 0 to offset 0,
            // then 4 bytes from instruction 1 to offset 18. A missing instruction leaves its bytes
            // untouched, and those are zero in the fresh 64-byte buffer the caller passes.
            int idxCommIns = 0;
            int n = 0;

            // 读取驱动器产品型号（13个字节）
            // 读取驱动器产品系列（1个字节）
            // 读取驱动器额定电流（4个字节）
            // 读取驱动器额定电压（2个字节）
            // 读取驱动器内建控制器（硬）
            // 读取驱动器内建控制器（软）
            // 共计18个字节
            DrvCommIns commIns = task.GetCommIns(idxCommIns);
            if (commIns != null)
            {
                Array.Copy(commIns.Buffer, 0, data, n, 18);
            }
            n += 18;
            idxCommIns++;

            // 读取控制周期（4个字节）
            commIns = task.GetCommIns(idxCommIns);
            if (commIns != null)
            {
                // 4 // 读取控制周期（4个字节）
                Array.Copy(commIns.Buffer, 0, data, n, 4);
            }
        }
        #endregion

        #region 读取示波器设置的通信功能
        /// <summary>
        /// Two reads, both offset by pnAddrBase and both with TryCount 0. The first is 25 registers
        /// (50 bytes) from 1400 for the trigger, run and flash fields. The second is 24 registers
        /// (48 bytes) from 1430 for eight channel sources of three 16-bit words each.
        /// </summary>
        private DrvCommTask ReadOscSetup_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns commIns = null;

            // Trig start   ( 25 words )
            // 读取示波器触发通道        ( Int16_t, 4Bytes, P0x6000 Pn802h, Pn801h)
            // 读取示波器触发序号        ( Int16_t, 2Bytes, Pn808h )
            // 读取示波器触发条件        ( Int16_t, 2Bytes, Pn809h )
            // 读取示波器触发延迟        ( Int16_t, 2Bytes, Pn80ah )
            // 读取示波器触发位置索引    ( Int16_t, 2Bytes, Pn80bh )
            // 读取示波器触发类型        ( uintXX_t, 2Bytes, Pn80ch )
            // 读取示波器采样间隔        ( uintXX_t, 2Bytes, Pn80dh )
            // 读取示波器采样通道个数    ( uintXX_t, 2Bytes, Pn80eh )
            // + padding 两个字节  保持偶字节对齐
            // 读取示波器采样控制        ( uintXX_t, 2Bytes, Pn902h )
            // 读取示波器采样触发状态    ( uintXX_t, 2Bytes, Pn903h )
            // 读取示波器触发数据类型    ( uintXX_t, 2Bytes, Pn981h )
            // 读取示波器触发数据值      ( uintXX_t, 4Bytes, P0x6000 Pn983h, Pn982h)
            // + padding 两个字节  保持偶字节对齐
            // 读取Flash保存采样数据使能 ( uintXX_t, 2Bytes, Pn906h )
            // 读取Flash保存采样数据状态 ( uintXX_t, 2Bytes, Pn907h )
            // 读取Flash保存采样数据当前写入的存储块序号( uintXX_t, 2Bytes, Pn907h )
            commIns = CreateDrvCommIns_ReadPn(1400u + pnAddrBase, 25);
            commIns.TryCount = 0;
            task.AddCommIns(commIns);
           
            // Trig end
            // Sample start ( 24 words )   
            // 读取示波器采样通道数据源共计8个根
            // 每个根采样通道
            // 读取示波器采样通道的数据所属轴( uintXX_t, 2Bytes)
            // 读取示波器采样通道的数据索引( uintXX_t, 2Bytes)
            // 读取示波器采样通道的数据子索引( uintXX_t, 2Bytes)          
            commIns = CreateDrvCommIns_ReadPn(1430u + pnAddrBase, 24);
            commIns.TryCount = 0;
            task.AddCommIns(commIns);

            // Sample end
            return task;
        }
        /// <summary>
        /// Walks the 50-byte trigger block with a running offset n, then the 48-byte source block.
        /// Each instruction is parsed only if present, and a missing one leaves the matching
        /// oscSetup fields as they were.
        /// </summary>
        private void ReadOscSetup_ParseCommTask(DrvCommTask task, DriveOscPnSetup oscSetup, DriveOscData oscData)
        {
            int idxCommIns = 0;
            int n = 0;

            DrvCommIns commIns = task.GetCommIns(idxCommIns);
            if (commIns != null)
            {
                n = 0;
                // 0 // 读取示波器触发通道        ( Int16_t, 4Bytes, P0x6000 Pn802h, Pn801h)
                Array.Copy(commIns.Buffer, n, oscSetup.TrigerChValue, 0, 4);
                n += 4;
                // 4 // 读取示波器触发序号        ( Int16_t, 2Bytes, Pn808h )
                oscSetup.TrigerNo = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 6 // 读取示波器触发条件        ( Int16_t, 2Bytes, Pn809h )
                oscSetup.TrigerCondition = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 8 // 读取示波器触发延迟        ( Int16_t, 2Bytes, Pn80ah )
                oscSetup.TrigerDelay = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 10 // 读取示波器触发位置索引    ( Int16_t, 2Bytes, Pn80bh )
                oscSetup.TrigerIndex = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 12 // 读取示波器触发类型        ( uintXX_t, 2Bytes, Pn80ch )
                oscSetup.TrigerType = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 14 // 读取示波器采样间隔        ( uintXX_t, 2Bytes, Pn80dh )
                oscSetup.SampleCycle = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 16 // 读取示波器采样通道个数    ( uintXX_t, 2Bytes, Pn80eh )
                oscSetup.ChCount = BitConverter.ToUInt16(commIns.Buffer, n);
                // n is 16 after reading ChCount. This loop adds 16 and the line below adds
                // ChCount's own 2 bytes, giving 34 for RunCtrl. The eight source words are skipped
                // here and taken from the second instruction instead.
                for (int i = 0; i < 8; i++)
                {
                    n += 2;
                }
                // 18 - 33 // 读取示波器采样通道数据源 ( uintXX_t, 16Bytes, Pn80f - Pn816h )
                n += 2;
                // 34 // 读取示波器采样控制        ( uintXX_t, 2Bytes, Pn902h )
                oscSetup.RunCtrl = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 36 // 读取示波器采样触发状态    ( uintXX_t, 2Bytes, Pn903h )
                oscSetup.RunStatus = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 38 // 读取示波器触发数据类型    ( uintXX_t, 2Bytes, Pn981h )
                oscSetup.TrigerPnDataType = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 40 // 读取示波器触发数据值      ( uintXX_t, 4Bytes, P0x6000 Pn983h, Pn982h)
                Array.Copy(commIns.Buffer, n, oscSetup.TrigerPnValue, 0, 4);
                n += 4;
                // 44 // 读取Flash保存采样数据使能
                oscSetup.SaveSampleDataToFlashEnable = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 46 // 读取Flash保存采样数据状态
                oscSetup.SaveSampleDataToFlashStatus = BitConverter.ToUInt16(commIns.Buffer, n);
                n += 2;
                // 48 // 读取Flash保存采样数据当前写入的存储块序号
                oscSetup.SaveSampleDataToFlashIndex = BitConverter.ToUInt16(commIns.Buffer, n);
            }
            // The index advances even when the first instruction is missing, so the source block
            // is always looked up as instruction 1.
            idxCommIns++;

            commIns = task.GetCommIns(idxCommIns);
            if (commIns != null)
            {
                n = 0;

                // 读取示波器采样通道数据源共计8个根
                // 每个根采样通道
                // 0  // 读取示波器采样通道的数据所属轴( uintXX_t, 2Bytes)
                // 2  // 读取示波器采样通道的数据索引( uintXX_t, 2Bytes)
                // 4  // 读取示波器采样通道的数据子索引( uintXX_t, 2Bytes)
                for (int i = 0; i < 8; i++)
                {
                    // Each source is 6 bytes: axis, index and a signed subindex. Channel i starts
                    // at byte 6 × i, so channel 3 starts at 18.
                    UInt16 axis = BitConverter.ToUInt16(commIns.Buffer, n);
                    n += 2;
                    UInt16 index = BitConverter.ToUInt16(commIns.Buffer, n);
                    n += 2;
                    Int16 subidx = BitConverter.ToInt16(commIns.Buffer, n);
                    n += 2;
                    // The triple is formatted as axis-index-subidx and passed to the update
                    // method, which parses it back. A negative subindex such as -1 gives 1-2--1,
                    // which splits into four parts and is ignored there.
                    string message = axis.ToString() + "-" + index.ToString() + "-" + subidx.ToString();

                    OscDirectlyReadData_ReadDataSource_Update(oscData, message);

                    // After the update, this lookup by (axis, index) finds an entry if one was
                    // registered under those two values. If none is found, slot i of
                    // SampleChDataSourceItems keeps whatever it held before.
                    DriveOscChParam oscChParam = oscData.ChParamManager.GetParamByIdxAndSubidx(axis, index);
                    if (oscChParam != null)
                    {
                        oscSetup.SampleChDataSourceItems[i] = oscChParam.U16ID;
                    }
                }
            }
        }
        /// <summary>
        /// Registers a channel parameter in ChParamManager for a dash-separated triple, unless one
        /// with the same first two numbers already exists. The first field is taken as objIndex and
        /// the second as objSubIndex; the third is not read.
        /// </summary>
        private void OscDirectlyReadData_ReadDataSource_Update(DriveOscData oscData, string message)
        {
            string[] temps = message.Split(new Char[] { '-' });
            if (temps.Length == 3)
            {
                UInt32 objIndex = Convert.ToUInt32(temps[0]);
                UInt32 objSubIndex = Convert.ToUInt32(temps[1]);
                // The second field also serves as the data type used when the dictionary has no
                // matching item.
                int objDataType = Convert.ToInt32(temps[1]); ;

                DriveOscChParamManager oscIndexesManager = oscData.ChParamManager;

                // A source pair that repeats across channels is added only once, because the
                // repeat returns here.
                if (oscIndexesManager.Contain(objIndex, objSubIndex) == true)
                {
                    // 集合中对应的item已经存在
                    return;
                }
                // The dictionary is chosen by the drive kind in the worker's theDrvInfo: CAN
                // first, then EtherCAT, otherwise the default. A new instance is created on each
                // call that gets this far.
                ObjectDictionaryInfo objDictInfo = null;
                if (theDrvInfo.IsCanDrive())
                {
                    objDictInfo = new ObjectDictionaryInfo_620CAN();
                }
                else if (theDrvInfo.IsEcatDrive())
                {
                    objDictInfo = new ObjectDictionaryInfo_620ECAT();
                }
                else
                {
                    objDictInfo = new ObjectDictionaryInfo();
                }
                // When the item is found, the entry takes the dictionary's own index, subindex and
                // name, and its type is mapped by ConvertDataType.
                ObjectDictionaryItem item = objDictInfo.Contain((int)objIndex, (int)objSubIndex);
                if (item != null)
                {
                    objDataType = ConvertDataType(item.ParamDataType);

                    oscIndexesManager.AddItem(item.ParamIndex, item.ParamSubIndex, objDataType, item.ParamName);
                }
                else
                {
                    // When nothing is found, the parsed numbers are kept and the name is built
                    // from their lowercase hex forms. For example, 8192 and 1 become 2000 and 1
                    // before IdxAndSubidxFormat.
                    oscIndexesManager.AddItem(objIndex, objSubIndex, objDataType, 
                            ObjectDictionaryHelper.IdxAndSubidxFormat(Convert.ToString((Int64)objIndex, 16),
                            Convert.ToString((Int64)objSubIndex, 16)));
                }
            }
        }
        /// <summary>
        /// Maps a dictionary data type one to one to the scope channel type for the seven listed
        /// kinds. Any other type becomes Int32, so the sample parser reads such channels as 4-byte
        /// signed values.
        /// </summary>
        private int ConvertDataType(int dataType)
        {
            int retDataType = 0;

            switch (dataType)
            {
                case (int)DiObjectDataType.UInt8:
                    retDataType = (int)DriveOscChDataType.UInt8;
                    break;
                case (int)DiObjectDataType.UInt16:
                    retDataType = (int)DriveOscChDataType.UInt16;
                    break;
                case (int)DiObjectDataType.UInt32:
                    retDataType = (int)DriveOscChDataType.UInt32;
                    break;
                case (int)DiObjectDataType.Int8:
                    retDataType = (int)DriveOscChDataType.Int8;
                    break;
                case (int)DiObjectDataType.Int16:
                    retDataType = (int)DriveOscChDataType.Int16;
                    break;
                case (int)DiObjectDataType.Int32:
                    retDataType = (int)DriveOscChDataType.Int32;
                    break;
                case (int)DiObjectDataType.Float:
                    retDataType = (int)DriveOscChDataType.Float32;
                    break;
                default:
                    // 强制改成4字节有符号整型的情况
                    retDataType = (int)DriveOscChDataType.Int32;
                    break;
            }

            return retDataType;
        }
        /// <summary>
        /// Validates the raw PnSetup and, only if every check passes, writes it into the sample,
        /// trigger and channel setup of OscSetup_Data. A false return leaves OscSetup_Data as the
        /// Copy call at the start left it, with none of the PnSetup values applied.
        /// </summary>
        private bool ReadOscSetup_CheckAndUpdate(DriveOscPnSetup oscPnSetup, DriveOscData oscData)
        {
            // Runs before any check, so it happens even when validation later fails.
            oscData.OscSetup_Data.Copy(oscData.OscSetup_Run);
            DriveOscChParamManager oscChParamItemsManager = oscData.ChParamManager;

            DriveOscSampleSetup SampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup TrigerSetup = oscData.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup ChannelsSetup = oscData.OscSetup_Data.ChannelsSetup;
            // 采样通道个数
            // 检验
            int chCount = (int)oscPnSetup.ChCount;
            // Example: with a MaxChannelsCount of 8, a ChCount of 0 or 9 fails, and 1 to 8
            // continue.
            if (chCount == 0 || chCount > SampleSetup.MaxChannelsCount)
            {
                // 采样通道数超出规格
                return false;
            }
            // 采样通道赋值
            // 检验
            bool itemErr = false;
            // These ids were stored as U16ID values by ReadOscSetup_ParseCommTask from the second
            // setup read.
            ushort[] chDataSourceItems = oscPnSetup.SampleChDataSourceItems;
            // Only the first chCount source ids are checked. Entries past that are not validated,
            // but the assignment loop below still uses them.
            for (int i = 0; i < chCount; i++)
            {
                if (oscChParamItemsManager.IsLegalChParamId(chDataSourceItems[i]) == false)
                {
                    itemErr = true;
                    break;
                }
            }
            if (itemErr == true)
            {
                // 采样通道超出规格
                return false;
            }

            // 检验
            if (oscPnSetup.SampleCycle == 0)
            {
                // 采样周期错误
                return false;
            }

            // 此项检验，V6.60前适用，V6.70不适用
            if (oscPnSetup.TrigerType == 0)
            {
                // For types 0 and 4 the trigger number must not exceed the channel count, and an
                // equal value passes: with 3 channels, TrigerNo 3 is accepted and 4 is rejected.
                // Types 1 to 3 pass, and any other type fails.
                if (oscPnSetup.TrigerNo > (int)oscPnSetup.ChCount)
                {
                    // 触发通道超出规格
                    return false;
                }
            }
            else if (oscPnSetup.TrigerType == 1)
            {
                // 无异常
            }
            else if (oscPnSetup.TrigerType == 2)
            {
                // 无异常
            }
            else if (oscPnSetup.TrigerType == 3)
            {
                // 无异常
            }
            else if (oscPnSetup.TrigerType == 4)
            {
                // Type 4 applies the same channel bound as type 0.
                if (oscPnSetup.TrigerNo > (int)oscPnSetup.ChCount)
                {
                    // 触发通道超出规格
                    return false;
                }
            }
            else
            {
                // 无效值
                return false;
            }
            // 触发延迟时间百分比
            // 检验
            if (oscPnSetup.TrigerDelay < 5 || oscPnSetup.TrigerDelay > 95)
            {
                // 错误
                return false;
            }

            // 检验
            if (oscPnSetup.TrigerIndex > 8191)
            {
                // 错误
                return false;
            }

            // This point is reached only after every check passes, the last two being TrigerDelay
            // within 5 to 95 inclusive and TrigerIndex at most 8191. From here on the setup
            // objects are written.
            SampleSetup.ChannelsCount = (int)oscPnSetup.ChCount;
            // 至少从4k更新到8k
            SampleSetup.UpdateSamplePtCount();

            // 采样数据源
            DriveOscChannel chItem = null;
            DriveOscChParam chParam = null;
            int maxChannelCount = SampleSetup.MaxChannelsCount;
            // Assigns a source to every channel up to MaxChannelsCount, not only the active ones.
            // A channel whose id has no parameter keeps its previous DataSourceId.
            for (int i = 0; i < maxChannelCount; i++)
            {
                chItem = ChannelsSetup.GetChannel(i);
                chParam = oscChParamItemsManager.GetChParamByU32Id(chDataSourceItems[i]);
                if (chItem != null && chParam != null)
                {
                    chItem.DataSourceId = chParam.U32ID;
                }
            }
            // 采样间隔
            SampleSetup.SampleCycle = (int)oscPnSetup.SampleCycle;
            // SampleCycleTotal counts control cycles over the whole capture: a SampleCycle of 2
            // with 8192 points gives 16384.
            SampleSetup.SampleTimeSetMode = 0;
            // 采样时间轴
            SampleSetup.SampleCycleTotal = SampleSetup.SampleCycle * SampleSetup.SamplePtCount;
            // Times are filled only with a valid control cycle. For example, 0.125 × 2 gives a
            // SampleCycleTime of 0.25, and 0.25 × 8192 gives a total of 2048.
            if (oscData.DrvInfoRead.ControlCycleReadOK == true)
            {
                SampleSetup.SampleCycleTime = oscData.DrvInfoRead.ControlCycleRead * SampleSetup.SampleCycle;
                SampleSetup.SampleCycleTimeTotal = SampleSetup.SampleCycleTime * SampleSetup.SamplePtCount;
            }
            
            // 触发类型转换
            if (oscPnSetup.TrigerType == 0)
            {
                // The trigger type is copied as is for 0 to 4, since validation has already
                // rejected other values.
                TrigerSetup.TrigerType = 0;
            }
            else if (oscPnSetup.TrigerType == 1)
            {
                TrigerSetup.TrigerType = 1;
            }
            else if (oscPnSetup.TrigerType == 2)
            {
                TrigerSetup.TrigerType = 2;
            }
            else if (oscPnSetup.TrigerType == 3)
            {
                TrigerSetup.TrigerType = 3;
            }
            else if (oscPnSetup.TrigerType == 4)
            {
                TrigerSetup.TrigerType = 4;
            }

            // 轴索引
            if ((oscPnSetup.TrigerType == 0 || oscPnSetup.TrigerType == 4))
            {
                // TrigerNo is a channel number for types 0 and 4 and a register address for type
                // 3. For types 1 and 2 neither field is touched.
                TrigerSetup.TrigerChannelNo = (int)oscPnSetup.TrigerNo;
            }
            else if (oscPnSetup.TrigerType == 3)
            {
                TrigerSetup.TrigerPnAddr = oscPnSetup.TrigerNo;
            }

            // 触发条件转换
            if (oscPnSetup.TrigerCondition == 0)
            {
                // Conditions 0 to 3 are copied. Any other value, which was never validated, leaves
                // TrigerSetup.TrigerCondition as it was.
                TrigerSetup.TrigerCondition = 0;
            }
            else if (oscPnSetup.TrigerCondition == 1)
            {
                TrigerSetup.TrigerCondition = 1;
            }
            else if (oscPnSetup.TrigerCondition == 2)
            {
                TrigerSetup.TrigerCondition = 2;
            }
            else if (oscPnSetup.TrigerCondition == 3)
            {
                TrigerSetup.TrigerCondition = 3;
            }
            if (oscPnSetup.TrigerType == 4)
            {
                // For type 4 the condition also sets the bit level: 0 means false and 1 means
                // true. Conditions 2 and 3 leave TrigerBitValue unchanged.
                if (oscPnSetup.TrigerCondition == 0)
                {
                    TrigerSetup.TrigerBitValue = false;
                }
                else if (oscPnSetup.TrigerCondition == 1)
                {
                    TrigerSetup.TrigerBitValue = true;
                }
            }

            // 触发通道对应的值
            Array.Copy(oscPnSetup.TrigerChValue, TrigerSetup.TrigerChValue, 4);
            // 改变 触发延迟时间百分比
            TrigerSetup.TrigerDelay = (ushort)(100 - oscPnSetup.TrigerDelay);

            // 触发数据的数据类型
            if (oscPnSetup.TrigerPnDataType == 0)
            {
                // The TrigerDelay just above is stored inverted: a drive value of 20 becomes 80,
                // and the sample parser reverses it with 100 - TrigerDelay. For the data type,
                // only 0 and 1 are copied, and other values leave the previous setting.
                TrigerSetup.TrigerPnDataType = 0;
            }
            else if (oscPnSetup.TrigerPnDataType == 1)
            {
                TrigerSetup.TrigerPnDataType = 1;
            }

            // 触发数据的数据值
            Array.Copy(oscPnSetup.TrigerPnValue, TrigerSetup.TrigerPnValue, 4);

            // Flash保存样序数据使能
            if (oscPnSetup.SaveSampleDataToFlashEnable == 1)
            {
                // Only the exact value 1 enables flash saving; every other value disables it.
                TrigerSetup.EnabledSaveSampleDataToFlash = true;
            }
            else
            {
                TrigerSetup.EnabledSaveSampleDataToFlash = false;
            }
            // Flash保存样序数据状态
            TrigerSetup.SaveSampleDataToFlashStatus = oscPnSetup.SaveSampleDataToFlashStatus;
            // Flash保存样序数据当前写入的存储块序号
            TrigerSetup.SaveSampleDataToFlashIndex = oscPnSetup.SaveSampleDataToFlashIndex;

            // Flash status and block index are copied unchanged. Returning true tells the caller
            // the setup was fully applied.
            return true;
        }
        #endregion

        #region 读取示波器采样数据的通信功能
        /// <summary>
        /// Builds 513 reads. The first is one register for the sample count at 1405, with TryCount
        /// 0. Then come 512 reads of 32 registers (64 bytes) each, starting at 16384 and 32
        /// registers apart, each with TryCount 3, covering the 32768 bytes of theSampleData.
        /// </summary>
        private DrvCommTask ReadOscSampleData_CreateCommTask(int id, uint pnAddrBase)
        {
            // 读取采样数据的代码添加方法
            //
            // 读取示波器采样计数( uintXX_t, 2Bytes, Pn905h )
            //
            // 读取示波器采样数值( int32_t，   4Bytes, P0x2800，共计32768字节 )
            //     每组采样数值是8个Bytes, Bytes[3-0]和Bytes[7-4]分别为各个窗口中的采样值
            //
            // 请注意，代码中设计多次读取采样数据的通信的方式，
            // 即使4个字节大小的采样计数也分为了一个通信指令
            //
            // 这个目前的设计是必须的，保证采样计数为0的情况与通信的逻辑能够保持一致
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns comIns = null;

            // 读取示波器采样计数
            comIns = CreateDrvCommIns_ReadPn(1405u + pnAddrBase, 1);
            comIns.TryCount = 0;
            task.AddCommIns(comIns);

            // Block math: 16384 / 32 = 512 reads, and 512 × 64 bytes = 32768. Changing blkSize
            // changes the count here, but the parser still expects 512 blocks of 64 bytes.
            ushort blkSize = 32;
            // Addresses are kept in 16 bits: 16384 + pnAddrBase is truncated by the cast, and the
            // last block starts 511 × 32 = 16352 registers later.
            ushort readAddr = (ushort)(16384u + pnAddrBase);
            int repeat = 16384 / blkSize;
            for (int i = 0; i < repeat; i++)
            {
                // 读取所有的示波器采样数值( int32_t，   4Bytes, P0x2800，共计32768字节 )
                //     每组采样数值是8个Bytes, Bytes[3-0]和Bytes[7-4]分别为各个窗口中的采样值
                comIns = CreateDrvCommIns_ReadPn(readAddr, blkSize);
                comIns.TryCount = 3;
                task.AddCommIns(comIns);
                readAddr += blkSize;
            }

            return task;
        }
        /// <summary>
        /// Turns the raw block reads into per-channel sample arrays. It reads the sample count,
        /// copies the blocks into theSampleData and finds the trigger position. Then, for each set
        /// channel, it decodes every point by data type, rotated so the output starts at
        /// idxTrigerPosition, while tracking min and max. Finally it disables unused channels and
        /// stores the trigger index, counts and control cycle in the shared setup and sample data.
        /// </summary>
        private void ReadOscSampleData_ParseCommTask(DrvCommTask task, DriveOscData oscData)
        {
            ushort u16SampleCnt = 0;
            int idxCommIns = 0;

            DrvCommIns comIns = task.GetCommIns(idxCommIns);
            if (comIns != null)
            {
                // 读取示波器采样计数
                u16SampleCnt = BitConverter.ToUInt16(comIns.Buffer, 0);
            }

            // A count of 8192 or more marks the data invalid: Result becomes 4 and nothing is
            // parsed, so theSampleData and every channel keep their previous contents. A missing
            // count instruction leaves the count at 0, which passes.
            if (u16SampleCnt >= 8192)
            {
                // 如果采样计数超过最大允许值8192
                // 此时采样数据无效
                task.Result = 4;
                return;
            }


            // Skips past the count instruction so the block loop starts at instruction 1.
            idxCommIns++;

            int k = 0;
            // 读取所有的示波器采样数值( int32_t，   4Bytes, P0x2800，共计32768字节 )
            //		( sizeof( int32_t ) * 8192 = 32768个字节 )；
            //  将所有数据解析保存到theSampleData数组里面
            //
            // 为了提高串口通信的速度，设计了多次小数量的读取命令;
            // 此时解析时，请一定要注意
            for (int i = 512, j = 0; j < i; j++)
            {
                // Blocks are instructions 1 to 512 in the order they were created, so block j
                // lands at byte 64 × j when all are present. k is the write offset into
                // theSampleData.
                comIns = task.GetCommIns(idxCommIns);
                if (comIns != null)
                {
                    // 将所有的数据先保存到theSampleData数组里面
                    // 此时，采样通道还是展开的，类似如下
                    // ch1 ch2 ch3 ch1 ch2 ch3 ch1 ch2 ch3 ...
                    Array.Copy(comIns.Buffer, 0, theSampleData, k, (int)64);
                    k = k + 64;
                }
                idxCommIns++;
            }

            // 将采样数据保存到驱动器采样数据结构里面，然后供应用程序使用
            // 开始解析数据并将解析数据保持到变量里
            //
            // 驱动器信息
            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            // 采样数据通道，也包括其索引，子索引
            DriveOscChParamManager oscChParamItemsManager = oscData.ChParamManager;
            // 设置参数的结果
            DriveOscPnSetup oscPnSetup = oscData.OscSetup_Data.PnSetup;

            // Everything below comes from OscSetup_Data as CheckAndUpdate filled it. ChannelsCount
            // sets how many channels are decoded, while GetActualChannelsCount sets the interleave
            // stride in memory.
            DriveOscSampleSetup SampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup TrigerSetup = oscData.OscSetup_Data.TrigerSetup;
            DriveOscChannelsSetup ChannelsSetup = oscData.OscSetup_Data.ChannelsSetup;
            // 采样数据, 一次采样数据所有设置信息的快照
            DriveOscSampleData sampleData = oscData.OscSampleData;

            // 要被采样的通道个数
            int nChSetCount = SampleSetup.ChannelsCount;
            // 实际的通道个数，实际实现的时可能会变换的
            int nChActCount = SampleSetup.GetActualChannelsCount();
            // 采样点数，也是一个实际产品中的可变值，本产品是固定的8192
            int nSamplePointsCount = SampleSetup.SamplePtCount;

            // 计算出触发位置
            // 将u16SampleCnt等分，就是(u16SampleCnt / nActualCh)
            // u16SampleCnt不单单是指采样时间轴索引的最大值，也可以认为就是采样计数
            // p0x2805的计数器，此时实际位置是索引值减去1，因此需要计数起始从-1开始
            int idxTrigerCommand = (int)u16SampleCnt / nChActCount;
                                // calculate idx
            if (idxTrigerCommand - 1 >= 0)
            {
                // The count divided by the actual channel count gives the number of points
                // written, and one less is the last point written. Example: a count of 3000 with 3
                // actual channels gives 1000, so index 999. A quotient of 0 wraps to the last
                // point, which is 8191 when there are 8192.
                idxTrigerCommand -= 1;
            }
            else
            {
                // 计数器从0计数
                // 因此，当计算出的索引是-1时候，
                // 实际上总的采样点数-1
                // 例如采样时总共有8192个采样点，那么这些采样点索引就是
                // (0，1，2, ... ,8191)
                idxTrigerCommand = nSamplePointsCount - 1;
            }
            // 将u16SampleCnt等分，就是(u16SampleCnt / nActualCh)
            // 因为u16SampleCnt是8192的倍数，因此等分后也是8192的倍数
            // 从(8196 / 8192 - 1) = (8192 * (100 - 95 ) / ( 8192 * 10)) = 0.04
            // 从(8196 / 8192 - 1)以及8192递增，直到递增数（就是索引值）的最大值为8191为止
            // 虽然下面的运算是整数运算，但满足整除的这些采样点，
            // 其实就是需要的采样点，其他不满足整除规则的，
            // 则是无效的中间点，可以看做一个噪点
            int idxTrigerPosition = idxTrigerCommand + 8192 * (100 - TrigerSetup.TrigerDelay) / (nChActCount * 100);
            // 触发点相对于所有采样点的索引位置修正
            if (idxTrigerPosition >= nSamplePointsCount)
            {
                // The offset is 8192 × (100 - TrigerDelay) / (nChActCount × 100), evaluated left
                // to right in integers. With TrigerSetup.TrigerDelay 80 and 2 actual channels:
                // 8192 × 20 / 200 = 819, so index 999 becomes 1818. With an index of 8000 instead,
                // 8819 wraps once to 627.
                idxTrigerPosition = idxTrigerPosition - nSamplePointsCount;
            }

            // There are separate min/max trackers for signed (I32), float (F32) and unsigned
            // (UI32) values, while the index pair is shared by all kinds. Everything is reset for
            // each channel below.
            int minYValueIndexI32 = 0;
            int maxYValueIndexI32 = 0;
            int minYValueI32 = 0;
            int maxYValueI32 = 0;

            float minYValueF32 = 0.0f;
            float maxYValueF32 = 0.0f;

            uint minYValueUI32 = 0;
            uint maxYValueUI32 = 0;

            DriveOscSamplePoint[] tmpSPs = null;

            // 采样的通道
            int irealch = 0;
            // Loops over the set channels only. irealch is declared outside the loop so the loop
            // after this one continues from the first unset channel.
            for (irealch = 0; irealch < nChSetCount; irealch++)
            {
                // 采样数据通道信息
                DriveOscChannel chItem = ChannelsSetup.GetChannel(irealch);
                DriveOscChData chData = sampleData.GetActiveGroup().GetChData(irealch);
                // A channel with both setup and data is marked enabled even when its source
                // parameter is not found. In that case its points and point count are left
                // untouched.
                if (chItem != null && chData != null)
                {
                    // 这个值是控制采样那个数据的过滤条件
                    chItem.Enabled = true;
                    // 采样数据源
                    DriveOscChParam chParam = oscChParamItemsManager.GetChParamByU32Id(chItem.DataSourceId);
                    if (chParam != null)
                    {
                        // 有效的新索引值
                        int icount;
                        // 采样点集合
                        tmpSPs = chData.SamplePoints;
                        // 以第irealch个构成的子序列中的minYValue和maxYValue的索引
                        minYValueIndexI32 = 0;
                        maxYValueIndexI32 = 0;
                        minYValueI32 = 0;
                        maxYValueI32 = 0;

                        minYValueF32 = 0.0f;
                        maxYValueF32 = 0.0f;

                        minYValueUI32 = 0;
                        maxYValueUI32 = 0;

                        // 初始采样点索引
                        icount = 0;
                        // First pass: raw points from idxTrigerPosition to the end become output 0
                        // onward, with X 1-based. Raw point k of channel c sits at byte (k ×
                        // nChActCount + c) × 4; for example, point 10 of channel 1 with 3 actual
                        // channels is at byte 124.
                        for (k = idxTrigerPosition; k < nSamplePointsCount; k++)
                        {
                            // 对所有对通道进行等间隔采样的数据
                            //
                            // 数组索引
                            tmpSPs[icount].SamplePtIdx = icount;
                            // x values
                            tmpSPs[icount].X = icount + 1;
                            // Each point gets a fresh 4-byte copy, and the same raw bytes are also
                            // kept in the point's Buffer whatever the type.
                            byte[] buffer = new byte[4];
                            // 每次采样4个字节
                            Array.Copy(theSampleData, (k * nChActCount + irealch) * 4, buffer, 0, 4);

                            // y values
                            Array.Copy(buffer, 0, tmpSPs[icount].Buffer, 0, 4);

                            // At icount 0 the trackers are seeded with the first value, so a
                            // channel of all-negative values does not report a maximum of 0.
                            if (chParam.DataType == (Int32)DriveOscChDataType.Int32)
                            {
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (icount == 0)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Float32)
                            {
                                // A NaN sample compares neither less nor greater, so it is never
                                // chosen as min or max unless it is the seed at icount 0.
                                float tmpSingleValue = BitConverter.ToSingle(buffer, 0);
                                tmpSPs[icount].F32Value = tmpSingleValue;
                                if (icount == 0)
                                {
                                    minYValueF32 = tmpSingleValue;
                                    minYValueIndexI32 = icount;
                                    maxYValueF32 = tmpSingleValue;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpSingleValue < minYValueF32)
                                {
                                    minYValueF32 = tmpSingleValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpSingleValue > maxYValueF32)
                                {
                                    maxYValueF32 = tmpSingleValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.OctetArray16)
                            {
                                // OctetArray16 keeps only the bits in BitMask without shifting, so
                                // the value keeps its bit positions.
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpInt32Value = tmpInt32Value & (int)chParam.BitMask;

                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (icount == 0)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }

                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.OctetArray8)
                            {
                                // OctetArray8 masks and then shifts down: a raw 0x00F0 with mask
                                // 0x30 and offset 4 gives 0x30 >> 4 = 3.
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpInt32Value = (int)((tmpInt32Value & chParam.BitMask) >> chParam.BitOffset);

                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (icount == 0)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt32)
                            {
                                // Unsigned kinds store into UI32Value and use the UI32 trackers.
                                UInt32 tmpUIntValue = BitConverter.ToUInt32(buffer, 0);
                                tmpSPs[icount].UI32Value = tmpUIntValue;
                                if (icount == 0)
                                {
                                    minYValueUI32 = tmpUIntValue;
                                    minYValueIndexI32 = icount;
                                    maxYValueUI32 = tmpUIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpUIntValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpUIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpUIntValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpUIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt16)
                            {
                                // UInt16 reads only the lower two bytes of the 4-byte slot.
                                UInt16 tmpUShortValue = BitConverter.ToUInt16(buffer, 0);
                                tmpSPs[icount].UI32Value = tmpUShortValue;
                                if (icount == 0)
                                {
                                    minYValueUI32 = tmpUShortValue;
                                    minYValueIndexI32 = icount;
                                    maxYValueUI32 = tmpUShortValue;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpUShortValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpUShortValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpUShortValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpUShortValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Int16)
                            {
                                Int16 tmpInt16Value = BitConverter.ToInt16(buffer, 0);
                                // Int16 sign-extends the lower two bytes into I32Value, so 0xFFFF
                                // gives -1.
                                tmpSPs[icount].I32Value = tmpInt16Value;
                                if (icount == 0)
                                {
                                    minYValueI32 = tmpInt16Value;
                                    minYValueIndexI32 = icount;
                                    maxYValueI32 = tmpInt16Value;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpInt16Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt16Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt16Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt16Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt8)
                            {
                                // UInt8 keeps only the low byte, so a raw 0x01FF gives 255.
                                UInt32 tmpIntValue = (UInt32)((BitConverter.ToUInt16(buffer, 0)) & 0xff);
                                tmpSPs[icount].UI32Value = tmpIntValue;
                                if (icount == 0)
                                {
                                    minYValueUI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                    maxYValueUI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpIntValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpIntValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Int8)
                            {
                                // The value is the low byte of the 16-bit read, taken as signed.
                                Int32 tmpIntValue = unchecked((sbyte)((BitConverter.ToInt16(buffer, 0)) & 0xff));
                                // For example, 0x00FF gives -1 and 0x007F gives 127.
                                tmpSPs[icount].I32Value = tmpIntValue;
                                if (icount == 0)
                                {
                                    minYValueI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                    maxYValueI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                                if (tmpIntValue < minYValueI32)
                                {
                                    minYValueI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpIntValue > maxYValueI32)
                                {
                                    maxYValueI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else
                            {
                                // Any other type decodes nothing into the value fields; only the
                                // index, X and Buffer are set.
                                ;
                            }

                            // 更新采样点索引
                            icount++;
                        }
                        // 接着处理触发位置之前的那部分采样数据
                        for (k = 0; k < idxTrigerPosition; k++)
                        {
                            // 数组索引
                            tmpSPs[icount].SamplePtIdx = icount;
                            // x values
                            tmpSPs[icount].X = icount + 1;
                            // Second pass: raw points 0 to idxTrigerPosition - 1 follow at the end
                            // of the output. The trackers are not reseeded here, because the first
                            // pass already seeded them at icount 0. Example: with 8192 points and
                            // position 1818, raw 1818 is output 0 and raw 0 is output 6374.
                            byte[] buffer = new byte[4];
                            Array.Copy(theSampleData, (k * nChActCount + irealch) * 4, buffer, 0, 4);

                            // y values
                            Array.Copy(buffer, 0, tmpSPs[icount].Buffer, 0, 4);

                            if (chParam.DataType == (Int32)DriveOscChDataType.Int32)
                            {
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Float32)
                            {
                                float tmpSingleValue = BitConverter.ToSingle(buffer, 0);
                                tmpSPs[icount].F32Value = tmpSingleValue;
                                if (tmpSingleValue < minYValueF32)
                                {
                                    minYValueF32 = tmpSingleValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpSingleValue > maxYValueF32)
                                {
                                    maxYValueF32 = tmpSingleValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.OctetArray16)
                            {
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpInt32Value = tmpInt32Value & (int)chParam.BitMask;

                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.OctetArray8)
                            {
                                int tmpInt32Value = BitConverter.ToInt32(buffer, 0);
                                tmpInt32Value = (int)((tmpInt32Value & chParam.BitMask) >> chParam.BitOffset);

                                tmpSPs[icount].I32Value = tmpInt32Value;
                                if (tmpInt32Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt32Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt32Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt32Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt32)
                            {
                                UInt32 tmpUIntValue = BitConverter.ToUInt32(buffer, 0);
                                tmpSPs[icount].UI32Value = tmpUIntValue;
                                if (tmpUIntValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpUIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpUIntValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpUIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt16)
                            {
                                UInt16 tmpUShortValue = BitConverter.ToUInt16(buffer, 0);
                                tmpSPs[icount].UI32Value = tmpUShortValue;
                                if (tmpUShortValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpUShortValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpUShortValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpUShortValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Int16)
                            {
                                Int16 tmpInt16Value = BitConverter.ToInt16(buffer, 0);
                                tmpSPs[icount].I32Value = tmpInt16Value;
                                if (tmpInt16Value < minYValueI32)
                                {
                                    minYValueI32 = tmpInt16Value;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpInt16Value > maxYValueI32)
                                {
                                    maxYValueI32 = tmpInt16Value;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.UInt8)
                            {
                                UInt32 tmpIntValue = (UInt32)((BitConverter.ToUInt16(buffer, 0)) & 0xff);
                                tmpSPs[icount].UI32Value = tmpIntValue;
                                if (tmpIntValue < minYValueUI32)
                                {
                                    minYValueUI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpIntValue > maxYValueUI32)
                                {
                                    maxYValueUI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else if (chParam.DataType == (Int32)DriveOscChDataType.Int8)
                            {
                                Int32 tmpIntValue = unchecked((sbyte)((BitConverter.ToInt16(buffer, 0)) & 0xff));
                                tmpSPs[icount].I32Value = tmpIntValue;
                                if (tmpIntValue < minYValueI32)
                                {
                                    minYValueI32 = tmpIntValue;
                                    minYValueIndexI32 = icount;
                                }
                                if (tmpIntValue > maxYValueI32)
                                {
                                    maxYValueI32 = tmpIntValue;
                                    maxYValueIndexI32 = icount;
                                }
                            }
                            else
                            {
                                ;
                            }

                            // 更新采样点索引
                            icount++;
                        }

                        // 采样数据计数
                        chData.SamplePtCount = nSamplePointsCount;
                        // The min/max indices refer to the rotated output order, not to raw memory
                        // positions.
                        chData.SamplePtIdx_MinYValue = minYValueIndexI32;
                        chData.SamplePtIdx_MaxYValue = maxYValueIndexI32;
                        // Typed results are stored only for the known kinds. For any other type,
                        // MinYValue and MaxYValue keep their previous values while both indices
                        // are written as 0.
                        if (chParam.DataType == (Int32)DriveOscChDataType.Int32
                            || chParam.DataType == (Int32)DriveOscChDataType.OctetArray16
                            || chParam.DataType == (Int32)DriveOscChDataType.OctetArray8
                            || chParam.DataType == (Int32)DriveOscChDataType.Int16
                            || chParam.DataType == (Int32)DriveOscChDataType.Int8)
                        {
                            chData.MinYValue = minYValueI32;
                            chData.MaxYValue = maxYValueI32;
                        }
                        else if (chParam.DataType == (Int32)DriveOscChDataType.Float32)
                        {
                            chData.MinYValue = minYValueF32;
                            chData.MaxYValue = maxYValueF32;
                        }
                        else if (chParam.DataType == (Int32)DriveOscChDataType.UInt32
                            || chParam.DataType == (Int32)DriveOscChDataType.UInt16
                            || chParam.DataType == (Int32)DriveOscChDataType.UInt8)
                        {
                            chData.MinYValue = minYValueUI32;
                            chData.MaxYValue = maxYValueUI32;
                        }
                    }
                }
            }

            // Channels from nChSetCount up to MaxChannelsCount are disabled with zero points, so
            // an earlier capture with more channels leaves no counted points behind.
            for (; irealch < SampleSetup.MaxChannelsCount; irealch++)
            {
                // 采样数据通道信息
                DriveOscChannel item = ChannelsSetup.GetChannel(irealch);
                DriveOscChData data = sampleData.GetActiveGroup().GetChData(irealch);
                if (item != null && data != null)
                {
                    item.Enabled = false;
                    data.SamplePtCount = 0;
                }
            }
            // ChannelsCountSet is the number of channels decoded, and ChannelsCountAct is the
            // stride used in memory.
            sampleData.ChannelsCountSet = nChSetCount;
            sampleData.ChannelsCountAct = nChActCount;

            // 采样数据
            if (idxTrigerCommand > idxTrigerPosition)
            {
                // Maps the trigger's raw index into the rotated order. A raw index after the
                // position lands at r - position; otherwise it lands at r + N - position. Example:
                // index 999 with position 1818 and N 8192 gives 7373, and index 8000 with the
                // wrapped position 627 also gives 7373, which is 8192 minus the 819 offset.
                sampleData.TrigerPtIndex = idxTrigerCommand - idxTrigerPosition;// calculate idx
            }
            else
            {
                sampleData.TrigerPtIndex = idxTrigerCommand + (nSamplePointsCount - idxTrigerPosition);// calculate idx
            }
            sampleData.SamplePtCount = nSamplePointsCount;

            // 获取控制周期
            if (drvInfoRead.ControlCycleReadOK == true)
            {
                // The control cycle is copied into SampleSetup here. Without a valid read it falls
                // back to 1.0 with the OK flag cleared.
                SampleSetup.ControlCycleReadOK = true;
                SampleSetup.ControlCycleRead = drvInfoRead.ControlCycleRead;
            }
            else
            {
                SampleSetup.ControlCycleReadOK = false;
                SampleSetup.ControlCycleRead = 1.0f;
            }
        }
        #endregion
    }
}
