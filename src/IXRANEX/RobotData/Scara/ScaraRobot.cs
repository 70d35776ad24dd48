/*
 * Holds the model of a SCARA arm: two link lengths, each joint's direction, gear ratio and travel
 * limits, a coupling setting, and a current pose kept both as joint values and as x, y, z, r. No
 * member computes kinematics. The two presets assign the same set of fields with different
 * numbers, and RobotSetup applies the 400 one. Each preset derives the radian limits from its
 * degree limits once, so changing an angle property afterwards leaves the matching radian property
 * as it was. Before any preset runs, gear ratios read 1/1 and every other value is 0.
 */
using System;

namespace IXRANEX.RobotData.Scara {
    /// <summary>
    /// 机器人模型参数
    /// </summary>
    public class ScaraRobot {
        /// <summary>
        /// L1 arm length
        /// mm
        /// </summary>
        public float L1 { get { return l1; } set { l1 = value; } }
        /// <summary>
        /// L2 arm length
        /// mm
        /// </summary>
        public float L2 { get { return l2; } set { l2 = value; } }

        /// <summary>
        /// J1角度增加方向
        /// 正向(1,0)
        /// 反向(0,1)
        /// </summary>
        public float J1Direction { get { return j1Direction; } set { j1Direction = value; } }
        /// <summary>
        /// J1的变速比，电机减少分子
        /// </summary>
        public float J1GearNumerator { get { return j1GearNumerator; } set { j1GearNumerator = value; } }
        /// <summary>
        /// J1的变速比，减速电机减少分母
        /// </summary>
        public float J1GearDenominator { get { return j1GearDenominator; } set { j1GearDenominator = value; } }
        /// <summary>
        /// J1最大角度
        /// </summary>
        public float J1MaxAngle { get { return j1MaxAngle; } set { j1MaxAngle = value; } }
        /// <summary>
        /// J1最小角度
        /// </summary>
        public float J1MinAngle { get { return j1MinAngle; } set { j1MinAngle = value; } }
        /// <summary>
        /// J1关节转动的最大弧度
        /// </summary>
        public float J1MaxR { get { return j1MaxR; } set { j1MaxR = value; } }
        /// <summary>
        /// J1关节转动的最小弧度
        /// </summary>
        public float J1MinR { get { return j1MinR; } set { j1MinR = value; } }

        /// <summary>
        /// J2角度增加方向
        /// 正向(1,0)
        /// 反向(0,1)
        /// </summary>
        public float J2Direction { get { return j2Direction; } set { j2Direction = value; } }
        /// <summary>
        /// J2的变速比，电机减少分子
        /// </summary>
        public float J2GearNumerator { get { return j2GearNumerator; } set { j2GearNumerator = value; } }
        /// <summary>
        /// J2的变速比，减速电机减少分母
        /// </summary>
        public float J2GearDenominator { get { return j2GearDenominator; } set { j2GearDenominator = value; } }
        /// <summary>
        /// J2最大角度
        /// </summary>
        public float J2MaxAngle { get { return j2MaxAngle; } set { j2MaxAngle = value; } }
        /// <summary>
        /// J2最小角度
        /// </summary>
        public float J2MinAngle { get { return j2MinAngle; } set { j2MinAngle = value; } }
        /// <summary>
        /// J2关节转动的最大弧度
        /// </summary>
        public float J2MaxR { get { return j2MaxR; } set { j2MaxR = value; } }
        /// <summary>
        /// J2关节转动的最小弧度
        /// </summary>
        public float J2MinR { get { return j2MinR; } set { j2MinR = value; } }

