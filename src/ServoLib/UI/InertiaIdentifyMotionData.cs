/*
 * Converts a requested distance, speed and acceleration into an acceleration time, a
 * constant-speed time and a speed, flagging any out-of-range input or result. Calculate resets
 * HasError, checks the inputs, then computes and range-checks each output. A property changes only
 * when its own check passes, so after a failed call some properties keep earlier values.
 */
namespace ServoLib.UI
{
    public class InertiaIdentifyMotionData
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

        private bool hasError = false;
        private ushort accTime = 0;
        private ushort constTime = 0;
        private ushort runSpeed = 0;

        /// <summary>
        /// Accepted inputs are distance 1–30, speed 10–1000 and acceleration 100–50000. Take 10,
        /// 500 and 5000: distance becomes 1.0 and acctime is 500/5000·1000 = 100. The acceleration
        /// distance is 0.00833·100 ≈ 0.833, and runtime is (1−0.833)/0.00833 ≈ 20. That gives
        /// RunSpeed 500, AccTime 100 and ConstTime 20, and the method returns true.
        /// </summary>
        public bool Calculate(float distance, float speed_rpm, float acc_rpm_s)
        {
            hasError = false;

            /* 檢查參數 */
            if( (distance < 1) || (distance > 30) )
            {
                hasError = true;
            }
            if ((speed_rpm < 10) || (speed_rpm > 1000))
            {
                hasError = true;
            }
            if ((acc_rpm_s < 100) || (acc_rpm_s > 50000))
            {
                hasError = true;
            }

            /* 計算速度規劃 */
            if (hasError == false)
            {
                /* 
                 * 轉換單位 
                 */
                /* [distance]:mm -> cm */
                distance = distance * 0.1f;
                /* [speed_rpm]:rpm -> rpms */
                float speed_rpms = speed_rpm / 60000f;

                /* 
                 * 計算數值 
                 */
                /* 計算[acctime] */
                float acctime = speed_rpm / acc_rpm_s * 1000f;
                /* 計算加速距離 */
                float distanceAcc = speed_rpms * acctime;
                // If the acceleration phase alone covers the distance, there is no constant-speed
                // phase. The method returns false at once without touching the properties.
                if (distanceAcc >= distance)
                {
                    hasError = true;
                    return false;
                }
                /* 等速時間 */
                float runtime = (distance - distanceAcc) / speed_rpms;
                 
                /* 判斷值 */
                /* [speed]:轉速 */
                ushort speed = (ushort)(speed_rpm);
                // The cast truncates, and speeds below 100 are rejected here even though the input
                // check allowed 10.
                if ((speed < 100) || (speed > 1000))
                {
                    hasError = true;
                }
                else
                {
                    runSpeed = speed;
                }

                /* [acctime]:加速時間 */
                ushort acctimeRange = (ushort)(acctime + 0.5f);
                // Adding 0.5 before the cast rounds to the nearest integer; for example, 99.6
                // becomes 100.
                if ((acctimeRange < 20) || (acctimeRange > 1000))
                {
                    hasError = true;
                }
                else
                {
                    accTime = acctimeRange;
                }

                /* [runtime]:速度規劃上限 */
                ushort runtimeRange = (ushort)(runtime + 0.5f);
                if ((acctimeRange < 20) || (runtimeRange > 1000))
                {
                    hasError = true;
                }
                else
                {
                    // ConstTime receives the rounded constant-speed time, 20 in the example above.
                    constTime = runtimeRange;
                }
            }

            return !hasError;
        }
    }
}
