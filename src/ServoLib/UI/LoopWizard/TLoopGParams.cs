/*
 * Groups the parameter objects of the torque-loop diagram in one container that the wizard can
 * read by name or enumerate. Each field is created once with the instance, and its property
 * returns that same object, so callers edit it in place. The constructor fills items through
 * Initialize, and GetItems returns 18 of the 25 objects as an array. The four ushort properties
 * are plain stored values with no link to the parameter objects.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ServoLib.UI.LoopWizard
{
    //--------------------------------------
    // 转矩回路信息参数类
    //---------------
    public class TLoopGParams
    {
        /// <summary>
        /// Kept apart from the parameter objects; nothing in this class reads or changes these
        /// values.
        /// </summary>
        private ushort sLimitEnValue, tInsSourceValue, ctrlModeValue, plcModeValue;
        private BaseGParam plcTorqreSet = new BaseGParam();
        private BaseGParam plcModeCtrl = new BaseGParam();
        private BaseGParam analogInput = new BaseGParam();
        private BaseGParam analogTInsMax = new BaseGParam();

        private BaseGParam tInsSource = new BaseGParam();
        private BaseGParam speedLimitEn = new BaseGParam();
        /// <summary>
        /// These specialised types are stored in a BaseGParam list, so each must derive from
        /// BaseGParam.
        /// </summary>
        private DashFrameParam speedLimitV = new DashFrameParam();
        private InnerSetParam innerSpeedLimit = new InnerSetParam();
        private BaseGParam analogSpeedLimitMax = new BaseGParam();
        private CtrlSignalSPParam ctrlSignal = new CtrlSignalSPParam();
        private CTLabelParam sLoopOutput = new CTLabelParam();
        private BaseGParam tInsLowpassFilter = new BaseGParam();
        private BaseGParam mrSuppressionFilter1 = new BaseGParam();
        private BaseGParam mrSuppressionFilter2 = new BaseGParam();
        private BaseGParam torqueLimit = new BaseGParam();
        private BaseGParam ctrlMode = new BaseGParam();

        /// <summary>
        /// fb1 and fb2 are separate instances of the same type, and only fb1 is placed in items.
        /// </summary>
        private FeedSymbolParam fb1 = new FeedSymbolParam();
        private CTLabelParam torqueFb = new CTLabelParam();

        private BaseGParam tInsFFGain = new BaseGParam();
        private BaseGParam tInsFFFilterConst = new BaseGParam();
        private BaseGParam tLoopGain = new BaseGParam();
        private BaseGParam tLoopIntegGain = new BaseGParam();
        /// <summary>
        /// tLoop is the only parameter object with a public setter.
        /// </summary>
        private TLoopVirtualParam tLoop = new TLoopVirtualParam();
        private FeedSymbolParam fb2 = new FeedSymbolParam();
        private LTLabelParam tLoopOutput = new LTLabelParam();

        /// <summary>
        /// Holds 18 of the 25 objects. mrSuppressionFilter1, mrSuppressionFilter2, tInsFFGain,
        /// tInsFFFilterConst, tLoopGain, tLoopIntegGain and fb2 are absent, so code that walks
        /// GetItems never sees them.
        /// </summary>
        private List<BaseGParam> items = new List<BaseGParam>();


        /// <summary>
        /// Field initializers run before this body, so Initialize finds every object already
        /// created.
        /// </summary>
        public TLoopGParams()
        {
            Initialize();
        }

        // 各种状态
        public ushort SLimitEnValue
        {
            get { return sLimitEnValue; }
            set { sLimitEnValue = value; }
        }

        public ushort TInsSourceValue
        {
            get { return tInsSourceValue; }
            set { tInsSourceValue = value; }
        }

        public ushort CtrlModeValue
        {
            get { return ctrlModeValue; }
            set { ctrlModeValue = value; }
        }

        public ushort PlcModeValue
        {
            get { return plcModeValue; }
            set { plcModeValue = value; }
        }


        /// <summary>
        /// PLC Torque  Set :  PTS
        /// </summary>
        public BaseGParam PlcTorqreSet
        {
            // Only a getter is provided, so the object cannot be swapped, only its contents
            // edited.
            get { return plcTorqreSet; }
        }

        /// <summary>
        /// PLC   Mode Ctrl :  MCL
        /// </summary>
        public BaseGParam PlcModeCtrl
        {
            get { return plcModeCtrl; }
        }

        /// <summary>
        /// Analog   Input :  AIN
        /// </summary>
        public BaseGParam AnalogInput
        {
            get { return analogInput; }
        }

        /// <summary>
        /// AnalogTInsMax
        /// </summary>
        public BaseGParam AnalogTInsMax
        {
            get { return analogTInsMax; }
        }

        /// <summary>
        /// TInsSource
        /// </summary>
        public BaseGParam TInsSource
        {
            get { return tInsSource; }
        }

        /// <summary>
        /// SpeedLimitEn
        /// </summary>
        public BaseGParam SpeedLimitEn
        {
            get { return speedLimitEn; }
        }

        /// <summary>
        /// SpeedLimitV
        /// </summary>
        public DashFrameParam SpeedLimitV
        {
            get { return speedLimitV; }
        }

        /// <summary>
        /// InnerSpeedLimit
        /// </summary>
        public InnerSetParam InnerSpeedLimit
        {
            get { return innerSpeedLimit; }
        }

        /// <summary>
        /// AnalogSpeedLimitMax
        /// </summary>
        public BaseGParam AnalogSpeedLimitMax
        {
            get { return analogSpeedLimitMax; }
        }

        /// <summary>
        /// CtrlSignal
        /// </summary>
        public CtrlSignalSPParam CtrlSignal
        {
            get { return ctrlSignal; }
        }

        /// <summary>
        /// SLoopOutput
        /// </summary>
        public CTLabelParam SLoopOutput
        {
            get { return sLoopOutput; }
        }

        /// <summary>
        /// TInsLowpassFilter
        /// </summary>
        public BaseGParam TInsLowpassFilter
        {
            get { return tInsLowpassFilter; }
        }

        /// <summary>
        /// MrSuppressionFilter1
        /// <summary>
        public BaseGParam MrSuppressionFilter1
        {
            get { return mrSuppressionFilter1; }
        }

        /// <summary>
        /// MrSuppressionFilter2
        /// <summary>
        public BaseGParam MrSuppressionFilter2
        {
            get { return mrSuppressionFilter2; }
        }

        /// <summary>
        /// TorqueLimit
        /// <summary>
        public BaseGParam TorqueLimit
        {
            get { return torqueLimit; }
        }

        /// <summary>
        /// CtrlMode
        /// <summary>
        public BaseGParam CtrlMode
        {
            get { return ctrlMode; }
        }

        /// <summary>
        /// Fb1
        /// <summary>
        public FeedSymbolParam Fb1
        {
            get { return fb1; }
        }

        /// <summary>
        /// TorqueFb
        /// <summary>
        public CTLabelParam TorqueFb
        {
            get { return torqueFb; }
        }

        /// <summary>
        /// TInsFFGain
        /// <summary>
        public BaseGParam TInsFFGain
        {
            get { return tInsFFGain; }
        }
        /// <summary>
        /// TInsFFFilterConst
        /// <summary>
        public BaseGParam TInsFFFilterConst
        {
            get { return tInsFFFilterConst; }
        }
        /// <summary>
        /// TLoopGain
        /// <summary>
        public BaseGParam TLoopGain
        {
            get { return tLoopGain; }
        }
        /// <summary>
        /// TLoopIntegGain
        /// <summary>
        public BaseGParam TLoopIntegGain
        {
            get { return tLoopIntegGain; }
        }
        /// <summary>
        /// TLoop
        /// <summary>
        public TLoopVirtualParam TLoop
        {
            // Assigning here does not touch items, which keeps the object created with the
            // instance, so GetItems and TLoop can then refer to different objects.
            get { return tLoop; }
            set { tLoop = value; }
        }
        /// <summary>
        /// Fb2
        /// <summary>
        public FeedSymbolParam Fb2
        {
            get { return fb2; }
        }

        /// <summary>
        /// TLoopOutput
        /// <summary>
        public LTLabelParam TLoopOutput
        {
            get { return tLoopOutput; }
        }


        /// <summary>
        /// Each call returns a new array, so changing it leaves items unchanged; the objects inside
        /// are the same instances the properties return.
        /// </summary>
        public BaseGParam[] GetItems()
        {
            return items.ToArray();
        }

        //------------------

        private void Initialize()
        {
            // This order is the order GetItems returns, so code that indexes the array by position
            // depends on it.
            items.AddRange(new BaseGParam[] { plcTorqreSet, plcModeCtrl, analogInput, analogTInsMax,tInsSource
                                    ,speedLimitEn,speedLimitV,innerSpeedLimit,analogSpeedLimitMax
                                    ,ctrlSignal,sLoopOutput,tInsLowpassFilter,torqueLimit,ctrlMode,fb1
                                    ,torqueFb,tLoop,tLoopOutput});
        }

    }
}