        /// <summary>
        /// J3角度增加方向
        /// 上升(1,0)
        /// 下降(0,1)
        /// </summary>
        public float J3Direction { get { return j3Direction; } set { j3Direction = value; } }
        /// <summary>
        /// J3的变速比，电机减少分子
        /// </summary>
        public float J3GearNumerator { get { return j3GearNumerator; } set { j3GearNumerator = value; } }
        /// <summary>
        /// J3的变速比，减速电机减少分母
        /// </summary>
        public float J3GearDenominator { get { return j3GearDenominator; } set { j3GearDenominator = value; } }
        /// <summary>
        /// J3丝杠螺距
        /// </summary>
        public float J3ScrewPitch { get { return j3ScrewPitch; } set { j3ScrewPitch = value; } }
        /// <summary>
        /// J3最大位置
        /// </summary>
        public float J3Max { get { return j3Max; } set { j3Max = value; } }
        /// <summary>
        /// J3最小位置
        /// </summary>
        public float J3Min { get { return j3Min; } set { j3Min = value; } }

        /// <summary>
        /// J4角度增加方向
        /// 正向(1,0)
        /// 反向(0,1)
        /// </summary>
        public float J4Direction { get { return j4Direction; } set { j4Direction = value; } }
        /// <summary>
        /// J4的变速比，电机减少分子
        /// </summary>
        public float J4GearNumerator { get { return j4GearNumerator; } set { j4GearNumerator = value; } }
        /// <summary>
        /// J4的变速比，减速电机减少分母
        /// </summary>
        public float J4GearDenominator { get { return j4GearDenominator; } set { j4GearDenominator = value; } }
        /// <summary>
        /// J4最大角度
        /// </summary>
        public float J4MaxAngle { get { return j4MaxAngle; } set { j4MaxAngle = value; } }
        /// <summary>
        /// J4最小角度
        /// </summary>
        public float J4MinAngle { get { return j4MinAngle; } set { j4MinAngle = value; } }
        /// <summary>
        /// J4关节转动的最大弧度
        /// </summary>
        public float J4MaxR { get { return j4MaxR; } set { j4MaxR = value; } }
        /// <summary>
        /// J4关节转动的最小弧度
        /// </summary>
        public float J4MinR { get { return j4MinR; } set { j4MinR = value; } }

        /// <summary>
        /// J1,J3附加座的结构
        /// </summary>
        public ushort J1J3CoupleStructure { get { return j1j3CoupleStructure; } set { j1j3CoupleStructure = value; } }
        /// <summary>
        /// J1,J3附加座臂的长度
        /// </summary>
        public float J1J3CoupleLength { get { return j1j3CoupleLength; } set { j1j3CoupleLength = value; } }

        /// <summary>
        /// 加载默认机器人模型参数
        /// </summary>
        public void RobotSetup() {
            // Applies only the 400 preset; nothing in this class calls LoadDefaultParameters_600.
            this.LoadDefaultParameters_400();
        }

