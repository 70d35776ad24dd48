/*
 * Holds the vertex arrays of the connector lines between blocks of the torque-loop diagram, one
 * array per connection, named after its two end blocks. Every array starts with all points at
 * (0,0), because new System.Drawing.Point() is the default point. Nothing here computes
 * coordinates, so other code must fill them in. Each property has only a getter and returns the
 * same array every time, so callers write coordinates into it in place and cannot change its
 * length. The vertex count per connection is fixed here: two for most, three or four for some, and
 * six for one.
 */
namespace ServoLib.UI.LoopWizard
{
    //--------------------------------------
    // 转矩回路信息参数类
    //---------------
    public class TLoopGParamsPath
    {
        // AIN >> ATI
        private System.Drawing.Point[] ain_AnalogTInsMax = new System.Drawing.Point[] { new System.Drawing.Point() ,new System.Drawing.Point()};
        /// <summary>
        /// Point is a struct stored in an array, so writing Ain_AnalogTInsMax[0].X = 10 changes the
        /// stored point without any setter.
        /// </summary>
        public System.Drawing.Point[] Ain_AnalogTInsMax
        {
            // The array is not copied, so every holder of this reference sees later writes to it.
            get { return ain_AnalogTInsMax; }
        }

        // ATI >> TIS
        private System.Drawing.Point[] analogTInsMax_TInsSource = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(),new  System.Drawing.Point(),new  System.Drawing.Point()};
        /// <summary>
        /// Four vertices; indexes 0 to 3 must all be set, or the unset ones stay at (0,0).
        /// </summary>
        public System.Drawing.Point[] AnalogTInsMax_TInsSource
        {
            get { return analogTInsMax_TInsSource; }
        }

