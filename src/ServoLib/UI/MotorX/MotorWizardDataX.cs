/*
 * Holds the values the motor wizard gathers for one axis: hall and brake options, test-run and
 * no-load tuning settings, encoder offsets, computed current-loop gains, and fixed-size buffers
 * for exchanging motor parameters with the drive. Assigning AxisInfoObject builds the list of
 * parameter IDs for that axis. Initialize then uses that list to create one empty MotorParamBuffer
 * for each ID the given motor defines. The save worker reads the axis and the Kp and Ki gains from
 * here. Parameter IDs are encoded as (Pn address plus the axis base) times 100 plus a sub-index,
 * and most other members are plain fields with no range checks.
 */
using ServoLib.Data;
using System.Collections.Generic;
using IXRANEX.MotorLib;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// 调谐名义数据类
    /// </summary>
    public class MotorWizardDataX
    {
        /// <summary>
        /// Stays null until assigned, and theParamIDList stays empty until then, so calling
        /// Initialize first would build an empty buffer.
        /// </summary>
        private AxisInfo axisInfoObject = null;
        /// <summary>
        /// 轴信息
        /// </summary>
        public AxisInfo AxisInfoObject
        {
            // Setting the axis also fills theParamIDList, but only the first time. A later
            // assignment with a different axis keeps the IDs computed for the first one. The base
            // is read from the value, so assigning null while the list is empty throws.
            set { axisInfoObject = value; initilizeParamIDList(axisInfoObject); }
            get { return axisInfoObject; }
        }

        /// <summary>
        /// Defaults to -1, which lies outside the 0 and 1 values listed above, until a caller sets
        /// it.
        /// </summary>
        private short enableHallSelfLearn = -1;
        /// <summary>
        /// Pn203.1
        /// 有线性霍尔过载保护模式下是否使能自学习
        /// 0: 不使能; 1: 使能霍尔自学习
        /// </summary>
        public short EnableHallSelfLearn
        {
            set { enableHallSelfLearn = value; }
            get { return enableHallSelfLearn; }
        }

        /// <summary>
        /// The default of 0 selects the first listed option.
        /// </summary>
        private short brakeEnableSwitch = 0;
        /// <summary>
        /// Pn203.2
        /// 0-- 综合厚度调谐后再开抱闸（推荐）
        /// 1-- 上下限调谐后开抱闸
        /// </summary>
        public short BrakeEnableSwitch
        {
            set { brakeEnableSwitch = value; }
            get { return brakeEnableSwitch; }
        }

        /// <summary>
        /// Pn1545.2 上下限调谐初始方向
        /// </summary>
        private ushort testRun_InitDirection = 0;
        public ushort TestRun_InitDirection
        {
            set { testRun_InitDirection = value; }
            get { return testRun_InitDirection; }
        }

        /// <summary>
        /// Pn1544.2 上下限调谐时间设定
        /// </summary>
        private ushort testRun_ToggleTime = 0;
        public ushort TestRun_ToggleTime
        {
            set { testRun_ToggleTime = value; }
            get { return testRun_ToggleTime; }
        }

        /// <summary>
        /// Pn1543.2 上下限调谐时目标输出力矩
        /// </summary>
        private ushort testRun_TargetTorque = 0;
        public ushort TestRun_TargetTorque
        {
            set { testRun_TargetTorque = value; }
            get { return testRun_TargetTorque; }
        }

        /// <summary>
        /// Pn1542.2 上下限调谐机器坐标系
        /// </summary>
        private ushort testRun_Pn1500 = 0;
        public ushort TestRun_Pn1500
        {
            set { testRun_Pn1500 = value; }
            get { return testRun_Pn1500; }
        }

        /// <summary>
        /// 电机寿命
        /// </summary>
        private ushort pn1047 = 0;
        public ushort Pn1047
        {
            set { pn1047 = value; }
            get { return pn1047; }
        }

        /// <summary>
        /// 编码器偏置
        /// </summary>
        private uint encoderOffset = 0;
        public uint EncoderOffset
        {
            set { encoderOffset = value; }
            get { return encoderOffset; }
        }

        /// <summary>
        /// 磁极偏置
        /// </summary>
        private uint magneticPoleOffset = 0;
        public uint MagneticPoleOffset
        {
            set { magneticPoleOffset = value; }
            get { return magneticPoleOffset; }
        }

        /// <summary>
        /// 编码器初始圈数
        /// </summary>
        private int encoderTurns = 0;
        /// <summary>
        /// The turn count and single-turn value are signed int, while the two offsets above are
        /// unsigned, so only these can hold negative values.
        /// </summary>
        public int EncoderTurns
        {
            set { encoderTurns = value; }
            get { return encoderTurns; }
        }

        /// <summary>
        /// 单圈绝对值
        /// </summary>
        private int encoderSingleTurnAbs = 0;
        public int EncoderSingleTurnAbs
        {
            set { encoderSingleTurnAbs = value; }
            get { return encoderSingleTurnAbs; }
        }

        /// <summary>
        /// Pn205 霍尔状态
        /// </summary>
        private ushort hallState = 0;
        public ushort HallState
        {
            set { hallState = value; }
            get { return hallState; }
        }

        /// <summary>
        /// 矢量幅值
        /// </summary>
        private ushort vectorIntensity = 12;
        /// <summary>
        /// Defaults to 12 rather than 0, unlike most numeric fields here.
        /// </summary>
        public ushort VectorIntensity
        {
            set { vectorIntensity = value; }
            get { return vectorIntensity; }
        }

        /// <summary>
        ///  是否进行方向识别
        /// </summary>
        private bool enableDirectionIdentification = false;
        public bool EnableDirectionIdentification
        {
            set { enableDirectionIdentification = value; }
            get { return enableDirectionIdentification; }
        }

        /// <summary>
        /// 目标输出力矩
        /// </summary>
        private ushort targetTorque = 0;
        /// <summary>
        /// Stored apart from TestRun_TargetTorque; setting one never changes the other.
        /// </summary>
        public ushort TargetTorque
        {
            set { targetTorque = value; }
            get { return targetTorque; }
        }

        /// <summary>
        /// 输出时间设定
        /// </summary>
        private ushort outputTime = 0;
        public ushort OutputTime
        {
            set { outputTime = value; }
            get { return outputTime; }
        }

        /// <summary>
        /// 输出模式
        /// </summary>
        private ushort outputMode = 0;
        public ushort OutputMode
        {
            set { outputMode = value; }
            get { return outputMode; }
        }

        /// <summary>
        /// 计算出的电流环比例增益
        /// </summary>
        private ushort kp = 0;
        /// <summary>
        /// Kp and Ki are the values MotorSaveToMotorLibWorker writes to Pn242 and Pn243. Because
        /// they are already ushort, the cast there cannot truncate them.
        /// </summary>
        public ushort Kp
        {
            set { kp = value; }
            get { return kp; }
        }

        /// <summary>
        /// 计算出的电流环积分增益
        /// </summary>
        private ushort ki = 0;
        public ushort Ki
        {
            set { ki = value; }
            get { return ki; }
        }

        /// <summary>
        ///  Pn1540 机械转矩系数
        /// </summary>
        private ushort pn1540 = 0;
        public ushort Pn1540
        {
            set { pn1540 = value; }
            get { return pn1540; }
        }

        /// <summary>
        /// Pn1539 机械转动惯量
        /// </summary>
        private ushort pn1539 = 0;
        public ushort Pn1539
        {
            set { pn1539 = value; }
            get { return pn1539; }
        }

        /// <summary>
        /// 空载调谐时的机器坐标系
        /// </summary>
        private ushort noLoad_Pn1500 = 0;
        /// <summary>
        /// NoLoad_Pn1500, TestRun_Pn1500 and Pn1500 are three independent fields for the machine
        /// coordinate system, and nothing here keeps them in step.
        /// </summary>
        public ushort NoLoad_Pn1500
        {
            set { noLoad_Pn1500 = value; }
            get { return noLoad_Pn1500; }
        }

        /// <summary>
        /// 空载目标速度
        /// </summary>
        private ushort noLoad_RunSpeed = 0;
        public ushort NoLoad_RunSpeed
        {
            set { noLoad_RunSpeed = value; }
            get { return noLoad_RunSpeed; }
        }

        /// <summary>
        /// 空载恒速时间
        /// </summary>
        private ushort noLoad_ConstTime = 0;
        public ushort NoLoad_ConstTime
        {
            set { noLoad_ConstTime = value; }
            get { return noLoad_ConstTime; }
        }

        /// <summary>
        /// 空载加减速时间
        /// </summary>
        private ushort noLoad_AccTime = 0;
        public ushort NoLoad_AccTime
        {
            set { noLoad_AccTime = value; }
            get { return noLoad_AccTime; }
        }

        /// <summary>
        /// 空载初始惯量比
        /// </summary>
        private ushort noLoad_InitInertiaRatio = 0;
        public ushort NoLoad_InitInertiaRatio
        {
            set { noLoad_InitInertiaRatio = value; }
            get { return noLoad_InitInertiaRatio; }
        }

        /// <summary>
        /// 最大运动加速度
        /// </summary>
        private float noLoad_MoveAcceleration = 10000;
        /// <summary>
        /// The three float no-load motion values start at 10000, 500 and 10 instead of 0, so an
        /// object whose caller never sets them still reads non-zero values.
        /// </summary>
        public float NoLoad_MoveAcceleration
        {
            set { noLoad_MoveAcceleration = value; }
            get { return noLoad_MoveAcceleration; }
        }

        /// <summary>
        /// 空载运动速度
        /// </summary>
        private float noLoad_MoveSpeed = 500;
        public float NoLoad_MoveSpeed
        {
            set { noLoad_MoveSpeed = value; }
            get { return noLoad_MoveSpeed; }
        }

        /// <summary>
        /// 空载运动距离
        /// </summary>
        private float noLoad_MoveDistance = 10f;
        public float NoLoad_MoveDistance
        {
            set { noLoad_MoveDistance = value; }
            get { return noLoad_MoveDistance; }
        }

        /// <summary>
        /// 空载调谐过程运动负载惯量
        /// </summary>
        private float noLoadTuneResult = 0;
        public float NoLoad_TuneResult
        {
            set { noLoadTuneResult = value; }
            get { return noLoadTuneResult; }
        }


        /// <summary>
        /// //系统刚性 Pn1046
        /// </summary>
        private ushort pn1046 = 0;
        public ushort Pn1046
        {
            set { pn1046 = value; }
            get { return pn1046; }
        }

        /// <summary>
        /// 绝对式使能开关
        /// </summary>
        private ushort pn1200 = 0;
        public ushort Pn1200
        {
            set { pn1200 = value; }
            get { return pn1200; }
        }

        /// <summary>
        /// Pn1500 机器坐标系
        /// </summary>
        private ushort pn1500 = 0;
        public ushort Pn1500
        {
            set { pn1500 = value; }
            get { return pn1500; }
        }

        /// <summary>
        /// 电机数据来源
        /// </summary>
        private ushort motorDataSource = 0;
        public ushort MotorDataSource
        {
            set { motorDataSource = value; }
            get { return motorDataSource; }
        }

        #region 电机库参数缓冲区

        /// <summary>
        /// Created once with the object and never replaced. Initialize clears and refills this same
        /// instance, so a reference taken from MotorInfoBuffer stays current.
        /// </summary>
        private MotorInfoBuffer theMotorParamBuffer = new MotorInfoBuffer();
        /// <summary>
        /// 电机参数缓冲区
        /// </summary>
        public MotorInfoBuffer MotorInfoBuffer
        {
            get { return theMotorParamBuffer; }
        }

        /// <summary>
        /// 从驱动器得到的电机参数参数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public MotorParamBuffer GetMotorParamByID(uint id)
        {
            // Looks up by the full encoded ID, not by the raw Pn address. For example, 0x640 on an
            // axis with base 0 is 160000.
            return theMotorParamBuffer.GetParamByID(id);
        }

        /// <summary>
        /// 初始化电机参数缓冲区
        /// </summary>
        /// <param name="motor"></param>
        public void Initialize(IXRANEX.MotorLib.Motor motor)
        {
            MotorParamBuffer mpb = null;
            MotorParam param = null;
            // Clears first so that a repeated call keeps no entries from an earlier motor.
            theMotorParamBuffer.Clear();

            uint[] ids = theParamIDList.ToArray();
            int count = ids.Length;
            for(int i = 0; i < count; i ++)
            {
                // IDs the motor does not define are skipped, so the buffer can hold fewer entries
                // than theParamIDList.
                param = motor.GetParamByID(ids[i]);
                if (param != null)
                {
                    // Each entry is keyed by the parameter's own ID and records only its byte
                    // size; the parameter data itself is left empty.
                    mpb = new MotorParamBuffer();
                    mpb.ID = param.ID;
                    mpb.ByteSize = param.DataByteSize;
                    theMotorParamBuffer.Add(param.ID, mpb);
                }
            }

        }


        #endregion

        #region 从驱动器中读取电机参数的缓冲区和检验字
        /// <summary>
        /// Nothing in this class computes or checks the check word; callers set and read it.
        /// </summary>
        private ushort checkWord = 0;
        public ushort CheckWord
        {
            set { checkWord = value; }
            get { return checkWord; }
        }


        private ushort readByteSize = 0;
        public ushort ReadByteSize
        {
            set { readByteSize = value; }
            get { return readByteSize; }
        }

        /// <summary>
        /// Both buffers are fixed at 200 bytes and exposed without a setter, so callers fill the
        /// same array in place. ReadByteSize and WriteByteSize are separate values and are not
        /// checked against that length here.
        /// </summary>
        private byte[] readBuffer = new byte[200];
        public byte[] ReadBuffer
        {
            get { return readBuffer; }
        }
        #endregion

        #region 写电机参数到驱动器中的缓冲区和检验字
        private ushort writeByteSize = 0;
        public ushort WriteByteSize
        {
            set { writeByteSize = value; }
            get { return writeByteSize; }
        }

        private byte[] writeBuffer = new byte[200];
        public byte[] WriteBuffer
        {
            get { return writeBuffer; }
        }
        #endregion



        //列表中是以伺服为单位的参数位置地址，不同轴地址偏移量起始于32
        public List<uint> theParamIDList = new List<uint>();
        /// <summary>
        /// Guarded by Count == 0, so the list is built only once per object and a non-empty list
        /// makes any later call do nothing. With base 32, the first ID is (0x640 + 32) * 100 =
        /// (1600 + 32) * 100 = 163200. In the second group, sub-index 1 or 2 is added, so 0x645 on
        /// base 0 gives 160501 and 160502.
        /// </summary>
        public void initilizeParamIDList(AxisInfo theAxisInfo)
        {
            if (theParamIDList.Count == 0)
            {
                // Adds 26 IDs: the first group of 13 all have sub-index 0, and the second group of
                // 13 mixes sub-indexes 0, 1 and 2.
                theParamIDList.AddRange(new uint[] { 
                    //电机库参数
                    ((0x640U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x660U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x644U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x65FU + theAxisInfo.PnAddrBase) * 100U),
                    ((0x64DU + theAxisInfo.PnAddrBase) * 100U),
                    ((0x64FU + theAxisInfo.PnAddrBase) * 100U),
                    ((0x651U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x653U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x655U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x657U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x659U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x65BU + theAxisInfo.PnAddrBase) * 100U),
                    ((0x65CU + theAxisInfo.PnAddrBase) * 100U),

                    //电机高级参数
                    ((0x645U + theAxisInfo.PnAddrBase) * 100U+ 1U),      //位置环比例增益
                    ((0x645U + theAxisInfo.PnAddrBase) * 100U+ 2U),      //位置环小编码器反馈增益
                    ((0x647U + theAxisInfo.PnAddrBase) * 100U),           //电流环滤波频率
                    ((0x65DU + theAxisInfo.PnAddrBase) * 100U),           //预测补偿时间
                    ((0x641U + theAxisInfo.PnAddrBase) * 100U + 1U),     //速度环比例增益
                    ((0x641U + theAxisInfo.PnAddrBase) * 100U+ 2U),      //速度环积分增益
                    ((0x642U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x643U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x668U + theAxisInfo.PnAddrBase) * 100U),
                    ((0x649U + theAxisInfo.PnAddrBase) * 100U + 1U),     //电流环比例增益
                    ((0x649U + theAxisInfo.PnAddrBase) * 100U + 2U),     //电流环积分增益
                    ((0x64AU + theAxisInfo.PnAddrBase) * 100U + 1U),
                    ((0x64BU + theAxisInfo.PnAddrBase) * 100U + 2U)
                });
            }
        }

        /// <summary>
        /// //待监控的参数ID
        /// </summary>
        public List<uint> theParameterTrackIDList = new List<uint>();
        public void initilizeTrackIDList(ushort pnAddrBase)
        {
            // Unlike theParamIDList, this list is replaced on every call, so calling it again for
            // another axis drops the earlier IDs. It takes the base directly rather than from
            // AxisInfoObject.
            theParameterTrackIDList = new List<uint>();
            // Holds the same 13 addresses as the first group of theParamIDList, all with sub-index
            // 0, but in a different order: 0x65B and 0x65C come before 0x651. With base 0 the
            // first ID is 160000.
            theParameterTrackIDList.AddRange(new uint[] { 
                    ((0x640U + pnAddrBase) * 100U),
                    ((0x660U + pnAddrBase) * 100U),
                    ((0x644U + pnAddrBase) * 100U),
                    ((0x65FU + pnAddrBase) * 100U),
                    ((0x64DU + pnAddrBase) * 100U),
                    ((0x64FU + pnAddrBase) * 100U),
                    ((0x65BU + pnAddrBase) * 100U),
                    ((0x65CU + pnAddrBase) * 100U),
                    ((0x651U + pnAddrBase) * 100U),
                    ((0x653U + pnAddrBase) * 100U),
                    ((0x655U + pnAddrBase) * 100U),
                    ((0x657U + pnAddrBase) * 100U),
                    ((0x659U + pnAddrBase) * 100U)});
        }

    }
}
