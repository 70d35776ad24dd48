/*
 * Models the electronic cam parameter page as thirteen parameter blocks plus twelve two-point
 * connector paths, and finds which block lies under a mouse position. The constructor calls
 * Initialize, which creates every block and collects them into one array in a fixed order.
 * SearchFocusedParamBlock walks that array, so the same instances returned by the property getters
 * are the ones hit-tested. Callers receive the live block and path objects, not copies, so
 * positioning set through them affects hit testing directly. The second class is event data
 * carrying a row index and a new value from an input view.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ServoLib.UI.ECam
{
    /// <summary>
/// 电子凸轮页面图形参数块
/// </summary>
    public class ECamParamLayer
    { 
        /// <summary>
        /// 电子凸轮开关
        /// </summary>
        private ECamParamBlock eCamSwitch;
        /// <summary>
        /// 周期主轴参数
        /// </summary>
        private ECamParamBlock masterParam;
        /// <summary>
        /// 主轴相位补偿
        /// </summary>
        private ECamParamBlock masterPhaseCompensation;
        /// <summary>
        /// 可选齿轮比
        /// </summary>
        private ECamParamBlock optionalGear;
        /// <summary>
        /// 全闭环指令口
        /// </summary>
        private ECamParamBlock entirelyClosedLoopPort;
        /// <summary>
        /// 差动齿轮开关
        /// </summary>
        private ECamParamBlock differentialGearSwitch;
        /// <summary>
        /// 离合器
        /// </summary>
        private ECamParamBlock clutchParam;
        /// <summary>
        /// 步长补偿器
        /// </summary>
        private ECamParamBlock stepAngleCompensation;
        /// <summary>
        /// 电子凸轮参数
        /// </summary>
        private ECamParamBlock eCamTableParam;
        /// <summary>
        /// 相位补偿输出
        /// </summary>
        private ECamParamBlock phaseCmpOut;
        /// <summary>
        /// 位置修正值
        /// </summary>
        private ECamParamBlock outPosAdjust;
        /// <summary>
        /// 输出位置修正切换
        /// </summary>
        private ECamOutPosAdjustDiffBlock outPosAdjustDiff;
        /// <summary>
        /// 电子凸轮输出
        /// </summary>
        private ECamParamBlock output;
        /// <summary>
        /// 所有参数块
        /// </summary>
        private ECamParamBlock[] blocks;

        /// <summary>
        /// 电子凸轮开关
        /// </summary>
        public ECamParamBlock ECamSwitch
        {
            get
            {
                // Returns the instance created in Initialize, which is also an element of blocks,
                // so changing its BorderRect changes what SearchFocusedParamBlock can match.
                return eCamSwitch;
            }
        }

        /// <summary>
        /// 路径1
        /// </summary>
        public System.Drawing.Point[] Path1
        {
            // Returns the backing array itself, so a caller that assigns Path1[0] or Path1[1]
            // changes the points stored in this layer.
            get { return path1; }
        }

        /// <summary>
        /// 周期主轴参数
        /// </summary>
        public ECamParamBlock MasterParam
        {
            get
            {
                return masterParam;
            }
        }

        /// <summary>
        /// 路径2
        /// </summary>
        public System.Drawing.Point[] Path2
        {
            get { return path2; }
        }


        /// <summary>
        /// 主轴相位补偿
        /// </summary>
        public ECamParamBlock MasterPhaseCompensation
        {
            get
            {
                return masterPhaseCompensation;
            }
        }

        /// <summary>
        /// 路径3
        /// </summary>
        public System.Drawing.Point[] Path3
        {
            get { return path3; }
        }

        /// <summary>
        /// 可选齿轮比
        /// </summary>
        public ECamParamBlock OptionalGear
        {
            get
            {
                return optionalGear;
            }
        }

        /// <summary>
        /// 路径4
        /// </summary>
        public System.Drawing.Point[] Path4
        {
            get { return path4; }
        }


        /// <summary>
        /// 全闭环指令口
        /// </summary>
        public ECamParamBlock EntirelyClosedLoopPort
        {
            get
            {
                return entirelyClosedLoopPort;
            }
        }

        /// <summary>
        /// 路径5
        /// </summary>
        public System.Drawing.Point[] Path5
        {
            get { return path5; }
        }


        /// <summary>
        /// 差动齿轮开关
        /// </summary>
        public ECamParamBlock DifferentialGearSwitch
        {
            get
            {
                // The field is declared as ECamParamBlock but holds an ECamDiffGearParamBlock, so
                // callers needing the derived members must cast.
                return differentialGearSwitch;
            }
        }

        /// <summary>
        /// 路径6
        /// </summary>
        public System.Drawing.Point[] Path6
        {
            get { return path6; }
        }


        /// <summary>
        /// 离合器
        /// </summary>
        public ECamParamBlock ClutchParam
        {
            get
            {
                return clutchParam;
            }
        }

        /// <summary>
        /// 路径7
        /// </summary>
        public System.Drawing.Point[] Path7
        {
            get { return path7; }
        }


        /// <summary>
        /// 步长补偿器
        /// </summary>
        public ECamParamBlock StepAngleCompensation
        {
            get
            {
                return stepAngleCompensation;
            }
        }

        /// <summary>
        /// 路径8
        /// </summary>
        public System.Drawing.Point[] Path8
        {
            get { return path8; }
        }

        /// <summary>
        /// 电子凸轮参数
        /// </summary>
        public ECamParamBlock ECamTableParam
        {
            get
            {
                return eCamTableParam;
            }
        }

        /// <summary>
        /// 路径9
        /// </summary>
        public System.Drawing.Point[] Path9
        {
            get { return path9; }
        }

        /// <summary>
        /// 相位补偿输出
        /// </summary>
        public ECamParamBlock PhaseCmpOut
        {
            get
            {
                return phaseCmpOut;
            }
        }

        /// <summary>
        /// 路径10
        /// </summary>
        public System.Drawing.Point[] Path10
        {
            get { return path10; }
        }

        /// <summary>
        /// 位置修正值
        /// </summary>
        public ECamParamBlock OutPosAdjust
        {
            get
            {
                return outPosAdjust;
            }
        }

        /// <summary>
        /// 路径11
        /// </summary>
        public System.Drawing.Point[] Path11
        {
            get { return path11; }
        }

        /// <summary>
        /// 输出位置修正切换
        /// </summary>
        public ECamOutPosAdjustDiffBlock OutPosAdjustDiff
        {
            get
            {
                // Unlike the other blocks, this getter exposes the derived type directly; the same
                // object is still listed in blocks for hit testing.
                return outPosAdjustDiff;
            }
        }

        /// <summary>
        /// 路径12
        /// </summary>
        public System.Drawing.Point[] Path12
        {
            get { return path12; }
        }

        /// <summary>
        /// 电子凸轮输出
        /// </summary>
        public ECamParamBlock Output
        {
            get
            {
                return output;
            }
        }

        #region 线条连线
        /// <summary>
        /// Each path array is created by a field initializer with two default points at (0,0),
        /// before the constructor body runs; this class never writes them, so they stay at the
        /// origin until a caller sets both ends.
        /// </summary>
        private System.Drawing.Point[] path1 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path2 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path3 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path4 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path5 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path6 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path7 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path8 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path9 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path10 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path11 = new System.Drawing.Point[2];

        private System.Drawing.Point[] path12 = new System.Drawing.Point[2];
        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public ECamParamLayer()
        {
            // Must run before any getter or SearchFocusedParamBlock is used; without it blocks is
            // null and the search loop would throw NullReferenceException.
            Initialize();
        }

        /// <summary>
        /// 初始化参数界面
        /// </summary>
        private void Initialize()
        {
            eCamSwitch = new ECamParamBlock();

            masterParam = new ECamParamBlock();

            masterPhaseCompensation = new ECamParamBlock();

            optionalGear = new ECamParamBlock();

            entirelyClosedLoopPort = new ECamParamBlock();

            // Created as the derived ECamDiffGearParamBlock, so any behaviour that subtype
            // overrides applies when this block is used through the base-typed field.
            differentialGearSwitch = new ECamDiffGearParamBlock();

            clutchParam = new ECamParamBlock();

            stepAngleCompensation = new ECamParamBlock();

            eCamTableParam = new ECamParamBlock();


            phaseCmpOut = new ECamParamBlock();

            outPosAdjust = new ECamParamBlock();

            // Stored in blocks below, which compiles only because ECamOutPosAdjustDiffBlock
            // converts implicitly to ECamParamBlock.
            outPosAdjustDiff = new ECamOutPosAdjustDiffBlock();

            output = new ECamParamBlock();

            // Array order sets hit-test priority: where two rectangles overlap, the earlier entry
            // wins. A block left out of this list could never be found by the mouse search, and
            // all thirteen fields are included.
            blocks = new ECamParamBlock[]
            {
                eCamSwitch,
                masterParam,
                masterPhaseCompensation,
                optionalGear,
                entirelyClosedLoopPort,
                differentialGearSwitch,
                clutchParam,
                stepAngleCompensation,
                eCamTableParam,
                phaseCmpOut,
                outPosAdjust,
                outPosAdjustDiff,
                output
            };
        }

        /// <summary>
        /// 寻找焦点参数块
        /// </summary>
        /// <param name="mouseLocation">鼠标所在坐标</param>
        /// <returns>当前操作参数块对象</returns>
        public ECamParamBlock SearchFocusedParamBlock(Point mouseLocation)
        {
            // Stays null when no block contains the point, so callers must handle a null result,
            // for example a click on empty background.
            ECamParamBlock focusedBlock = null;

            // Scans in the order built in Initialize; if a point falls inside both eCamSwitch and
            // masterParam, eCamSwitch is returned because it is checked first.
            foreach (ECamParamBlock block in blocks)
            {
                if (block.BorderRect.Contains(mouseLocation))
                {
                    focusedBlock = block;
                    // Stops at the first match, so later blocks overlapping the same point are
                    // ignored.
                    break;
                }
            }

            return focusedBlock;
        }
    }

    /// <summary>
    /// Event data pairing the row index that opened a value-input view with the value that view
    /// returns.
    /// </summary>
    public class ECamParamValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 召唤数值输入界面的行索引
        /// </summary>
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 输入界面传递过来的数据
        /// </summary>
        public object NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }

        /// <summary>
        /// Defaults to -1 until a sender assigns it; the setter accepts any integer without range
        /// checking, so receivers should validate it before indexing a row.
        /// </summary>
        private int index = -1;
        
        /// <summary>
        /// Defaults to an empty string rather than null, so a receiver reading NewValue before it
        /// is set gets "". Typed as object, so the runtime type depends on the sender and receivers
        /// must convert it.
        /// </summary>
        private object newValue = "";

        /// <summary>
        /// Performs no work; both values come from the field initializers and are meant to be set
        /// through the properties.
        /// </summary>
        public ECamParamValueChangedEventArgs()
        {
        }
    }
}