        /// <summary>
        /// 加载默认机器人模型参数
        /// </summary>
        public void LoadDefaultParameters_400() {
            // L1 + L2 = 225 + 175 = 400, the same value this preset gives x below.
            this.l1 = 225;
            this.l2 = 175;

            // Directions are float flags: both presets use 1 for J1 and J2 and 0 for J3 and J4.
            this.j1Direction = 1;
            this.j1GearNumerator = 1;
            // The ratio is stored as a numerator and a denominator, here 1 over 50; this class
            // only keeps the ratio and does not apply it.
            this.j1GearDenominator = 50;
            this.j1MaxAngle = 135;
            this.j1MinAngle = -135;
            // Converts degrees to radians and narrows to float: 135 × π / 180 ≈ 2.356, and −135
            // gives ≈ −2.356. These values stay fixed if J1MaxAngle or J1MinAngle is set later.
            this.j1MaxR = (float)(this.j1MaxAngle * Math.PI / 180.0);
            this.j1MinR = (float)(this.j1MinAngle * Math.PI / 180.0);

            this.j2Direction = 1;
            this.j2GearNumerator = 1;
            this.j2GearDenominator = 50;
            this.j2MaxAngle = 135;
            this.j2MinAngle = -135;
            this.j2MaxR = (float)(this.j2MaxAngle * Math.PI / 180.0);
            this.j2MinR = (float)(this.j2MinAngle * Math.PI / 180.0);

            // J3 has a screw pitch and plain Max/Min bounds instead of angle and radian limits;
            // this preset gives it 1/1 gearing, pitch 8 and a range of −150 to 10.
            this.j3Direction = 0;
            this.j3GearNumerator = 1;
            this.j3GearDenominator = 1;
            this.j3ScrewPitch = 8;
            this.j3Max = 10;
            this.j3Min = -150;

            this.j4Direction = 0;
            this.j4GearNumerator = 1;
            this.j4GearDenominator = 1;
            // J4 spans −360 to 360 degrees, which gives ±2π ≈ ±6.283 radians.
            this.j4MaxAngle = 360;
            this.j4MinAngle = -360;
            this.j4MaxR = (float)(this.j4MaxAngle * Math.PI / 180.0);
            this.j4MinR = (float)(this.j4MinAngle * Math.PI / 180.0);

            // The cast yields the int constant 1, which C# converts implicitly to the ushort field
            // because it is a constant in range.
            this.j1j3CoupleStructure = (int)ScaraRobotJ3J4CoupleStructure.Forward;
            this.j1j3CoupleLength = 8;

            // Resets the pose to all joints at zero, lefty mode and x = 400, y = z = r = 0. The
            // joint and Cartesian fields are assigned separately, and nothing here keeps them
            // consistent.
            this.j1R = 0;
            this.j2R = 0;
            this.d3 = 0;
            this.j4R = 0;
            this.armMode = (int)ScaraArmGesture.Lefty;

            this.x = 400;
            this.y = 0;
            this.z = 0;
            this.r = 0;
        }

        /// <summary>
        /// 加载默认机器人模型参数
        /// </summary>
        public void LoadDefaultParameters_600() {
            // L1 + L2 = 330 + 270 = 600, matching this preset's default x of 600.
            this.l1 = 330;
            this.l2 = 270;

            this.j1Direction = 1;
            this.j1GearNumerator = 1;
            // J1 here uses 1/80 gearing and ±120°, about ±2.094 rad, where the 400 preset uses
            // 1/50 and ±135°.
            this.j1GearDenominator = 80;
            this.j1MaxAngle = 120;
            this.j1MinAngle = -120;
            this.j1MaxR = (float)(this.j1MaxAngle * Math.PI / 180.0);
            this.j1MinR = (float)(this.j1MinAngle * Math.PI / 180.0);
            this.j2Direction = 1;
            this.j2GearNumerator = 1;
            // J2 keeps the 400 preset's 1/50 gearing but narrows its range to ±120°.
            this.j2GearDenominator = 50;
            this.j2MaxAngle = 120;
            this.j2MinAngle = -120;
            this.j2MaxR = (float)(this.j2MaxAngle * Math.PI / 180.0);
            this.j2MinR = (float)(this.j2MinAngle * Math.PI / 180.0);

            this.j3Direction = 0;
            this.j3GearNumerator = 1;
            this.j3GearDenominator = 1;
            // The J3 pitch and the coupling length below both become 16, double the 400 preset's
            // 8; the J3 limits stay −150 to 10.
            this.j3ScrewPitch = 16;
            this.j3Max = 10;
            this.j3Min = -150;

            this.j4Direction = 0;
            this.j4GearNumerator = 1;
            this.j4GearDenominator = 1;
            this.j4MaxAngle = 360;
            this.j4MinAngle = -360;
            this.j4MaxR = (float)(this.j4MaxAngle * Math.PI / 180.0);
            this.j4MinR = (float)(this.j4MinAngle * Math.PI / 180.0);

            this.j1j3CoupleStructure = (int)ScaraRobotJ3J4CoupleStructure.Forward;
            this.j1j3CoupleLength = 16;

            this.j1R = 0;
            this.j2R = 0;
            this.d3 = 0;
            this.j4R = 0;
            this.armMode = (int)ScaraArmGesture.Lefty;

            this.x = 600;
            this.y = 0;
            this.z = 0;
            this.r = 0;
        }