        // PTS  >> OTC
        private System.Drawing.Point[] plcTorqueSet_PLCCtrlMode = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] PlcTorqueSet_PLCCtrlMode
        {
            get { return plcTorqueSet_PLCCtrlMode; }
        }


        // OTC >> TIS
        private System.Drawing.Point[] plcCtrlMode_TInsSource = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point() };
        /// <summary>
        /// Four vertices, like AnalogTInsMax_TInsSource, which ends at the same block.
        /// </summary>
        public System.Drawing.Point[] PLCCtrlMode_TInsSource
        {
            get { return plcCtrlMode_TInsSource; }
        }

        // TIS  >> SLV
        private System.Drawing.Point[] tInsSource_SLimitV = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TInsSource_SLimitV
        {
            get { return tInsSource_SLimitV; }
        }

        // ASL  >> SLAMax
        private System.Drawing.Point[] ain_AnalogSLimitMax = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] Ain_AnalogSLimitMax
        {
            get { return ain_AnalogSLimitMax; }
        }

        // SLV  >> CMD  000
        private System.Drawing.Point[] sp_000 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        /// <summary>
        /// SP_000 to SP_111 are eight connections from the same source block, told apart by the
        /// three-digit binary suffix in their comments. All have two vertices except SP_111.
        /// </summary>
        public System.Drawing.Point[] SP_000
        {
            get { return sp_000; }
        }

        // SLV  >> CMD  001
        private System.Drawing.Point[] sp_001 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_001
        {
            get { return sp_001; }
        }

        // SLV  >> CMD  010
        private System.Drawing.Point[] sp_010 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_010
        {
            get { return sp_010; }
        }

        // SLV  >> CMD  011
        private System.Drawing.Point[] sp_011 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_011
        {
            get { return sp_011; }
        }

        // SLV  >> CMD  100
        private System.Drawing.Point[] sp_100 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_100
        {
            get { return sp_100; }
        }

        // SLV  >> CMD  101
        private System.Drawing.Point[] sp_101 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_101
        {
            get { return sp_101; }
        }

        // SLV  >> CMD  110
        private System.Drawing.Point[] sp_110 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SP_110
        {
            get { return sp_110; }
        }

        // SLV  >> CMD  111
        private System.Drawing.Point[] sp_111 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point() };
        /// <summary>
        /// The only SP_ array with four vertices, so code that handles the eight alike must not
        /// assume a length of two.
        /// </summary>
        public System.Drawing.Point[] SP_111
        {
            get { return sp_111; }
        }

        // SLV  >> OTC
        private System.Drawing.Point[] sLimitV_CtrlMode = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point()
                        , new System.Drawing.Point(), new System.Drawing.Point()};
        /// <summary>
        /// Six vertices, the most of any array here; index 5 is its last point.
        /// </summary>
        public System.Drawing.Point[] SLimitV_CtrlMode
        {
            get { return sLimitV_CtrlMode; }
        }


        // CMD  >> STO
        private System.Drawing.Point[] sLoopOutput_TInsLowpass = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] SLoopOutput_TInsLowpass
        {
            get { return sLoopOutput_TInsLowpass; }
        }

        // STO  >> MRSF1
        private System.Drawing.Point[] tInsLowpass_MRSF1 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TInsLowpass_MRSF1
        {
            get { return tInsLowpass_MRSF1; }
        }

        // MRSF1  >> MRSF2  
        private System.Drawing.Point[] mRSF1_MRSF2 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] MRSF1_MRSF2
        {
            get { return mRSF1_MRSF2; }
        }

        // MRSF2  >> TLMT  
        private System.Drawing.Point[] mRSF2_TLimit = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] MRSF2_TLimit
        {
            get { return mRSF2_TLimit; }
        }

        // STO  >> TLMT  
        private System.Drawing.Point[] tInsLowpass_TLimit = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        /// <summary>
        /// Starts at the same block as TInsLowpass_MRSF1, so the two arrays share a start point.
        /// </summary>
        public System.Drawing.Point[] TInsLowpass_TLimit
        {
            get { return tInsLowpass_TLimit; }
        }

        // TLMT >> OTC
        private System.Drawing.Point[] tLimit_CtrlMode = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(), 
                    new System.Drawing.Point(), new System.Drawing.Point()};
        /// <summary>
        /// Four vertices, matching the other connections that end at the same block,
        /// PLCCtrlMode_TInsSource excepted.
        /// </summary>
        public System.Drawing.Point[] TLimit_CtrlMode
        {
            get { return tLimit_CtrlMode; }
        }

        // TFD  >> FB1
        private System.Drawing.Point[] tFb_Fb1 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TFb_Fb1
        {
            get { return tFb_Fb1; }
        }

        // OTC  >> FB1
        private System.Drawing.Point[] ctrlMode_Fb1 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] CtrlMode_Fb1
        {
            get { return ctrlMode_Fb1; }
        }

        // FB1  >> TPropG 
        private System.Drawing.Point[] fb1_TLoopGain = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] Fb1_TLoopGain
        {
            get { return fb1_TLoopGain; }
        }

        // TPropG  >> FB2 
        private System.Drawing.Point[] tLoopGain_Fb2 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TLoopGain_Fb2
        {
            get { return tLoopGain_Fb2; }
        }

        // FB2  >> TloopOutput  
        private System.Drawing.Point[] fb2_tLoopOutput = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] Fb2_tLoopOutput
        {
            get { return fb2_tLoopOutput; }
        }

        // OTC  >> TFFGain  
        private System.Drawing.Point[] tInsFFGain = new System.Drawing.Point[] { new System.Drawing.Point(),new System.Drawing.Point(),new System.Drawing.Point()};
        /// <summary>
        /// Shares its name with TLoopGParams.TInsFFGain but holds three path vertices, not a
        /// parameter object.
        /// </summary>
        public System.Drawing.Point[] TInsFFGain
        {
            get { return tInsFFGain; }
        }

        // TFFGain  >> TFFFilter  
        private System.Drawing.Point[] tInsFFGain_TInsFFFilter = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TInsFFGain_TInsFFFilter
        {
            get { return tInsFFGain_TInsFFFilter; }
        }

        // TFFFilter  >> FB2
        private System.Drawing.Point[] tInsFFFilter_Fb2 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point() };
        public System.Drawing.Point[] TInsFFFilter_Fb2
        {
            get { return tInsFFFilter_Fb2; }
        }

        // FB1  >> TLoopIGain  
        private System.Drawing.Point[] fb1_TLoopIGain = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(),new System.Drawing.Point() };
        /// <summary>
        /// Three vertices, as does TLoopIGain_Fb2 below.
        /// </summary>
        public System.Drawing.Point[] Fb1_TLoopIGain
        {
            get { return fb1_TLoopIGain; }
        }

        // TLoopIGain  >> FB2  
        private System.Drawing.Point[] tLoopIGain_Fb2 = new System.Drawing.Point[] { new System.Drawing.Point(), new System.Drawing.Point(), new System.Drawing.Point() };
        /// <summary>
        /// Ends at the same block as TLoopGain_Fb2 and TInsFFFilter_Fb2, so their last points share
        /// one block.
        /// </summary>
        public System.Drawing.Point[] TLoopIGain_Fb2
        {
            get { return tLoopIGain_Fb2; }
        }
    }
}
