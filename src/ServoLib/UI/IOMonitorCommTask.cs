/*
 * Keeps an in-memory snapshot of a drive's digital inputs, digital outputs and analog inputs for
 * an I/O monitor view. IOMonitorData is sized by Initialize from a DriveInfo. That builds one port
 * object per configured DI, DO and AI channel and records which channel groups and PLC X/Y
 * mappings are enabled. The *_Set methods then decode raw values (bit masks, ushort arrays packed
 * in byte buffers, or single indexed values) into the port objects, which callers read back
 * through the *_GetData accessors. Every loop and index check is bounded by the stored counts, so
 * setters do nothing until Initialize has run; Reset clears port values without changing the lists
 * or counts.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace ServoLib.UI
{
    /// <summary>
    /// Holds a reference to an IOMonitorData instance; the constructor does not create one, so
    /// MonitorData stays null until a caller assigns it.
    /// </summary>
    public class IOMonitorCommTask
    {
        private IOMonitorData monitorData = null;
        public IOMonitorData MonitorData
        {
            get { return monitorData; }
            set { monitorData = value; }
        }

        public IOMonitorCommTask()
        {
 
        }
    }

    /// <summary>
    /// Owns the three port lists and their counts; the Initialize methods keep each count equal to
    /// the length of its list, which is what lets the checks against the count stand in for list
    /// bounds checks.
    /// </summary>
    public class IOMonitorData
    {
        /// <summary>
        /// Named values for DriveMode; neither this class's setter nor the per-port DriveMode
        /// setters check that a stored value is one of these three.
        /// </summary>
        public const ushort DriveMode_P = 0;
        public const ushort DriveMode_S = 1;
        public const ushort DriveMode_T = 2;

        #region driveMode item
        /// <summary>
        /// Changing this does not reach the ports; the *_SetDriveMode methods copy a mode into each
        /// port separately.
        /// </summary>
        private ushort driveMode = 0;
        public ushort DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }
        #endregion

        #region plc item
        /// <summary>
        /// Written only by InitializePlcXY; when this is false that method also forces both the X
        /// and Y flags to false.
        /// </summary>
        private bool plcEnabled = false;
        public bool PlcEnabled
        {
            get { return plcEnabled; }
        }
        private bool plcYIsEnabled = false;
        public bool PlcYIsEnabled
        {
            get { return plcYIsEnabled; }
        }
        /// <summary>
        /// Decodes one ushort per DO port from buffer in the platform's byte order, taking byteSize
        /// / 2 values capped at doCount. A value of exactly 1 enables the port's PLC Y mapping and
        /// any other value disables it. Example: byteSize 5 with doCount 4 gives count 2, so bytes
        /// 0-1 and 2-3 feed ports 0 and 1, the odd fifth byte is ignored, and ports 2 and 3 keep
        /// their flags.
        /// </summary>
        public void PlcYItems_Set(byte[] buffer, uint byteSize)
        {
            // The gate is the object-level flag from InitializePlcXY, so nothing is written until
            // that has run with both the inner PLC and Y enabled.
            if (!plcYIsEnabled)
                return;
            ushort usVal = 0;
            int startPos = 0;

            // Integer division drops a trailing odd byte, and capping at doCount keeps i inside
            // theDoPortItems; the buffer must still hold at least 2 * count bytes or BitConverter
            // throws.
            int count = (int)(byteSize / 2);
            if (count > doCount)
                count = doCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDoPortItems[i].PlcYIsEnabled = (usVal == 1) ? true : false;
            }

        }

        private bool plcXIsEnabled = false;
        public bool PlcXIsEnabled
        {
            get { return plcXIsEnabled; }
        }
        /// <summary>
        /// Same decoding as PlcYItems_Set, applied to the DI ports' PLC X flags, gated by
        /// plcXIsEnabled and capped at diCount.
        /// </summary>
        public void PlcXItems_Set(byte[] buffer, uint byteSize)
        {
            if (!plcXIsEnabled)
                return;
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > diCount)
                count = diCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDiPortItems[i].PlcXIsEnabled = (usVal == 1) ? true : false;
            }
        }
        #endregion

        #region di item

        private bool diEnabled = false;
        public bool DiEnabled
        {
            get { return diEnabled; }
        }

        private int diCount = 0;
        public int DiCount
        {
            get { return diCount; }
        }
        /// <summary>
        /// Filled only by InitializeDI, with exactly diCount entries.
        /// </summary>
        private List<IOMonitorDataDIPort> theDiPortItems = new List<IOMonitorDataDIPort>();

        /// <summary>
        /// Returns null for any index at or above diCount, which is every index when DI is disabled
        /// and diCount is 0.
        /// </summary>
        public IOMonitorDataDIPort DIPort_GetData(int index)
        {
            if (index < diCount)
                return theDiPortItems[index];
            else
                return null;
        }

        public void DIPortItems_SetDriveMode(ushort drvMode)
        {
            int i = 0;
            for (i = 0; i < diCount; i++)
            {
                theDiPortItems[i].DriveMode = drvMode;
            }
        }

        /// <summary>
        /// Bit i of diStatus1 sets IsOn for DI port i, starting from bit 0; diStatus2 is not read
        /// here. Example: diStatus1 = 0x0005 with four ports turns ports 0 and 2 on and ports 1 and
        /// 3 off.
        /// </summary>
        public void DIPortStatus_Set(ushort diStatus1, ushort diStatus2)
        {
            ushort tmpMask = 0x01;
            int i = 0;
            for (i = 0; i < diCount; i++)
            {
                IOMonitorDataDIPort diItem = theDiPortItems[i];
                diItem.IsOn = ((diStatus1 & tmpMask) == 0) ? false : true;
                // The mask is a ushort, so after 16 shifts it truncates to 0 and every port from
                // index 16 on is set off.
                tmpMask <<= 1;
            }
        }

        /// <summary>
        /// Same bit-per-port mapping as DIPortStatus_Set, writing PolarityIsSet instead of IsOn.
        /// </summary>
        public void DIPortPolarity_Set(ushort diPolarity)
        {
            ushort tmpMask = 0x01;
            int i = 0;
            for (i = 0; i < diCount; i++)
            {
                IOMonitorDataDIPort diItem = theDiPortItems[i];
                diItem.PolarityIsSet = ((diPolarity & tmpMask) == 0) ?  false : true;
                tmpMask <<= 1;

            }
        }

        /// <summary>
        /// Copies one ushort per DI port from buffer into PFuncCode, with the same byteSize / 2
        /// count capped at diCount as the PLC setters; ports past the decoded count keep their
        /// earlier codes.
        /// </summary>
        public void DIPortItemsPFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > diCount)
                count = diCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDiPortItems[i].PFuncCode = usVal;
            }
        }
        /// <summary>
        /// As DIPortItemsPFunc_Set, but writes SFuncCode.
        /// </summary>
        public void DIPortItemsSFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > diCount)
                count = diCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDiPortItems[i].SFuncCode = usVal;
            }
        }
        /// <summary>
        /// As DIPortItemsPFunc_Set, but writes TFuncCode.
        /// </summary>
        public void DIPortItemsTFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > diCount)
                count = diCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDiPortItems[i].TFuncCode = usVal;
            }
        }
        #endregion

        #region do item
        private bool doEnabled = false;
        public bool DoEnabled
        {
            get { return doEnabled; }
        }

        private int doCount = 0;
        public int DoCount
        {
            get { return doCount; }
        }
        /// <summary>
        /// Filled only by InitializeDO, with exactly doCount entries.
        /// </summary>
        private List<IOMonitorDataDOPort> theDoPortItems = new List<IOMonitorDataDOPort>();

        /// <summary>
        /// Returns null for any index at or above doCount.
        /// </summary>
        public IOMonitorDataDOPort DOPort_GetData(int index)
        {
            if (index < doCount)
                return theDoPortItems[index];
            else
                return null;
        }

        public void DOPortItems_SetDriveMode(ushort drvMode)
        {
            int i = 0;
            for (i = 0; i < doCount; i++)
            {
                theDoPortItems[i].DriveMode = drvMode;
            }

        }
        /// <summary>
        /// Bit i of doStatus sets IsOn for DO port i. As with the DI mask, ports from index 16 on
        /// always read off because the ushort mask has shifted to 0.
        /// </summary>
        public void DOPortStatus_Set(ushort doStatus)
        {
            ushort tmpMask = 0x01;
            int i = 0;
            for (i = 0; i < doCount; i++)
            {
                IOMonitorDataDOPort doItem = theDoPortItems[i];
                doItem.IsOn = ((doStatus & tmpMask) == 0) ? false : true;
                tmpMask <<= 1;
            }
        }

        /// <summary>
        /// Copies one ushort per DO port into PFuncCode, with count byteSize / 2 capped at doCount;
        /// for example, byteSize 20 with doCount 6 writes ports 0 to 5 from the first 12 bytes and
        /// ignores the rest.
        /// </summary>
        public void DOPortItemsPFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > doCount)
                count = doCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDoPortItems[i].PFuncCode = usVal;
            }
        }
        /// <summary>
        /// As DOPortItemsPFunc_Set, but writes SFuncCode.
        /// </summary>
        public void DOPortItemsSFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > doCount)
                count = doCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDoPortItems[i].SFuncCode = usVal;
            }

        }

        /// <summary>
        /// As DOPortItemsPFunc_Set, but writes TFuncCode.
        /// </summary>
        public void DOPortItemsTFunc_Set(byte[] buffer, uint byteSize)
        {
            ushort usVal = 0;
            int startPos = 0;

            int count = (int)(byteSize / 2);
            if (count > doCount)
                count = doCount;
            int i = 0;
            for (i = 0; i < count; i++)
            {
                usVal = BitConverter.ToUInt16(buffer, startPos);
                startPos += 2;
                theDoPortItems[i].TFuncCode = usVal;
            }
        }

        #endregion

        #region ai item
        private bool aiEnabled = false;
        public bool AiEnabled
        {
            get { return aiEnabled; }
        }

        private int aiCount = 0;
        public int AiCount
        {
            get { return aiCount; }
        }
        private List<IOMonitorDataAIPort> theAiPortItems = new List<IOMonitorDataAIPort>();

        /// <summary>
        /// Returns null for any index at or above aiCount.
        /// </summary>
        public IOMonitorDataAIPort AIPort_GetData(int index)
        {
            if (index < aiCount)
                return theAiPortItems[index];
            else
                return null;
        }

        public void AIPort_SetDriveMode(ushort drvMode)
        {
            int i = 0;
            for (i = 0; i < aiCount; i++)
            {
                theAiPortItems[i].DriveMode = drvMode;
            }
        }

        /// <summary>
        /// The indexed AI setters write one value to one port; an index at or above aiCount is
        /// ignored without error.
        /// </summary>
        public void AIVoltage_Set(int index, short voltage)
        {
            if (index < aiCount)
                theAiPortItems[index].InputVoltage = voltage;
        }

        public void AIFunc_Set(int index, ushort funcCode)
        {
            if (index < aiCount)
                theAiPortItems[index].FuncCode = funcCode;
        }
        public void PAiFunc_Set(int index, ushort funcCode)
        {
            if (index < aiCount)
                theAiPortItems[index].PFuncCode = funcCode;
        }
        public void SAiFunc_Set(int index, ushort funcCode)
        {
            if (index < aiCount)
                theAiPortItems[index].SFuncCode = funcCode;
        }
        public void TAiFunc_Set(int index, ushort funcCode)
        {
            if (index < aiCount)
                theAiPortItems[index].TFuncCode = funcCode;
        }
        #endregion

        /// <summary>
        /// Clears port values only: lists, counts and enabled flags stay as Initialize set them, so
        /// ports remain addressable after a reset.
        /// </summary>
        public void Reset()
        {
            DI_Reset();
            DO_Reset();
            AI_Reset();
        }
        /// <summary>
        /// Rebuilds all state from drvInfo. Each step reads drvInfo on its own, and each port step
        /// clears its list first, so calling Initialize again replaces the earlier ports instead of
        /// appending to them.
        /// </summary>
        public void Initialize(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            InitializePlcXY(drvInfo);
            InitializeDI(drvInfo);
            InitializeAI(drvInfo);
            InitializeDO(drvInfo);
        }

        /// <summary>
        /// The X and Y flags are copied from PlcCfg only when InnerPlcEnabled is true; otherwise
        /// both are forced off whatever PlcCfg holds.
        /// </summary>
        public void InitializePlcXY(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            plcEnabled = drvInfo.DrvFeature.InnerPlcEnabled;
            if (plcEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.PLCConfig cfg = drvInfo.DrvFeature.PlcCfg;
                plcXIsEnabled = cfg.XIsEnabled;
                plcYIsEnabled = cfg.YIsEnabled;
            }
            else
            {
                plcXIsEnabled = false;
                plcYIsEnabled = false;
            }
        }
        public void InitializeDI(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            theDiPortItems.Clear();
            // This local shadows the field of the same name and reads PlcCfg.XIsEnabled directly,
            // without the InnerPlcEnabled check that InitializePlcXY applies. The per-port flag
            // seeded below can therefore differ from the object-level PlcXIsEnabled.
            bool plcXIsEnabled = drvInfo.DrvFeature.PlcCfg.XIsEnabled;
            diEnabled = drvInfo.DrvFeature.IoCfg.DiEnabled;
            if (diEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveDIConfig cfg = drvInfo.DrvFeature.IoCfg.DiConfig;
                // diCount and the list are set together here; with DI disabled the count drops to
                // 0 and the cleared list stays empty, so every DI loop does nothing.
                diCount = cfg.DiCount;
                IOMonitorDataDIPort diItem = null;
                int i = 0;
                for (i = 0; i < diCount; i++)
                {
                    diItem = new IOMonitorDataDIPort();
                    diItem.PlcXIsEnabled = plcXIsEnabled;
                    theDiPortItems.Add(diItem);
                }
            }
            else
            {
                diCount = 0;
            }
        }
        private void DI_Reset()
        {
            foreach (IOMonitorDataDIPort item in theDiPortItems)
            {
                item.Reset();
            }
 
        }
        public void InitializeDO(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            theDoPortItems.Clear();
            // Like InitializeDI, seeds each port's PLC Y flag straight from PlcCfg.YIsEnabled
            // rather than from the plcYIsEnabled field.
            bool plcYIsEnabled = drvInfo.DrvFeature.PlcCfg.YIsEnabled;
            doEnabled = drvInfo.DrvFeature.IoCfg.DoEnabled;
            if (doEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveDOConfig cfg = drvInfo.DrvFeature.IoCfg.DoConfig;
                // doCount and the list are set together; with DO disabled the count is 0 and the
                // list stays empty.
                doCount = cfg.DoCount;
                IOMonitorDataDOPort doItem = null;
                int i = 0;
                for (i = 0; i < doCount; i++)
                {
                    doItem = new IOMonitorDataDOPort();
                    doItem.PlcYIsEnabled = plcYIsEnabled;
                    theDoPortItems.Add(doItem);
                }

            }
            else
            {
                doCount = 0;
            }

        }
        private void DO_Reset()
        {
            foreach (IOMonitorDataDOPort item in theDoPortItems)
            {
                item.Reset();
            }
        }

        public void InitializeAI(IXRANEX.ProductInfo.Drive.DriveInfo drvInfo)
        {
            theAiPortItems.Clear();
            aiEnabled = drvInfo.DrvFeature.IoCfg.AiEnabled;
            if (aiEnabled)
            {
                IXRANEX.ProductInfo.Drive.Feature.DriveAIConfig cfg = drvInfo.DrvFeature.IoCfg.AiConfig;
                // aiCount and the list are set together; with AI disabled the count is 0, so the
                // AI getters return null and the indexed setters ignore every index.
                aiCount = cfg.AiCount;
                IOMonitorDataAIPort aiItem = null;

                int i = 0;
                for (i = 0; i < aiCount; i++)
                {
                    aiItem = new IOMonitorDataAIPort();
                    aiItem.Enabled = true;
                    theAiPortItems.Add(aiItem);
                }
            }
            else
            {
                aiCount = 0;
            }
        }
        private void AI_Reset()
        {
            foreach (IOMonitorDataAIPort item in theAiPortItems)
            {
                item.Reset();
            }
        }

    }
    /// <summary>
    /// Per-channel DI state: on/off, polarity, PLC X mapping, drive mode and three function codes
    /// named P, S and T, filled in by the IOMonitorData setters.
    /// </summary>
    public class IOMonitorDataDIPort
    {
        private bool isOn = false;
        public bool IsOn
        {
            get { return isOn; }
            set { isOn = value; }
        }
        private bool polarityIsSet = false;
        public bool PolarityIsSet
        {
            get { return polarityIsSet; }
            set { polarityIsSet = value; }
        }

        private bool plcXIsEnabled = false;
        public bool PlcXIsEnabled
        {
            get { return plcXIsEnabled; }
            set { plcXIsEnabled = value; }
        }
        private ushort plcXIndex = 0;
        public ushort PlcXIndex
        {
            get { return plcXIndex; }
            set { plcXIndex = value; }
        }

        private ushort driveMode = 0;
        public ushort DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }

        private ushort pFuncCode = 0;
        public ushort PFuncCode
        {
            get { return pFuncCode; }
            set { pFuncCode = value; }
        }

        private ushort sFuncCode = 0;
        public ushort SFuncCode
        {
            get { return sFuncCode; }
            set { sFuncCode = value; }
        }
        private ushort tFuncCode = 0;
        public ushort TFuncCode
        {
            get { return tFuncCode; }
            set { tFuncCode = value; }
        }

        /// <summary>
        /// PlcXIsEnabled and PlcXIndex are not cleared, so the PLC mapping seeded by InitializeDI
        /// survives IOMonitorData.Reset.
        /// </summary>
        public void Reset()
        {
            isOn = false;
            polarityIsSet = false;
            driveMode = 0;
            pFuncCode = 0;
            sFuncCode = 0;
            tFuncCode = 0;
        }
        
    }
    /// <summary>
    /// Per-channel DO state, with the same fields as the DI port apart from polarity and with a PLC
    /// Y mapping in place of X.
    /// </summary>
    public class IOMonitorDataDOPort
    {
        private bool isOn = false;
        public bool IsOn
        {
            get { return isOn; }
            set { isOn = value; }
        }
        private bool plcYIsEnabled = false;
        public bool PlcYIsEnabled
        {
            get { return plcYIsEnabled; }
            set { plcYIsEnabled = value; }
        }
        private ushort plcYIndex = 0;
        public ushort PlcYIndex
        {
            get { return plcYIndex; }
            set { plcYIndex = value; }
        }

        private ushort driveMode = 0;
        public ushort DriveMode
        {
            get { return driveMode; }
            set { driveMode = value; }
        }

        private ushort pFuncCode = 0;
        public ushort PFuncCode
        {
            get { return pFuncCode; }
            set { pFuncCode = value; }
        }

        private ushort sFuncCode = 0;
        public ushort SFuncCode
        {
            get { return sFuncCode; }
            set { sFuncCode = value; }
        }
        private ushort tFuncCode = 0;
        public ushort TFuncCode
        {
            get { return tFuncCode; }
            set { tFuncCode = value; }
        }

        /// <summary>
        /// PlcYIsEnabled and PlcYIndex are not cleared, so the PLC mapping seeded by InitializeDO
        /// survives IOMonitorData.Reset.
        /// </summary>
        public void Reset()
        {
            isOn = false;
            driveMode = 0;
            pFuncCode = 0;
            sFuncCode = 0;
            tFuncCode = 0;
        }

    }

}
