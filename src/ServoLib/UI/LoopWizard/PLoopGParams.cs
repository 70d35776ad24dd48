/*
 * Groups the drawable parameter objects of a loop wizard diagram, and the point arrays for the
 * lines between them, into two holder classes. PLoopGParams builds each parameter object once and
 * exposes it through a getter-only property. The constructor also loads all twenty objects into
 * one list, which GetItems hands out as an array in a fixed order. PLoopGParamsPath holds nineteen
 * fixed-length Point arrays that callers fill and read directly. Neither class draws anything, and
 * neither links the stored values to the points.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ServoLib.UI.LoopWizard
{
    public class PLoopGParams
    {
        /// <summary>
        /// Plain stored values with no range checks. Nothing in this class reads them, so setting
        /// one changes none of the parameter objects below.
        /// </summary>
        private ushort insPulsePortValue;
        private ushort motorPulseTypeValue;
        private ushort ctrlModeValue;
        private ushort plcModeValue;
        /// <summary>
        /// Each parameter object is created once here and never replaced, because its property has
        /// only a getter. Callers change an object's state rather than swap it, so the reference
        /// kept in items stays the one the property returns.
        /// </summary>
        private RTLabelParam lsIPort = new RTLabelParam();
        private RTLabelParam hsIPort = new RTLabelParam();
        private BaseGParam insPulsePort = new BaseGParam();
        private BaseGParam insPulseType = new BaseGParam();
        private BaseGParam rotateDirection = new BaseGParam();
        private DashFrameParam motorPulseTypeV = new DashFrameParam();
        private BaseGParam motorPulseType = new BaseGParam();
        private BaseGParam eCam = new BaseGParam();
        private BaseGParam motorPulseCntPerRotate = new BaseGParam();
        private BaseGParam posInsFilter = new BaseGParam();
        private RTLabelParam plcPosFunc = new RTLabelParam();
        private BaseGParam plcModeCtrl = new BaseGParam();
        private BaseGParam ctrlMode = new BaseGParam();
        private CTLabelParam encoderFeedback = new CTLabelParam();
        private FeedSymbolParam feedSymbol1 = new FeedSymbolParam();
        private BaseGParam posInsFFGain = new BaseGParam();
        private BaseGParam posInsFFFilter = new BaseGParam();
        private BaseGParam pLoopGain = new BaseGParam();
        private FeedSymbolParam feedSymbol2 = new FeedSymbolParam();
        private LTLabelParam pLoopOutput = new LTLabelParam();
        /// <summary>
        /// Filled once by the constructor with the same references as the fields above, so it holds
        /// twenty entries and none is null.
        /// </summary>
        private List<BaseGParam> items = new List<BaseGParam>();

        #region Public

        #region properties
 
        public PLoopGParams()
        {
            // Initialize is called only here. A second call would append all twenty entries again,
            // and GetItems would then return duplicates.
            Initialize();
        }

        public ushort InsPulsePortValue
        {
            get { return insPulsePortValue; }
            set { insPulsePortValue = value; }
        }

        public ushort MotorPulseTypeValue
        {
            get { return motorPulseTypeValue; }
            set { motorPulseTypeValue = value; }
        }

        public ushort CtrlModeValue
        {
            get { return ctrlModeValue; }
            set
            {
                ctrlModeValue = value;
            }
        }

        public ushort PlcModeValue
        {
            get { return plcModeValue; }
            set { plcModeValue = value; }
        }

        public RTLabelParam LsIPort
        {
            get { return lsIPort; }
        }

        public RTLabelParam HsIPort
        {
            get { return hsIPort; }
        }

        public BaseGParam InsPulsePort
        {
            get { return insPulsePort; }
        }

        public BaseGParam InsPulseType
        {
            get { return insPulseType; }
        }

        public BaseGParam RotateDirection
        {
            get { return rotateDirection; }
        }

        public DashFrameParam MotorPulseTypeV
        {
            get { return motorPulseTypeV; }
        }

        public BaseGParam MotorPulseType
        {
            get { return motorPulseType; }
        }

        public BaseGParam ECam
        {
            get { return eCam; }
        }

        public BaseGParam MotorPulseCntPerRotate
        {
            get { return motorPulseCntPerRotate; }
        }

        public BaseGParam PosInsFilter
        {
            get { return posInsFilter; }
        }

        public RTLabelParam PlcPosFunc
        {
            get { return plcPosFunc; }
        }

        public BaseGParam PlcModeCtrl
        {
            get { return plcModeCtrl; }
        }

        public BaseGParam CtrlMode
        {
            get { return ctrlMode; }
        }

        public CTLabelParam EncoderFeedback
        {
            get { return encoderFeedback; }
        }

        public FeedSymbolParam FeedSymbol1
        {
            get { return feedSymbol1; }
        }

        public BaseGParam PosInsFFGain
        {
            get { return posInsFFGain; }
        }

        public BaseGParam PosInsFFFilter
        {
            get { return posInsFFFilter; }
        }

        public BaseGParam PLoopGain
        {
            get { return pLoopGain; }
        }

        public FeedSymbolParam FeedSymbol2
        {
            get { return feedSymbol2; }
        }

        public LTLabelParam PLoopOutput
        {
            get { return pLoopOutput; }
        }

        #endregion

        /// <summary>
        /// ToArray builds a new array on each call, so reordering or clearing the result leaves
        /// items untouched. The elements are still the same objects the properties return, so a
        /// change made through either shows in both. For example, index 0 is lsIPort and index 9 is
        /// posInsFFFilter.
        /// </summary>
        public BaseGParam[] GetItems()
        {
            return items.ToArray();
        }

        #endregion

        #region Private
        private void Initialize()
        {
            // This order is the order GetItems returns, and it differs from the field order.
            // posInsFFFilter comes tenth, right after motorPulseCntPerRotate, while posInsFilter
            // comes seventeenth, after posInsFFGain. Every entry must be assignable to BaseGParam
            // for this array to compile.
            items.AddRange(new BaseGParam[] { 
                lsIPort,
                hsIPort,
                insPulsePort,
                insPulseType,
                rotateDirection,
                motorPulseTypeV,
                motorPulseType,
                eCam,
                motorPulseCntPerRotate,
                posInsFFFilter,
                plcPosFunc,
                plcModeCtrl,
                ctrlMode,
                encoderFeedback,
                feedSymbol1,
                posInsFFGain,
                posInsFilter,
                pLoopGain,
                feedSymbol2,
                pLoopOutput
            });
        }
        #endregion
    }

    /// <summary>
    /// Nothing in this class fills or reads the points. Point is a value type, so every element of
    /// every array starts at (0,0) until a caller writes it.
    /// </summary>
    public class PLoopGParamsPath
    {
        /// <summary>
        /// Lengths are fixed when the instance is built. Most arrays hold two points, posInsFFGain
        /// holds three, eCam, motorPulseCntPerRotate and plcModeCtrl hold four, and motorPulseTypeV
        /// and posInsFilter hold six. Writing past a length throws IndexOutOfRangeException.
        /// </summary>
        private Point[] hsPulsePort = new Point[2];
        private Point[] lsPulsePort = new Point[2];
        private Point[] insPulseType = new Point[2];
        private Point[] rotateDirection = new Point[2];
        private Point[] motorPulseTypeV = new Point[6];
        private Point[] eCam = new Point[4];
        private Point[] motorPulseCntPerRotate = new Point[4];
        private Point[] posInsFilter = new Point[6];
        private Point[] ctrlMode = new Point[2];
        private Point[] plcMc = new Point[2];
        private Point[] plcModeCtrl = new Point[4];
        private Point[] fb1 = new Point[2];
        private Point[] encoderFbPos = new Point[2];
        private Point[] pLoopGain = new Point[2];
        private Point[] fb2 = new Point[2];
        private Point[] pLoopOutput = new Point[2];
        private Point[] posInsFFGain = new Point[3];
        private Point[] posInsFFFilter = new Point[2];
        private Point[] fb2Up = new Point[2];

        #region Public
        /// <summary>
        /// The getters hand out the arrays themselves, not copies. A caller that sets
        /// HsPulsePort[0] changes what every later reader of this instance sees, but no caller can
        /// swap in a different array.
        /// </summary>
        public Point[] HsPulsePort
        {
            get { return hsPulsePort; }
        }

        public Point[] LsPulsePort
        {
            get { return lsPulsePort; }
        }

        public Point[] InsPulseType
        {
            get { return insPulseType; }
        }

        public Point[] RotateDirection
        {
            get { return rotateDirection; }
        }

        public Point[] MotorPulseTypeV
        {
            get { return motorPulseTypeV; }
        }

        public Point[] ECam
        {
            get { return eCam; }
        }

        public Point[] MotorPulseCntPerRotate
        {
            get { return motorPulseCntPerRotate; }
        }

        public Point[] PosInsFilter
        {
            get { return posInsFilter; }
        }

        public Point[] CtrlMode
        {
            get { return ctrlMode; }
        }

        public Point[] PlcMc
        {
            get { return plcMc; }
        }

        public Point[] PlcModeCtrl
        {
            get { return plcModeCtrl; }
        }

        public Point[] Fb1
        {
            get { return fb1; }
        }

        public Point[] EncoderFbPos
        {
            get { return encoderFbPos; }
        }

        public Point[] PLoopGain
        {
            get { return pLoopGain; }
        }

        public Point[] Fb2
        {
            get { return fb2; }
        }

        public Point[] PLoopOutput
        {
            get { return pLoopOutput; }
        }

        public Point[] PosInsFFGain
        {
            get { return posInsFFGain; }
        }

        public Point[] PosInsFFFilter
        {
            get { return posInsFFFilter; }
        }

        /// <summary>
        /// Like the other two-point arrays, it stays at (0,0) for both points until a caller sets
        /// them.
        /// </summary>
        public Point[] Fb2Up
        {
            get { return fb2Up; }
        }
        #endregion
    }
}
