/*
 * Reads one triggered oscilloscope capture from a drive in three communication tasks run in order,
 * each wrapped in TaskStart and TaskEnd events. Task 1 reads identity words and the control
 * frequency, resolves a DriveInfo and fills oscData.DrvInfoRead. Task 2 reads the oscilloscope Pn
 * block and validates it into OscSetup_Data. Task 3 reads the sample pointer and the whole sample
 * memory, then unrolls the interleaved ring into per-channel points with min and max. Task 2 runs
 * only if task 1 returned 1 and its checks passed, and task 3 only if task 2 returned 1. An
 * unresolved drive or unusable control cycle is reported through OscReadError.
 */
using System;
using System.Text;
using DeviceComm;
using DeviceComm.Drive;
using DriveOscilloscope.Data;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;

namespace DriveOscilloscope.Comm
{
    /// <summary>
    /// Builds on DrvCommWorker, which supplies theWorkerParam, the event helpers, LogIn and LogOut,
    /// ExecuteDrvCommTask and the CreateDrvCommIns_ReadPn factory used below.
    /// </summary>
    public class TrigerOscReadDataWorkerLegacy : DrvCommWorker
    {
        public TrigerOscReadDataWorkerLegacy()
        {
        }

        /// <summary>
        /// Raised only for the two device-info checks that fail after task 1 executed with result
        /// 1: no matching DriveInfo, or a control cycle not flagged OK. Communication failures end
        /// the read without raising it.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> OscReadError;
        /// <summary>
        /// Packs the failing task and a localized message into DrvCommWorkerEventArgs; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void OscReadError_RaiseEvent(DrvCommTask task, string message){
            if (OscReadError != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Task = task;
                args.Message = message;
                OscReadError(this, args);
            }
        }


        /// <summary>
        /// Fixed order: start event, LogIn, the three-task read, LogOut, end event. The read's
        /// failure paths are plain returns, so LogOut and WorkEnd_RaiseEvent still run after them.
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
        /// Receives the raw sample memory in task 3. There are 512 reads, and 64 bytes are copied
        /// from each, which fills exactly 32 × 1024 = 32768 bytes. As an instance field it is
        /// reused by later runs of the same worker and overwritten on each parse.
        /// </summary>
        private byte[] theSampleData = new byte[32 * 1024 ];