        /// <summary>
        /// Gear fields start at 1 while the other parameters start at 0, so before a preset runs
        /// every ratio reads 1/1.
        /// </summary>
        private float j1GearNumerator = 1;
        private float j1GearDenominator = 1;
        private float j2GearNumerator = 1;
        private float j2GearDenominator = 1;
        private float j3GearNumerator = 1;
        private float j3GearDenominator = 1;
        private float j4GearNumerator = 1;
        private float j4GearDenominator = 1;

        /// <summary>
        /// 机械手机臂模式：0:左手；1；右手系；
        /// </summary>
        public int ArmMode { get { return armMode; } set { armMode = value; } }

        /// <summary>
        /// 结构参数：
        /// x:x坐标，单位：mm
        /// y:y坐标，单位：mm
        /// z:z坐标，单位：mm
        /// r:r坐标，单位：mm
        /// j1R:J1的角度坐标，单位:rad
        /// j2R:J2的角度坐标，单位:rad
        /// d3:Z轴的机械手臂安装高度，单位:mm
        /// j4R:J4的角度坐标，单位:mm
        /// </summary>
        public float R { get { return r; } set { r = value; } }
        public float Z { get { return z; } set { z = value; } }
        public float Y { get { return y; } set { y = value; } }
        public float X { get { return x; } set { x = value; } }
        public float J4R { get { return j4R; } set { j4R = value; } }
        public float D3 { get { return d3; } set { d3 = value; } }
        public float J2R { get { return j2R; } set { j2R = value; } }
        public float J1R { get { return j1R; } set { j1R = value; } }

        /// <summary>
        /// Cartesian pose fields; their setters do not touch j1R, j2R, d3 or j4R, so the two views
        /// of the pose can disagree until both are set.
        /// </summary>
        private float x;
        private float y;
        private float z;
        private float r;
        /// <summary>
        /// Holds ScaraArmGesture values; both presets set 0, which is Lefty.
        /// </summary>
        private int armMode;
        private float j1R;
        private float j2R;
        private float d3;
        private float j4R;

        /// <summary>
        /// Link lengths are 0 until a preset or the L1 and L2 setters assign them.
        /// </summary>
        private float l1;
        private float l2;

        /// <summary>
        /// Direction fields default to 0; the presets later set them to 1 for J1 and J2.
        /// </summary>
        private float j1Direction = 0;
        private float j1MaxAngle = 0;
        private float j1MinAngle = 0;
        /// <summary>
        /// Radian limits are stored values and are not computed from the angle fields when read.
        /// </summary>
        private float j1MaxR = 0;
        private float j1MinR = 0;
        private float j2Direction = 0;
        private float j2MaxAngle = 0;
        private float j2MinAngle = 0;
        private float j2MaxR = 0;
        private float j2MinR = 0;
        private float j3Direction = 0;
        /// <summary>
        /// Pitch is 0 until a preset sets it to 8 or 16.
        /// </summary>
        private float j3ScrewPitch = 0;
        /// <summary>
        /// J3 bounds are plain values, not angles; both presets set Max to 10 and Min to −150.
        /// </summary>
        private float j3Max = 0;
        private float j3Min = 0;
        private float j4Direction = 0;
        private float j4MaxAngle = 0;
        private float j4MinAngle = 0;
        private float j4MaxR = 0;
        private float j4MinR = 0;
        /// <summary>
        /// 0 equals ScaraRobotJ3J4CoupleStructure.None; both presets replace it with Forward.
        /// </summary>
        private ushort j1j3CoupleStructure = 0;
        private float j1j3CoupleLength = 0;
    }
}
