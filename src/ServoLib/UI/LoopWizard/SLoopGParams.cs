/*
 * Groups a fixed set of parameter objects and a fixed set of point arrays behind read-only
 * properties. SLoopGParams creates each parameter object once when its fields are initialized. Its
 * constructor then copies those references into an ordered list that GetItems hands out as a fresh
 * array, so code that walks GetItems and code that uses a named property reach the same instances.
 * Three ushort values sit beside them as plain settable storage, with nothing in this class
 * linking them to the objects. SLoopGParamsPath owns Point arrays whose lengths are fixed here,
 * and callers write coordinates into them in place.
 */
using System.Collections.Generic;

namespace ServoLib.UI.LoopWizard
{
    public class SLoopGParams
    {
        /// <summary>
        /// These are plain backing stores. Nothing in this class reads them or ties them to
        /// SInsSource, CtrlMode or PlcModeCtrl, so keeping them consistent is up to the caller.
        /// </summary>
        private ushort sInsSourceValue = 0;
        private ushort ctrlModeValue = 0;
        private ushort plcModeValue = 0;
        /// <summary>
        /// Each parameter object is created once here and never replaced, because the properties
        /// below have no setters. Types such as InnerSetParam and FeedSymbolParam must be
        /// assignable to BaseGParam, since Initialize puts them into a BaseGParam array.
        /// </summary>
        private BaseGParam analogInput = new BaseGParam();
        private BaseGParam analogSInsMax = new BaseGParam();
        private InnerSetParam innerSpeedSet = new InnerSetParam();
        private CtrlSignalSPParam ctrlSignalSP = new CtrlSignalSPParam();
        private BaseGParam plcSpeedSet = new BaseGParam();
        private BaseGParam plcModeCtrl = new BaseGParam();
        private BaseGParam sInsSource = new BaseGParam();
        private BaseGParam accDec = new BaseGParam();
        private RTLabelParam pLoopOutput = new RTLabelParam();
        private BaseGParam ctrlMode = new BaseGParam();
        private CTLabelParam encoderFBSpeed = new CTLabelParam();
        private BaseGParam encoderFBFilterConst = new BaseGParam();
        private FeedSymbolParam fb1 = new FeedSymbolParam();
        private BaseGParam sInsFFGain = new BaseGParam();
        private BaseGParam sInsFFFilterConst = new BaseGParam();
        private BaseGParam sLoopGain = new BaseGParam();
        private BaseGParam sLoopIntegConst = new BaseGParam();
        private BaseGParam sLoopDifferConst = new BaseGParam();
        private FeedSymbolParam fb2 = new FeedSymbolParam();
        private LTLabelParam sLoopOutput = new LTLabelParam();

        /// <summary>
        /// Ordered view of the parameter objects added by Initialize. It holds the same references
        /// as the fields, not copies.
        /// </summary>
        private List<BaseGParam> items = new List<BaseGParam>();

        /// <summary>
        /// Field initializers run before this body, so when Initialize runs each field it lists
        /// already holds its object and the list receives no nulls.
        /// </summary>
        public SLoopGParams()
        {
            Initialize();
        }

        public ushort SInsSourceValue
        {
            get
            {
                return this.sInsSourceValue;
            }
            set
            {
                this.sInsSourceValue = value;
            }
        }

        public ushort CtrlModeValue
        {
            get
            {
                return this.ctrlModeValue;
            }
            set
            {
                this.ctrlModeValue = value;
            }
        }

        public ushort PlcModeValue
        {
            get
            {
                return this.plcModeValue;
            }
            set
            {
                this.plcModeValue = value;
            }
        }

        /// <summary>
        /// Get-only, like every parameter property here. Callers may change the returned object's
        /// state but cannot swap in another instance, which keeps the field and its entry in items
        /// pointing at the same object.
        /// </summary>
        public BaseGParam AnalogInput
        {
            get { return this.analogInput; }
           
        }

        public BaseGParam AnalogSInsMax
        {
            get { return this.analogSInsMax; }
           
        }

        public InnerSetParam InnerSpeedSet
        {
            get { return this.innerSpeedSet; }
           
        }

        public CtrlSignalSPParam CtrlSignalSP
        {
            get { return this.ctrlSignalSP; }
           
        }

        public BaseGParam PlcSpeedSet
        {
            get { return this.plcSpeedSet; }
           
        }

        public BaseGParam PlcModeCtrl
        {
            get { return this.plcModeCtrl; }
          
        }

        public BaseGParam SInsSource
        {
            get { return this.sInsSource; }
          
        }

        public BaseGParam AccDec
        {
            get { return this.accDec; }
          
        }