        private void OscDirectlyReadSampleData()
        {
            // A parameter of another type, or one without Data, ends the read silently, before any
            // task starts or any event is raised.
            OscWorkerParameter paraExtend = theWorkerParam as OscWorkerParameter;
            if (paraExtend == null)
            {
                return;
            }
            DriveOscData oscData = paraExtend.Data;
            if (oscData == null)
            {
                return;
            }
            uint pnAddrBase = paraExtend.PnAddrBase;
            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            // Cleared up front, so any failed or skipped step below leaves DrvInfo null and the
            // cycle not OK for whoever reads DrvInfoRead afterward.
            drvInfoRead.ControlCycleReadOK = false;
            drvInfoRead.DrvInfo = null;


            DriveInfo drvInfo = null; 

            // The parse fills bytes 0–17 from the first read and 18–21 from the second; the rest
            // of the 64 stays zero.
            byte[] driveInfoData = new byte[64];
            int task_id = 1;
            DrvCommTask task_ReadDrvInfo = ReadDriveInfo_CreateCommTask(task_id, pnAddrBase);
            TaskStart_RaiseEvent(task_ReadDrvInfo);
            // 1 is the only result treated as success here. Any other value skips parsing and,
            // after TaskEnd, ends the read.
            int execResult = ExecuteDrvCommTask(task_ReadDrvInfo);
            if (execResult == 1)
            {
                ReadDriveInfo_ParseCommTask(task_ReadDrvInfo, driveInfoData);
                // Identity words are taken from fixed byte offsets 0, 6, 12, 14 and 16 of the
                // first read; the bytes between them are not used.
                ushort deviceType = BitConverter.ToUInt16(driveInfoData, 0);
                ushort deviceVersion = BitConverter.ToUInt16(driveInfoData, 6);
                ushort deviceSubVersion = BitConverter.ToUInt16(driveInfoData, 12);
                ushort devicePcbVersion = BitConverter.ToUInt16(driveInfoData, 14);
                ushort deviceAdjVersion = BitConverter.ToUInt16(driveInfoData, 16);
                drvInfo = DriveInfoService.GetDriveInfo(deviceType, deviceVersion, deviceSubVersion, devicePcbVersion, deviceAdjVersion);
                if (drvInfo != null)
                {
                    drvInfoRead.DrvInfo = drvInfo;
                    // Rx platform series take the frequency from the float at byte 18. Other
                    // series always get the default of 8 with a cycle of 0.125, and it counts as
                    // OK.
                    if (drvInfo.IsRxPlatformSeries() == true)
                    {
                        float freq = BitConverter.ToSingle(driveInfoData, 18);
                        if (freq > 0){
                            drvInfoRead.ControlFrequecyRead = freq;
                            // The cycle is the reciprocal of the frequency; for example, a read
                            // frequency of 16 gives 0.0625.
                            drvInfoRead.ControlCycleRead = 1.0f / freq;
                            drvInfoRead.ControlCycleReadOK = true;
                        }
                        else {
                            // A zero, negative or NaN frequency falls back to 8 and 0.125 but
                            // leaves the cycle not OK. That stops the read at the cycle check
                            // below.
                            drvInfoRead.ControlFrequecyRead = 8.0f;
                            drvInfoRead.ControlCycleRead = 0.125f;
                            drvInfoRead.ControlCycleReadOK = false;
                        }
                    }
                    else {
                        drvInfoRead.ControlFrequecyRead = 8.0f;
                        drvInfoRead.ControlCycleRead = 0.125f;
                        drvInfoRead.ControlCycleReadOK = true;
                    }
                }
            }
            // TaskEnd fires whether or not execution succeeded, so this TaskStart always has its
            // matching TaskEnd.
            TaskEnd_RaiseEvent(task_ReadDrvInfo);
            if (execResult != 1)
            {
                return;
            }

            // Reached only after a successful read. Here a null DrvInfo means DriveInfoService
            // returned no match for the identity words.
            if (drvInfoRead.DrvInfo == null)
            {
                string msg = GetUiText("OSC_ReadDeviceInfo_CheckError");
                OscReadError_RaiseEvent(task_ReadDrvInfo, msg);
                return;
            }

            // Rx drives that reported no positive frequency stop here with an error message.
            if (drvInfoRead.ControlCycleReadOK == false)
            {
                string msg = GetUiText("OSC_ReadControlCycle_CheckError");
                OscReadError_RaiseEvent(task_ReadDrvInfo, msg);
                return;
            }

            // PnSetup receives the raw Pn fields. ReadOscSetup_CheckAndUpdate then turns them into
            // the sample, trigger and channel setups of OscSetup_Data.
            DriveOscPnSetup oscPnSetup = oscData.OscSetup_Data.PnSetup;
            task_id = 2;
            DrvCommTask task_ReadOscSetup = ReadOscSetup_CreateCommTask(task_id, pnAddrBase);
            TaskStart_RaiseEvent(task_ReadOscSetup);
            int execResult2 = ExecuteDrvCommTask(task_ReadOscSetup);
            if (execResult2 == 1)
            {
                ReadOscSetup_ParseCommTask(task_ReadOscSetup, oscPnSetup);
            }
            TaskEnd_RaiseEvent(task_ReadOscSetup);
            if (execResult2 != 1)
            {
                return;
            }

            // A failed check does not stop the capture read. The flag only sets task 3's Result to
            // 4 after a successful execution and parse.
            bool backActived = false;
            bool checkResult = ReadOscSetup_CheckAndUpdate(oscPnSetup, oscData);
            if (checkResult == false)
            {
                backActived = true;
            }

            task_id = 3;
            DrvCommTask task_ReadOscSampleData = ReadOscSampleData_CreateCommTask(task_id, pnAddrBase);
            TaskStart_RaiseEvent(task_ReadOscSampleData);
            if (ExecuteDrvCommTask(task_ReadOscSampleData) == 1)
            {
                ReadOscSampleData_ParseCommTask(task_ReadOscSampleData, oscData);
                // Set after the parse, so the sample data is already written into oscData even
                // though the setup check failed. The exception is when the parse returned early on
                // an out-of-range pointer.
                if (backActived){
                    task_ReadOscSampleData.Result = 4;
                }
            }
            TaskEnd_RaiseEvent(task_ReadOscSampleData);
        }

        
        /// <summary>
        /// Looks up the display text for a resource key in Language.LanguageManager. The keys used
        /// here name the two device-info check failures.
        /// </summary>
        private string GetUiText(string name)
        {
            return Language.LanguageManager.GetString(name);
        }

