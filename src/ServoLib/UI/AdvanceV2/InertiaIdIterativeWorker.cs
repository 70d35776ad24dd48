/*
 * Turns user motion settings into drive timing values and runs a staged inertia-identification
 * test on a servo drive. InertiaIdMotionData.Calculate checks distance, speed and acceleration and
 * fills AccTime, ConstTime and RunSpeed, which the run worker later writes to Pn1531–Pn1533. After
 * login and a drive match, the worker reads the drive state, reads the current inertia ratio,
 * writes the test parameters, starts the test and polls its status, then reads the new ratio. It
 * stops at the first failing stage. Results land in the shared InertiaIdData object, and
 * TaskStart/TaskEnd events bracket each stage.
 */
using System;
using System.Text;
using DeviceComm;
using DeviceComm.Drive;
using ServoLib.Data;
using ServoLib.Language;

namespace ServoLib.UI.AdvanceV2
{
    public class InertiaIdMotionData
    {
        public bool HasError
        {
            get { return hasError; }
            set { hasError = value; }
        }

        public ushort AccTime
        {
            get { return accTime; }
            set { accTime = value; }
        }

        public ushort ConstTime
        {
            get { return constTime; }
            set { constTime = value; }
        }

        public ushort RunSpeed
        {
            get { return runSpeed; }
            set { runSpeed = value; }
        }


        /// <summary>
        /// 计算运行时参数
        /// </summary>
        public bool Calculate(float distance, float speed_rpm, float acc_rpm_s)
        {
            // hasError is cleared first, so each call is judged only on its own inputs. A property
            // whose check fails keeps its previous value, while one that passes is overwritten
            // even if another check fails.
            hasError = false;
            // 校验用户输入
            if (distance < 1 || distance > 30)
                hasError = true;
            // Allowed input ranges are distance 1–30, speed 10–1000 and acceleration 100–50000. An
            // out-of-range value sets the flag, but the remaining checks still run.
            if (speed_rpm < 10 || speed_rpm > 1000)
                hasError = true;
            if (acc_rpm_s < 100 || acc_rpm_s > 50000)
                hasError = true;

            if (!hasError)
            {
                // Worked example used below: distance 20, speed 500, acceleration 5000 gives
                // distance 2.0 here.
                distance *= 0.1f; // 转换单位 mm -> cm

                // With speed 500, v = 500 / 60000 ≈ 0.00833 per ms.
                float v = speed_rpm / (60 * 1000); // 转换为运行单位 v：rpm -> cmm/ms
                // With speed 500 and acceleration 5000, c = 0.1 * 1000 = 100.
                float c = speed_rpm / acc_rpm_s * 1000; // 由驱动器的计算 c：ms

                float s3 = v * c; // 运行中的位移 电机的最大速度 * 加（减）速时间
                // In the example s3 = 0.00833 * 100 ≈ 0.833, which is below 2.0. When the ramp
                // distance reaches the total, no constant-speed segment remains and the input is
                // rejected.
                if (s3 >= distance)
                    hasError = true;
                else
                {
                    // In the example d = (2.0 - 0.833) / 0.00833 ≈ 140.
                    float d = (distance - s3) / v; // 低速运行段的时间 = (总距离 - 加（减）速距离)/电机的最大速度

                    // 填充参数
                    ushort f = (ushort)speed_rpm;
                    // The cast truncates the speed. Speeds 10–99 pass the input check above but
                    // are rejected here, so the accepted speed range is effectively 100–1000.
                    if (f < 100 || f > 1000)
                        hasError = true;
                    else
                        runSpeed = f;

                    // Adding 0.5 before the cast rounds to the nearest value. The example's c of
                    // 100 gives AccTime 100, which lies inside 20–1000.
                    ushort c_16 = (ushort)(c + 0.5f);
                    if (c_16 < 20 || c_16 > 1000)
                        hasError = true;
                    else
                        accTime = c_16;

                    // The example gives ConstTime 140. Distance 10 with the same speed and
                    // acceleration gives about 20, which falls below 30 and is rejected; no upper
                    // bound is checked.
                    ushort d_16 = (ushort)(d + 0.5f);
                    if (d_16 < 30)
                        hasError = true;
                    else
                        constTime = d_16;
                }
            }

            // True only when every check passed, in which case all three properties were set by
            // this call.
            return (!hasError);
        }

        bool hasError = false;
        ushort accTime = 0;
        ushort constTime = 0;
        ushort runSpeed = 0;
    }