        public RTLabelParam PLoopOutput
        {
            get { return this.pLoopOutput; }
          
        }

        public BaseGParam CtrlMode
        {
            get { return this.ctrlMode; }
          
        }

        public CTLabelParam EncoderFBSpeed
        {
            get { return this.encoderFBSpeed; }
           
        }

        public BaseGParam EncoderFBFilterConst
        {
            get { return this.encoderFBFilterConst; }
           
        }

        public FeedSymbolParam Fb1
        {
            get { return this.fb1; }
           
        }

        public BaseGParam SInsFFGain
        {
            get { return this.sInsFFGain; }
            
        }

        public BaseGParam SInsFFFilterConst
        {
            get { return this.sInsFFFilterConst; }
           
        }

        public BaseGParam SLoopGain
        {
            get { return this.sLoopGain; }
           
        }

        public BaseGParam SLoopIntegConst
        {
            get { return this.sLoopIntegConst; }
           
        }

        public BaseGParam SLoopDifferConst
        {
            get { return this.sLoopDifferConst; }
           
        }

        public FeedSymbolParam Fb2
        {
            get { return this.fb2; }
           
        }

        public LTLabelParam SLoopOutput
        {
            get { return this.sLoopOutput; }
            
        }

        /// <summary>
        /// List.ToArray returns a new array on each call, so callers may reorder or overwrite that
        /// array without touching items. The elements are still the shared parameter objects, so
        /// changes made to them show through the properties. The order is the one fixed in
        /// Initialize; for example, index 0 is AnalogInput and index 2 is InnerSpeedSet.
        /// </summary>
        public BaseGParam[] GetItems()
        {
            return this.items.ToArray();
        }

        /// <summary>
        /// Called once, from the constructor. A second call would append the same references again,
        /// and GetItems would then return each of them twice. To make a parameter appear in
        /// GetItems, add a field, a property and an entry in this array at the position where it
        /// should appear.
        /// </summary>
        private void Initialize()
        {
            this.items.AddRange(
                new BaseGParam[] { 
                this.analogInput, this.analogSInsMax, this.innerSpeedSet,this.ctrlSignalSP, this.plcSpeedSet,
                this.plcModeCtrl, this.sInsSource, this.accDec, this.pLoopOutput,this.ctrlMode,
                this.encoderFBSpeed,this.encoderFBFilterConst,this.fb1, this.sInsFFGain, this.sInsFFFilterConst,
                this.sLoopGain,this.sLoopIntegConst, this.fb2,this.sLoopOutput
            });
        }

    }

    /// <summary>
    /// Holds point arrays only. Nothing in this class fills them, so until a caller writes
    /// coordinates, each element is the default Point at (0,0).
    /// </summary>
    public class SLoopGParamsPath
    {

        /// <summary>
        /// Each array is allocated at its final length, and the properties have no setters. A
        /// caller can therefore change the points but not how many there are; a path that needs
        /// more points means changing the length here.
        /// </summary>
        private System.Drawing.Point[] analogSInsMax = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_000 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_001 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_010 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_011 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_100 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_101 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_110 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_111 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sp_SInsSource = new System.Drawing.Point[2];

        private System.Drawing.Point[] plcSpeedSet_PLCCtrlMode = new System.Drawing.Point[2];
        /// <summary>
        /// This array has length 6, while most of its neighbours hold 2. Code writing into these
        /// arrays must respect each array's own length, because writing index 2 of a two-point
        /// array throws IndexOutOfRangeException.
        /// </summary>
        private System.Drawing.Point[] plcCtrlMode_SInsSource = new System.Drawing.Point[6];
        private System.Drawing.Point[] accDec = new System.Drawing.Point[6];
        private System.Drawing.Point[] accDec_CtrlMode = new System.Drawing.Point[2];
        private System.Drawing.Point[] pLoop_CtrlMode = new System.Drawing.Point[4];
        private System.Drawing.Point[] ctrlMode_Fb1 = new System.Drawing.Point[2];
        private System.Drawing.Point[] encoderFbFilterConst = new System.Drawing.Point[2];
        private System.Drawing.Point[] encoderFb_Fb1 = new System.Drawing.Point[2];

        private System.Drawing.Point[] fb1_sLoopGain = new System.Drawing.Point[2];
        private System.Drawing.Point[] sLoopGain_Fb2 = new System.Drawing.Point[2];
        private System.Drawing.Point[] sLoopOuput = new System.Drawing.Point[2];