        /// <summary>
        /// Builds task 1 from two reads: 9 Pn at the fixed address 1327, independent of pnAddrBase,
        /// then 2 Pn at 1025 plus pnAddrBase. ReadDriveInfo_ParseCommTask depends on this order,
        /// taking instruction 0 and then instruction 1.
        /// </summary>
        private DrvCommTask ReadDriveInfo_CreateCommTask(int id, uint pnAddrBase)
        {
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns cmdIns;
            cmdIns = base.CreateDrvCommIns_ReadPn(1327, 9); //1327 : tya.h 1327.
            // Reads in this class use TryCount 0, except the 32-Pn sample packs of task 3.
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);

            int pn = 1025 + (int)pnAddrBase;
            cmdIns = base.CreateDrvCommIns_ReadPn((uint)pn, ((2)));
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);
            return task;
        }

        /// <summary>
        /// Copies 18 bytes from the first read and 4 from the second into consecutive positions of
        /// data; sourcePos is the write offset in data, not in the buffers. An instruction that
        /// GetCommIns does not return leaves its range as it was, which is zero in the fresh array
        /// the caller passes.
        /// </summary>
        private void ReadDriveInfo_ParseCommTask(DrvCommTask task, byte[] data)
        {
            int sourcePos = 0;

            int insComponentId = 0;
            DrvCommIns cmdIns = task.GetCommIns(insComponentId);
            if (cmdIns != null)
            {
                Array.Copy(cmdIns.Buffer, 0, data, sourcePos, 18); // 1327 : tya.h 1327.
            }
            sourcePos += 18;

            insComponentId++;
            cmdIns = task.GetCommIns(insComponentId);
            if (cmdIns != null)
            {
                Array.Copy(cmdIns.Buffer, 0, data, sourcePos, 4);
            }
        }

        /// <summary>
        /// 创建读取示波器设定的通信工作任务
        /// </summary>
        /// <returns></returns>
        private DrvCommTask ReadOscSetup_CreateCommTask(int id, uint pnAddrBase)
        {
            // Task 2 is a single read of 25 Pn starting at pnAddrBase + 1400.
            // ReadOscSetup_ParseCommTask consumes the first 50 bytes of its buffer.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns cmdIns;

            // 读取示波器参数定义
            cmdIns = base.CreateDrvCommIns_ReadPn(pnAddrBase + 1400, 25);
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);

            return task;
        }

        /// <summary>
        /// Decodes the setup block at a running offset dscPos. TrigerChValue is at bytes 0–3 and
        /// the seven 16-bit words from TrigerNo to ChCount at 4–17. The eight channel source IDs
        /// follow at 18–33, then RunCtrl, RunStatus and TrigerPnDataType at 34–39. TrigerPnValue is
        /// at 40–43 and the three flash fields at 44–49. Nothing is parsed when the instruction is
        /// absent.
        /// </summary>
        private void ReadOscSetup_ParseCommTask(DrvCommTask task, DriveOscPnSetup oscSetup)
        {
            int insComponentId = 0;
            DrvCommIns cmdIns = task.GetCommIns(insComponentId);
            if (cmdIns != null)
            {
                int dscPos = 0;
                Array.Copy(cmdIns.Buffer, dscPos, oscSetup.TrigerChValue, 0, 4);
                dscPos += 4; 
                unchecked
                {
                    oscSetup.TrigerNo = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.TrigerCondition = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.TrigerDelay = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.TrigerIndex = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;

                    oscSetup.TrigerType = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.SampleCycle = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.ChCount = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;

                    // All eight source slots are decoded whatever ChCount says, so unused slots
                    // are filled too.
                    for (int i = 0; i < 8; i ++ )
                    {
                        oscSetup.SampleChDataSourceItems[i] = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    }

                    oscSetup.RunCtrl = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.RunStatus = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.TrigerPnDataType = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    Array.Copy(cmdIns.Buffer, dscPos, oscSetup.TrigerPnValue, 0, 4);
                    dscPos += 4;

                    oscSetup.SaveSampleDataToFlashEnable = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.SaveSampleDataToFlashStatus = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                    oscSetup.SaveSampleDataToFlashIndex = BitConverter.ToUInt16(cmdIns.Buffer, dscPos); dscPos += 2;
                }
            }
        }

        /// <summary>
        ///  将示波器的配置信息赋给实际的结构体，并进行检查
        /// </summary>
        /// <param name="oscPnSetup"></param>
        /// <param name="oscData"></param>
        /// <returns></returns>
        private bool ReadOscSetup_CheckAndUpdate(DriveOscPnSetup oscPnSetup, DriveOscData oscData)
        {
            // Runs before any check, so it happens even when this method later returns false.
            oscData.OscSetup_Data.Copy(oscData.OscSetup_Run);

            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Data.TrigerSetup; ;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Data.ChannelsSetup;

            // Validation comes first and returns false without writing any setup field; the writes
            // start only once every check has passed. The channel count must be
            // 1..MaxChannelsCount.
            int chsCount = (int)oscPnSetup.ChCount;
            if (chsCount == 0 || chsCount > sampleSetup.MaxChannelsCount)
            {
                return false;
            }
            bool dataSourceError = false;
            ushort[] chsSampleSrc = oscPnSetup.SampleChDataSourceItems;
            // Only the first chsCount source IDs must be legal channel parameters, and the first
            // illegal one fails the whole setup.
            for (int i = 0; i < chsCount; i++)
            {
                bool dataSourceLegal = chParamManager.IsLegalChParamId(chsSampleSrc[i]);
                if (dataSourceLegal == false)
                {
                    dataSourceError = true;
                    break;
                }
            }
            if (dataSourceError == true)
            {
                return false;
            }

            if (oscPnSetup.SampleCycle == 0)
            {
                return false;
            }

            // Accepted trigger types are 0 to 4. Types 0 and 4 also require TrigerNo not above the
            // channel count, and 1 to 3 need nothing more. The last branch rejects anything above
            // 4, because 4 is caught earlier. For example, type 5 fails, and type 0 with TrigerNo
            // 3 fails when ChCount is 2.
            if (oscPnSetup.TrigerType == 0 /* on channel rise edge */)
            {
                if (oscPnSetup.TrigerNo > chsCount)
                {
                    return false;
                }
            }
            else if (oscPnSetup.TrigerType == 4 /* io bit rise edge */)
            {
                if (oscPnSetup.TrigerNo > chsCount)
                {
                    return false;
                }
            }
            else if (oscPnSetup.TrigerType > 3)
            {
                return false;
            }

            // The delay must lie in 5..95 inclusive; it is stored below as 100 minus this value.
            if (oscPnSetup.TrigerDelay < 5 || oscPnSetup.TrigerDelay > 95)
            {
                return false;
            }
            // The accepted trigger index range is 0..8191.
            if (oscPnSetup.TrigerIndex > 8192 - 1)
            {
                return false;
            }

            // UpdateSamplePtCount runs after ChannelsCount changes. The SampleCycleTotal and
            // SampleCycleTime lines below read the SamplePtCount it leaves.
            sampleSetup.ChannelsCount = (int)oscPnSetup.ChCount;
            sampleSetup.UpdateSamplePtCount();

            DriveOscChannel chData = null;
            DriveOscChParam chParam = null;
            // Walks all MaxChannelsCount channels, not just chsCount. It assigns a data source
            // wherever both the channel and a parameter for the source ID exist; other channels
            // keep their previous DataSourceId.
            int maxChsCount = sampleSetup.MaxChannelsCount;
            for (int i = 0; i < maxChsCount; i++){
                chData = chsSetup.GetChannel(i);
                chParam = chParamManager.GetChParamByU32Id(chsSampleSrc[i]);
                if (chData != null && chParam != null){
                    chData.DataSourceId = chParam.U32ID;
                }
            }

            sampleSetup.SampleCycle = (int)oscPnSetup.SampleCycle;
            sampleSetup.SampleTimeSetMode = DriveOscSampleTimeSetMode.SAMPLE_CYCLE;
            // Totals scale with the point count; for example, SampleCycle 4 with 1000 points gives
            // 4000. With a ControlCycleRead of 0.125 the same numbers give a cycle time of 0.5 and
            // a total of 500.
            sampleSetup.SampleCycleTotal = sampleSetup.SampleCycle * sampleSetup.SamplePtCount;
            // When called from OscDirectlyReadSampleData this flag is already known to be true,
            // because the read returns earlier otherwise.
            if (oscData.DrvInfoRead.ControlCycleReadOK == true)
            {
                sampleSetup.SampleCycleTime = oscData.DrvInfoRead.ControlCycleRead * sampleSetup.SampleCycle;
                sampleSetup.SampleCycleTimeTotal = sampleSetup.SampleCycleTime * sampleSetup.SamplePtCount;
            }

            // Device codes 0–4 map in order to positive edge, falling edge, single, Pn condition
            // and IO positive edge.
            if (oscPnSetup.TrigerType == 0)
            {
                trigerSetup.TrigerType = (int)DriveOscTrigerType.TT_POSITIVE_EDGE;
            }
            else if (oscPnSetup.TrigerType == 1)
            {
                trigerSetup.TrigerType = (int)DriveOscTrigerType.TT_FALLEDGE;
            }
            else if (oscPnSetup.TrigerType == 2)
            {
                trigerSetup.TrigerType = (int)DriveOscTrigerType.TT_SINGLE;
            }
            else if (oscPnSetup.TrigerType == 3)
            {
                trigerSetup.TrigerType = (int)DriveOscTrigerType.TT_ONPNCONDITION;
            }
            else if (oscPnSetup.TrigerType == 4)
            {
                trigerSetup.TrigerType = (int)DriveOscTrigerType.TT_IOPOSITIVE_EDGE;
            }
            // TrigerNo is a channel number for types 0 and 4 and a Pn address for type 3; for
            // types 1 and 2 it is not copied.
            if (oscPnSetup.TrigerType == 0 || oscPnSetup.TrigerType == 4)
            {
                trigerSetup.TrigerChannelNo = (int)oscPnSetup.TrigerNo;
            }
            else if (oscPnSetup.TrigerType == 3)
            {
                trigerSetup.TrigerPnAddr = oscPnSetup.TrigerNo;
            }

            // Condition codes above 3 leave the previous TrigerCondition in place. For type 4,
            // codes 0 and 1 also set TrigerBitValue to false and true.
            if (oscPnSetup.TrigerCondition == 0)
            {
                trigerSetup.TrigerCondition = (byte)DriveOscTrigerCondition.TC_TRUE;
            }
            else if (oscPnSetup.TrigerCondition == 1)
            {
                trigerSetup.TrigerCondition = (byte)DriveOscTrigerCondition.TC_FALSE;
            }
            else if (oscPnSetup.TrigerCondition == 2)
            {
                trigerSetup.TrigerCondition = (byte)DriveOscTrigerCondition.TC_EQUAL;
            }
            else if (oscPnSetup.TrigerCondition == 3)
            {
                trigerSetup.TrigerCondition = (byte)DriveOscTrigerCondition.TC_UNEQUAL;
            }
            if (oscPnSetup.TrigerType == 4)
            {
                if (oscPnSetup.TrigerCondition == 0)
                {
                    trigerSetup.TrigerBitValue = false;
                }
                else if (oscPnSetup.TrigerCondition == 1)
                {
                    trigerSetup.TrigerBitValue = true;
                }
            }
            Array.Copy(oscPnSetup.TrigerChValue, trigerSetup.TrigerChValue, 4);
            // Stored inverted, so a device delay of 20 becomes 80. ReadOscSampleData_ParseCommTask
            // inverts it back as 100 - TrigerDelay when placing the trigger.
            trigerSetup.TrigerDelay = (ushort)(100 - oscPnSetup.TrigerDelay);

            // Pn data type codes other than 0 and 1 leave the previous type.
            if (oscPnSetup.TrigerPnDataType == 0)
            {
                trigerSetup.TrigerPnDataType = DriveOscPnDataType.S16;
            }
            else if (oscPnSetup.TrigerPnDataType == 1)
            {
                trigerSetup.TrigerPnDataType = DriveOscPnDataType.S32;
            }
            Array.Copy(oscPnSetup.TrigerPnValue, trigerSetup.TrigerPnValue, 4);
            // Only the value 1 enables flash saving; the status and index are copied unchanged.
            if (oscPnSetup.SaveSampleDataToFlashEnable == 1)
            {
                trigerSetup.EnabledSaveSampleDataToFlash = true;
            }
            else
            {
                trigerSetup.EnabledSaveSampleDataToFlash = false;
            }
            trigerSetup.SaveSampleDataToFlashStatus = oscPnSetup.SaveSampleDataToFlashStatus;
            trigerSetup.SaveSampleDataToFlashIndex = oscPnSetup.SaveSampleDataToFlashIndex;
            return true;
        }

        /// <summary>
        /// 创建读取示波器采样数据的通信工作任务
        /// </summary>
        /// <returns></returns>
        private DrvCommTask ReadOscSampleData_CreateCommTask(int id, uint pnAddrBase)
        {
            // Instruction 0 reads the single Pn at pnAddrBase + 1405, the sample pointer parsed
            // first. Then 16384 / 32 = 512 reads of 32 Pn each cover consecutive addresses from
            // 16384 + pnAddrBase upward.
            DrvCommTask task = new DrvCommTask();
            task.ID = id;
            DrvCommIns cmdIns;

            // 读取示波器的采样控制单元 Pn1405
            cmdIns = base.CreateDrvCommIns_ReadPn(pnAddrBase + 1405, 1);
            cmdIns.TryCount = 0;
            task.AddCommIns(cmdIns);

            ushort addr_pack_length = 32;
            ushort addr_start = (ushort)(16384 + pnAddrBase);
            int pack_count = 16384 / addr_pack_length;
            for (int i = 0; i < pack_count; i++){
                cmdIns = base.CreateDrvCommIns_ReadPn(addr_start, addr_pack_length);
                cmdIns.TryCount = 3; // 读取示波器采样数据，最少设为3次重试；
                task.AddCommIns(cmdIns);
                addr_start += addr_pack_length;
            }
            return task;
        }

        /// <summary>
        /// Turns the raw capture into per-channel sample points. The first instruction gives the
        /// sample pointer, and the 512 pack buffers fill theSampleData. Each configured channel is
        /// then unrolled from the interleaved ring starting at sampleStartPt, with its extremes
        /// tracked. Unused channels are cleared, and the trigger position and counts are stored in
        /// oscSampleData.
        /// </summary>
        private void ReadOscSampleData_ParseCommTask(DrvCommTask task, DriveOscData oscData)
        {
            ushort samplePtIndex = 0;

            #region parse sample buffer
            int cmdInsIndex = 0;
            DrvCommIns cmdIns = null;

            cmdIns = task.GetCommIns(cmdInsIndex);
            if (cmdIns != null){
                samplePtIndex = BitConverter.ToUInt16(cmdIns.Buffer, 0); // Pn1405: last sample data pointer 
            }
            // A pointer of 8192 or more is rejected with Result 4 before anything in oscData is
            // written.
            if (samplePtIndex >= 8192){
                task.Result = 4;
                return;
            }
            cmdInsIndex += 1;

            // 64 bytes are copied per pack, so 512 packs fill theSampleData exactly; dscPos
            // advances only for packs that GetCommIns returns.
            int dscPos = 0;
            int size = 32;
            int pack_count = (16384) / size;
            for (int i = 0; i < pack_count; i++)
            {
                cmdIns = task.GetCommIns(cmdInsIndex);
                if (cmdIns != null){
                    Array.Copy(cmdIns.Buffer, 0, theSampleData, dscPos, 64 );
                    dscPos += 64;
                }
                cmdInsIndex += 1;
            }
            #endregion

            DriveInfoRead drvInfoRead = oscData.DrvInfoRead;
            DriveOscChParamManager chParamManager = oscData.ChParamManager;
            DriveOscSampleSetup sampleSetup = oscData.OscSetup_Data.SampleSetup;
            DriveOscTrigerSetup trigerSetup = oscData.OscSetup_Data.TrigerSetup;;
            DriveOscChannelsSetup chsSetup = oscData.OscSetup_Data.ChannelsSetup;
            DriveOscSampleData oscSampleData = oscData.OscSampleData;

            // The stride between points in theSampleData is the actual channel count, while the
            // loops below run over the set count.
            int chsCountSet = sampleSetup.ChannelsCount;
            int chsCountAct = sampleSetup.GetActualChannelsCount();
            int samplePtCount = sampleSetup.SamplePtCount;

            // The pointer counts interleaved entries, so dividing by the channel count gives the
            // per-channel position, minus one. For example, pointer 1000 with 2 channels gives
            // 500, then 499. A quotient of 0 wraps to samplePtCount - 1.
            int chsSampleLength = samplePtIndex / chsCountAct;

            if (chsSampleLength - 1 >= 0)
            {
                chsSampleLength--;
            }
            else
            {
                chsSampleLength = samplePtCount - 1;
            }

            // The offset from that position to the first point to show comes from the stored
            // delay, inverted back. With TrigerDelay 80 and 2 channels, 8192 × 20 / 200 is 819 in
            // integer division, so from 499 the start point is 1318. It wraps by one samplePtCount
            // if it reaches the end.
            int trigerPtOffset = 8192 * (100 - trigerSetup.TrigerDelay) / (chsCountAct * 100);
            int sampleStartPt = chsSampleLength + trigerPtOffset;
            if (sampleStartPt >= samplePtCount)
            {
                sampleStartPt -= samplePtCount;
            }

            int tmpMinIdx = 0;
            int tmpMaxIdx = 0;
            int tmpMin32 = 0;
            int tmpMax32 = 0;
            float tmpMinF32 = 0.0f;
            float tmpMaxF32 = 0.0f;

            // Points are written into the group returned as active. Its arrays must hold
            // samplePtCount entries, since dstPt runs up to that count.
            DriveOscChDataGroup adp_chGroup = oscSampleData.GetActiveGroup();

            DriveOscChannel chData = null;
            DriveOscChParam chParam = null;
            DriveOscChData samplePtr = null;
            #region parse data
            int srcPt = 0;
            int dstPt = 0;
            byte[] data = new byte[4];
            DriveOscSamplePoint[] samplePts = null;

            int tmpI32 = 0;
            float tmpF32 = 0.0f;
            

            // Each configured channel that has both a setup and a data slot is enabled. If no
            // parameter matches its DataSourceId, the channel is still enabled but its points are
            // not rewritten.
            for (int chIdx = 0; chIdx < chsCountSet; chIdx++){
                chData = chsSetup.GetChannel(chIdx);
                samplePtr = adp_chGroup.GetChData(chIdx); 
                if (chData != null && samplePtr != null){
                    chData.Enabled = true;
                    chParam = chParamManager.GetChParamByU32Id(chData.DataSourceId);
                    if (chParam != null){
                        dstPt = 0;
                        samplePts = samplePtr.SamplePoints;
                        tmpMinIdx = 0;
                        tmpMaxIdx = 0;
                        tmpMin32 = 0;
                        tmpMax32 = 0;
                        tmpMinF32 = 0.0f;
                        tmpMaxF32 = 0.0f;
                        // First half of the unroll: source points from sampleStartPt to the end go
                        // to destination 0 onward, and destination 0 seeds min and max.
                        for (srcPt = sampleStartPt; srcPt < samplePtCount; srcPt++)
                        {
                            samplePts[dstPt].SamplePtIdx = dstPt;
                            samplePts[dstPt].X = dstPt + 1;
                            // Entries are interleaved per point at byte offset (srcPt ×
                            // chsCountAct + chIdx) × 4; for example, point 10 of channel 1 with 2
                            // channels starts at byte 84.
                            Array.Copy(theSampleData, (srcPt * chsCountAct + chIdx) * 4, data, 0, 4);
                            Array.Copy(data, 0, samplePts[dstPt].Buffer, 0, 4); // 保存原始数据
                            if (chParam.DataType == DriveOscChParam.DATATYPE_S32)
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                samplePts[dstPt].I32Value = tmpI32;
                                if (dstPt == 0)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_F32)
                            {
                                tmpF32 = BitConverter.ToSingle(data, 0);
                                samplePts[dstPt].F32Value = tmpF32;
                                if (dstPt == 0)
                                {
                                    tmpMinF32 = tmpF32;
                                    tmpMinIdx = dstPt;
                                    tmpMaxF32 = tmpF32;
                                    tmpMaxIdx = dstPt;
                                }
                                if (tmpF32 < tmpMinF32)
                                {
                                    tmpMinF32 = tmpF32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpF32 > tmpMaxF32)
                                {
                                    tmpMaxF32 = tmpF32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_U16INBIT) // 针对32位中的一位
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                // U16INBIT keeps the masked bits in place without shifting.
                                tmpI32 = (int)(tmpI32 & (long)chParam.BitMask);
                                samplePts[dstPt].I32Value = tmpI32;
                                if (dstPt == 0)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                // BOOLINBIT masks and then shifts down by BitOffset; for example,
                                // mask 0x10 with offset 4 turns raw 0x31 into 1.
                                tmpI32 = (int)( (tmpI32 & (long)chParam.BitMask) >> chParam.BitOffset );
                                samplePts[dstPt].I32Value = tmpI32;
                                if (dstPt == 0)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            dstPt++;
                        }

                        // Second half: source points 0 to sampleStartPt - 1 continue after the
                        // first half, completing the rotation. This loop only compares against the
                        // extremes seeded in the first half.
                        for (srcPt = 0; srcPt < sampleStartPt; srcPt++)
                        {
                            samplePts[dstPt].SamplePtIdx = dstPt;
                            samplePts[dstPt].X = dstPt + 1;
                            Array.Copy(theSampleData, (srcPt * chsCountAct + chIdx) * 4, data, 0, 4);
                            Array.Copy(data, 0, samplePts[dstPt].Buffer, 0, 4); // 保存原始数据
                            if (chParam.DataType == DriveOscChParam.DATATYPE_S32)
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                samplePts[dstPt].I32Value = tmpI32;
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_F32)
                            {
                                tmpF32 = BitConverter.ToSingle(data, 0);
                                samplePts[dstPt].F32Value = tmpF32;
                                if (tmpF32 < tmpMinF32)
                                {
                                    tmpMinF32 = tmpF32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpF32 > tmpMaxF32)
                                {
                                    tmpMaxF32 = tmpF32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_U16INBIT) // 针对32位中的一位
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                tmpI32 = (int)(tmpI32 & (long)chParam.BitMask);
                                samplePts[dstPt].I32Value = tmpI32;
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            else if (chParam.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                            {
                                tmpI32 = BitConverter.ToInt32(data, 0);
                                tmpI32 = (int)((tmpI32 & (long)chParam.BitMask) >> chParam.BitOffset);
                                samplePts[dstPt].I32Value = tmpI32;
                                if (tmpI32 < tmpMin32)
                                {
                                    tmpMin32 = tmpI32;
                                    tmpMinIdx = dstPt;
                                }
                                if (tmpI32 > tmpMax32)
                                {
                                    tmpMax32 = tmpI32;
                                    tmpMaxIdx = dstPt;
                                }
                            }
                            dstPt++;
                        }

                        // Each configured channel with a matching parameter reports the full
                        // samplePtCount, whatever the pointer was.
                        samplePtr.SamplePtCount = samplePtCount;

                        samplePtr.SamplePtIdx_MinYValue = tmpMinIdx;
                        samplePtr.SamplePtIdx_MaxYValue = tmpMaxIdx;

                        // Integer-style types report the 32-bit extremes and F32 reports the float
                        // ones. Any other data type leaves MinYValue and MaxYValue as they were,
                        // and its points only get an index and the raw bytes.
                        if (chParam.DataType == DriveOscChParam.DATATYPE_S32
                            || chParam.DataType == DriveOscChParam.DATATYPE_U16INBIT
                            || chParam.DataType == DriveOscChParam.DATATYPE_BOOLINBIT)
                        {
                            samplePtr.MinYValue = tmpMin32;
                            samplePtr.MaxYValue = tmpMax32;
                        }
                        else if (chParam.DataType == DriveOscChParam.DATATYPE_F32)
                        {
                            samplePtr.MinYValue = tmpMinF32;
                            samplePtr.MaxYValue = tmpMaxF32;
                        }
                    }
                }
            }
            // Channels beyond the configured count are disabled and set to zero points, so they
            // report no data from an earlier capture.
            for (int chIdx = chsCountSet; chIdx < sampleSetup.MaxChannelsCount; chIdx++)
            {
                chData = chsSetup.GetChannel(chIdx);
                samplePtr = adp_chGroup.GetChData(chIdx);
                if (chData != null && samplePtr != null)
                {
                    chData.Enabled = false;
                    samplePtr.SamplePtCount = 0;
                }

            }
            #endregion

            oscSampleData.ChannelsCountSet = chsCountSet;
            oscSampleData.ChannelsCountAct = chsCountAct;
            // The trigger index counts from the start point in the rotated order. With 499, 1318
            // and, say, 4096 points, 499 is not greater, so the result is 499 + (4096 - 1318) =
            // 3277.
            if (chsSampleLength > sampleStartPt)
            {
                oscSampleData.TrigerPtIndex = chsSampleLength - sampleStartPt;
            }
            else
            {
                oscSampleData.TrigerPtIndex = chsSampleLength + (samplePtCount - sampleStartPt);
            }
            oscSampleData.SamplePtCount = samplePtCount;

            // Copies the control cycle into the sample setup; without a valid cycle it stores 1.0
            // and the flag false.
            if (drvInfoRead.ControlCycleReadOK == true)
            {
                sampleSetup.ControlCycleReadOK = true;
                sampleSetup.ControlCycleRead = drvInfoRead.ControlCycleRead;
            }
            else
            {
                sampleSetup.ControlCycleReadOK = false;
                sampleSetup.ControlCycleRead = 1.0f;
            }
        }
    }
}