    /// <summary>
    /// 惯量辨识运行
    /// </summary>
    public class InertiaIdRunWorker : DrvCommWorker
    {
        /// <summary>
        /// Raised with a localized message when Pn1200 or Pn1046 blocks the test, after which the
        /// run ends without writing to the drive.
        /// </summary>
        public event EventHandler<DrvCommWorkerEventArgs> CheckErrorBeforeWrite;
        protected void CheckErrorBeforeWrite_RaiseEvent(string message)
        {
            if (this.CheckErrorBeforeWrite != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                args.Message = message;
                this.CheckErrorBeforeWrite(this, args);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> DebugIsBusy;
        protected void DebugIsBusy_RaiseEvent()
        {
            if (this.DebugIsBusy != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                this.DebugIsBusy(this, args);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> InertiaIdentifyRun;
        protected void InertiaIdentifyRun_RaiseEvent()
        {
            if (this.InertiaIdentifyRun != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                this.InertiaIdentifyRun(this, args);
            }
        }

        public event EventHandler<DrvCommWorkerEventArgs> InertiaIdentifyStop;
        protected void InertiaIdentifyStop_RaiseEvent()
        {
            if (this.InertiaIdentifyStop != null)
            {
                DrvCommWorkerEventArgs args = new DrvCommWorkerEventArgs();
                this.InertiaIdentifyStop(this, args);
            }
        }

        #region 覆盖函数

        /// <summary>
        /// Identification runs only when the match returns 10000. MatchDriveInfoEnd is raised in
        /// both branches, and LogOut and WorkEnd follow either way, so listeners see the same
        /// sequence whether or not the test ran.
        /// </summary>
        protected override void DoWork()
        {
            // 系统开始工作(包括业务逻辑)
            base.WorkStart_RaiseEvent();

            // Login of miniservoview
            base.LogIn(); 

            // 上机匹配之前
            base.MatchDriveInfoStart_RaiseEvent(); 

            // 上机匹配操作
            uint matchResult = this.MatchOnlineDriveInfo();

            if (matchResult == 10000u)
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchResult);

                // 惯量辨识工作服务
                this.InertiaIdentify_RunService();
            }
            else
            {
                base.MatchDriveInfoEnd_RaiseEvent(matchResult);
            }
            base.LogOut(); // Logout of miniservoview

            // 系统结束工作(包括业务逻辑)
            base.WorkEnd_RaiseEvent();
        }

        #endregion

        // 惯量辨识运行服务
        private void InertiaIdentify_RunService()
        {
            // A missing parameter, data, motion data or axis info ends the service silently,
            // before any task event is raised.
            InertiaIdWorkerParameter theInertiaIdWorkerParam = this.theWorkerParam as InertiaIdWorkerParameter;
            if (theInertiaIdWorkerParam == null)
                return;

            InertiaIdData data = theInertiaIdWorkerParam.Data;
            InertiaIdMotionData motionData = theInertiaIdWorkerParam.MotionData;
            // 检查数据是否可用
            if (data == null || motionData == null)
                return;

            AxisInfo axisInfo = data.AxisInfoObject;
            if (axisInfo == null)
                return;

            // 第一阶段 读取驱动器的状态
            DrvCommTask task1 = this.ReadDriveState_CreateCommTask(1, data, axisInfo);
            // Each stage raises TaskEnd before acting on its result, so every TaskStart is paired
            // with a TaskEnd even when the stage fails.
            this.TaskStart_RaiseEvent(task1);

            int result1 = this.ExecuteDrvCommTask(task1);
            if (result1 == 1)
                this.ReadDriveState_ParseCommTask(task1, data);

            this.TaskEnd_RaiseEvent(task1);

            if (result1 != 1)
                return;

            // 判断异常
            if (data.Pn1200 != 0)
            {
                // A nonzero Pn1200 stops the run with the alarm message.
                string stringValue = GetCommonString("Error_DrvAlarmUnableRunInertia");
                this.CheckErrorBeforeWrite_RaiseEvent(stringValue);
                return;
            }
            // 判断DISC
            if ((data.Pn1046 & 0x02) != 0x02)
            {
                // Bit 0x02 of Pn1046 must be set for the run to continue.
                string stringValue = GetCommonString("Error_DrvDiscUnableRunInertia");
                this.CheckErrorBeforeWrite_RaiseEvent(stringValue);
                return;
            }

            if (data.Pn1500 != 0)
            {
                // A nonzero Pn1500 raises DebugIsBusy and ends the run without writing anything.
                this.DebugIsBusy_RaiseEvent();
                this.Delay(100);
                return;
            }

            // 第二阶段 读取 惯量比(Pn226)的值
            DrvCommTask task2 = this.ReadInertiaRatio_CreateCommTask(2, data, axisInfo);
            this.TaskStart_RaiseEvent(task2);

            int result2 = this.ExecuteDrvCommTask(task2);
            if (result2 == 1)
            {
                // The ratio read before the test is copied to OldInertiaRatio. Stage five later
                // overwrites NewInertiaRatio, so the two values can be compared afterward.
                this.ReadInertiaRatio_ParseCommTask(task2, data);

                // 旧惯量值
                // 在测试时将旧惯量值保存
                data.OldInertiaRatio = data.NewInertiaRatio;
            }

            this.Delay(100);
            this.TaskEnd_RaiseEvent(task2);

            if (result2 != 1)
                return;

            // 第三阶段 写入测试参数 包括 加/减时间，定速运行时间，运行速度
            DrvCommTask task3 = this.WriteTestParameters_CreateCommTask(3, data, motionData, axisInfo);
            this.TaskStart_RaiseEvent(task3);

            int result3 = this.ExecuteDrvCommTask(task3);

            this.Delay(100);
            this.TaskEnd_RaiseEvent(task3);

            if (result3 != 1)
                return;

            // 第四阶段 执行惯量辨识运行(阻塞)
            DrvCommTask task4 = new DrvCommTask();
            // This stage has no prebuilt instructions. The task only carries ID 4 through the
            // start and end events and receives its Result from RunInertiaIdentify.
            task4.ID = 4;
            this.TaskStart_RaiseEvent(task4);

            int result4 = this.RunInertiaIdentify(task4, data, axisInfo);

            this.Delay(50);

            this.TaskEnd_RaiseEvent(task4);

            if (result4 != 1)
                return;

            // 第五阶段 读取新的惯量比
            DrvCommTask task5 = this.ReadInertiaRatio_CreateCommTask(5, data, axisInfo);
            this.TaskStart_RaiseEvent(task5);

            int result5 = this.ExecuteDrvCommTask(task5);
            if (result5 == 1)
                this.ReadInertiaRatio_ParseCommTask(task5, data);

            this.Delay(100);
            this.TaskEnd_RaiseEvent(task5);
        }

        #region 读取驱动器状态

        private DrvCommTask ReadDriveState_CreateCommTask(int id, InertiaIdData data, AxisInfo axisInfo)
        {
            // Every address is the parameter number plus the axis's PnAddrBase. The reads are
            // added as Pn1500, Pn1200, Pn1046, and the parse method depends on that order.
            uint offset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 读取Pn1500
            DrvCommIns commIns = base.CreateDrvCommIns_ReadPn((uint)(1500 + offset), 1);
            task.AddCommIns(commIns);

            // 读取Pn1200
            commIns = base.CreateDrvCommIns_ReadPn((uint)(1200 + offset), 1);
            task.AddCommIns(commIns);

            // 读取Pn1046
            commIns = base.CreateDrvCommIns_ReadPn((uint)(1046 + offset), 1);
            task.AddCommIns(commIns);

            return task;
        }

        private void ReadDriveState_ParseCommTask(DrvCommTask task, InertiaIdData data)
        {
            // Instructions are taken by position, so this order must match the create method. A
            // missing instruction leaves the earlier data value in place.
            int index = 0;

            // 解析Pn1500
            DrvCommIns commIns = task.GetCommIns(index);
            if (commIns != null)
            {
                // BitConverter reads the first two buffer bytes in host byte order.
                data.Pn1500 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            index++;
            // 解析Pn1200
            commIns = task.GetCommIns(index);
            if (commIns != null)
            {
                data.Pn1200 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }

            index++;
            // 解析Pn1046
            commIns = task.GetCommIns(index);
            if (commIns != null)
            {
                data.Pn1046 = BitConverter.ToUInt16(commIns.Buffer, 0);
            }
        }
        #endregion

        #region 写入试运行数据
        private DrvCommTask WriteTestParameters_CreateCommTask(int id, InertiaIdData data, InertiaIdMotionData motionData,
            AxisInfo axisInfo)
        {
            // AccTime, ConstTime and RunSpeed come from Calculate, so a run should follow a
            // successful Calculate. Otherwise the properties hold whatever values they last
            // received.
            uint offset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 写入Pn1531
            byte[] Pn1531 = BitConverter.GetBytes(motionData.AccTime);
            DrvCommIns commIns1 = base.CreateDrvCommIns_WritePn((uint)(1531 + offset), 1, Pn1531);
            task.AddCommIns(commIns1);

            // 写入Pn1532
            byte[] Pn1532 = BitConverter.GetBytes(motionData.ConstTime);
            DrvCommIns commIns2 = base.CreateDrvCommIns_WritePn((uint)(1532 + offset), 1, Pn1532);
            task.AddCommIns(commIns2);

            // 写入Pn1533
            byte[] Pn1533 = BitConverter.GetBytes(motionData.RunSpeed);
            DrvCommIns commIns3 = base.CreateDrvCommIns_WritePn((uint)(1533 + offset), 1, Pn1533);
            task.AddCommIns(commIns3);

            // 写入Pn1536
            byte[] Pn1536 = BitConverter.GetBytes(data.InitInertiaRatio);
            DrvCommIns commIns4 = base.CreateDrvCommIns_WritePn((uint)(1536 + offset), 1, Pn1536);
            task.AddCommIns(commIns4);

            // 写入Pn1541
            byte[] Pn1541 = BitConverter.GetBytes(data.EnableVerticalLoad);
            DrvCommIns commIns5 = base.CreateDrvCommIns_WritePn((uint)(1541 + offset), 1, Pn1541);
            task.AddCommIns(commIns5);

            return task;
        }
        #endregion

        #region 运行惯量辨识
        /// <summary>
        /// Returns 1 when polling ends normally or by a stop request. Returns 2 when the start
        /// write or a status read fails. The same value is stored in task.Result.
        /// </summary>
        private int RunInertiaIdentify(DrvCommTask task, InertiaIdData data, AxisInfo axisInfo)
        {
            uint offset = axisInfo.PnAddrBase;

            // 执行辨识运行
            // Pn1500 = 13
            ushort cmd = 13;
            byte[] Pn1500 = BitConverter.GetBytes(cmd);
            DrvCommIns commIns = base.CreateDrvCommIns_WritePn((uint)(1500 + offset), 1, Pn1500);
            // The start write counts as successful only when the call returns 1.
            int result1 = ExecuteDrvCommIns(commIns);
            if (result1 != 1)
            {
                task.Result = 2;
                return task.Result;
            }

            // 运行辨识
            bool stopSign = false;
            ushort status = 0;
            ushort errorCode = 0;
            // One two-word read, status in Pn1539 and error code in Pn1540, is built once and
            // reused on every poll.
            commIns = base.CreateDrvCommIns_ReadPn((uint)(1539 + offset), 2);
            int result2 = 0;
            do
            {
                // The loop polls about every 10 ms and resets the reused instruction before each
                // read.
                this.Delay(10);

                // 状态
                commIns.Reset();
                result2 = ExecuteDrvCommIns(commIns);
                // For this two-word read a return of 2 counts as success. Any other value ends the
                // loop, and the run reports failure.
                if (result2 == 2)
                {
                    status = BitConverter.ToUInt16(commIns.Buffer, 0);
                    errorCode = BitConverter.ToUInt16(commIns.Buffer, 2);
                    data.Pn1539 = status;
                    data.Pn1540 = errorCode;

                    // Status 4 or 5 ends polling. Any other status raises InertiaIdentifyRun after
                    // data.Pn1539 and Pn1540 are updated.
                    if (status == 4 || status == 5)
                        stopSign = true;
                    else
                        this.InertiaIdentifyRun_RaiseEvent();
                }

            } while ((isWaitToStop == false) && (stopSign == false) && (result2 == 2));

            if (result2 != 2)
            {
                task.Result = 2;
                return task.Result;
            }
            else
            {
                task.Result = 1;

                // When isWaitToStop ended the loop, 11 is written to Pn1500 and its result is
                // ignored. InertiaIdentifyStop is raised only when the drive itself reported
                // status 4 or 5.
                if (isWaitToStop)
                {
                    // 结束辨识运行
                    ushort stopCmd = 11;

                    Pn1500 = BitConverter.GetBytes(stopCmd);
                    // Pn1500 = 11
                    commIns = base.CreateDrvCommIns_WritePn((uint)(1500 + offset), 1, Pn1500);
                    base.ExecuteDrvCommIns(commIns);
                }
                else
                {
                    if (stopSign)  // 辨识状态结束
                        this.InertiaIdentifyStop_RaiseEvent();
                }

                return task.Result;
            }
        }

        #endregion

        #region 读取Pn226
        private DrvCommTask ReadInertiaRatio_CreateCommTask(int id, InertiaIdData data, AxisInfo axisInfo)
        {
            uint offset = axisInfo.PnAddrBase;

            DrvCommTask task = new DrvCommTask();
            task.ID = id;

            // 读取Pn226
            DrvCommIns commIns = base.CreateDrvCommIns_ReadPn((uint)(226 + offset), 2);
            task.AddCommIns(commIns);

            return task;
        }

        private void ReadInertiaRatio_ParseCommTask(DrvCommTask task, InertiaIdData data)
        {

            // 解析
            DrvCommIns commIns = task.GetCommIns(0);
            if (commIns != null)
            {
                // Two words are read from Pn226, but only the first 16 bits are kept as the ratio.
                data.NewInertiaRatio = BitConverter.ToUInt16(commIns.Buffer, 0);
            }
        }
        #endregion

        #region 读取字符串资源
        private string GetCommonString(string stringName)
        {
           // Messages come from the common string table, so they follow the current language.
           return  LanguageManager.GetCommonString(stringName);
        }
        #endregion
    }
}