        /// <summary>
        /// The arrays in this group hold three points each, unlike the two-point arrays above them.
        /// </summary>
        private System.Drawing.Point[] fb1_SLoopIntegConst = new System.Drawing.Point[3];
        private System.Drawing.Point[] sLoopIntegConst_Fb2 = new System.Drawing.Point[3];
        private System.Drawing.Point[] fb1_SLoopDifferConst = new System.Drawing.Point[3];
        private System.Drawing.Point[] sLoopDifferConst_Fb2 = new System.Drawing.Point[3];
        private System.Drawing.Point[] sInsFFGain = new System.Drawing.Point[3];
        private System.Drawing.Point[] sInsFFGain_SInsFFFilterConst = new System.Drawing.Point[2];
        private System.Drawing.Point[] sInsFFFilterConst_Fb2 = new System.Drawing.Point[3];

        /// <summary>
        /// Returns the live array, not a copy. Writes made through this property change what every
        /// other holder of the reference sees.
        /// </summary>
        public System.Drawing.Point[] AnalogSInsMax
        {
            get { return this.analogSInsMax; }
           
        }

        /// <summary>
        /// SP_000 through SP_111 are eight two-point arrays that are handled identically; they
        /// differ only in the name a caller uses to reach them.
        /// </summary>
        public System.Drawing.Point[] SP_000
        {
            get { return this.sp_000; }
            
        }

        public System.Drawing.Point[] SP_001
        {
            get { return this.sp_001; }
          
        }

        public System.Drawing.Point[] SP_010
        {
            get { return this.sp_010; }
           
        }

        public System.Drawing.Point[] SP_011
        {
            get { return this.sp_011; }
            
        }

        public System.Drawing.Point[] SP_100
        {
            get { return this.sp_100; }
            
        }

        public System.Drawing.Point[] SP_101
        {
            get { return this.sp_101; }
           
        }

        public System.Drawing.Point[] SP_110
        {
            get { return this.sp_110; }
           
        }

        public System.Drawing.Point[] SP_111
        {
            get { return this.sp_111; }
          
        }

        public System.Drawing.Point[] SP_SInsSource
        {
            get { return this.sp_SInsSource; }
          
        }


        /// <summary>
        /// Like the other path properties, this one hands back the array allocated in the field
        /// declaration above, so its length is fixed to what is declared there.
        /// </summary>
        public System.Drawing.Point[] PlcSpeedSet_PLCCtrlMode
        {
            get { return this.plcSpeedSet_PLCCtrlMode; }
           
        }

        public System.Drawing.Point[] PlcCtrlMode_SInsSource
        {
            get { return this.plcCtrlMode_SInsSource; }
           
        }

        public System.Drawing.Point[] AccDec
        {
            get { return this.accDec; }
          
        }

        public System.Drawing.Point[] AccDec_CtrlMode
        {
            get { return this.accDec_CtrlMode; }
           
        }

        public System.Drawing.Point[] PLoop_CtrlMode
        {
            get { return this.pLoop_CtrlMode; }
          
        }

        public System.Drawing.Point[] CtrlMode_Fb1
        {
            get { return this.ctrlMode_Fb1; }
          
        }

        public System.Drawing.Point[] EncoderFbFilterConst
        {
            get { return this.encoderFbFilterConst; }
           
        }

        public System.Drawing.Point[] EncoderFb_Fb1
        {
            get { return this.encoderFb_Fb1; }
            
        }

        public System.Drawing.Point[] Fb1_sLoopGain
        {
            get { return this.fb1_sLoopGain; }
            
        }

        public System.Drawing.Point[] SLoopGain_Fb2
        {
            get { return this.sLoopGain_Fb2; }
           
        }

        public System.Drawing.Point[] SLoopOuput
        {
            get { return this.sLoopOuput; }

        }

        public System.Drawing.Point[] Fb1_SLoopIntegConst
        {
            get { return this.fb1_SLoopIntegConst; }
           
        }

        public System.Drawing.Point[] SLoopIntegConst_Fb2
        {
            get { return this.sLoopIntegConst_Fb2; }
           
        }

        public System.Drawing.Point[] Fb1_SLoopDifferConst
        {
            get { return this.fb1_SLoopDifferConst; }
         
        }

        public System.Drawing.Point[] SLoopDifferConst_Fb2
        {
            get { return this.sLoopDifferConst_Fb2; }
            
        }

        public System.Drawing.Point[] SInsFFGain
        {
            get { return this.sInsFFGain; }
           
        }

        public System.Drawing.Point[] SInsFFGain_SInsFFFilterConst
        {
            get { return this.sInsFFGain_SInsFFFilterConst; }
           
        }

        /// <summary>
        /// Three points, matching sInsFFGain and the other three-point arrays declared alongside
        /// it.
        /// </summary>
        public System.Drawing.Point[] SInsFFFilterConst_Fb2
        {
            get { return this.sInsFFFilterConst_Fb2; }
         
        }
    }
}
