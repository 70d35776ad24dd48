/*
 * Holds the fields that every product record shares: internal ID, model strings, series and model
 * ID. It also provides predicates that sort a record into a product family by testing its model ID
 * against fixed enum members. Subclasses add their own fields, and Match can be overridden to
 * compare them.
 */
namespace IXRANEX.ProductInfo
{
    public class ProductInfoBase
    {
        /// <summary>
        /// Defaults: ID 0, empty model strings, series "NA" and model ID NA. With these values
        /// every family predicate below returns false.
        /// </summary>
        protected uint internalID;
        protected string internalModel = "";
        protected PLCModelID plcID = PLCModelID.NA;
        protected string series = "NA";
        protected string visibleModel = "";

        public uint InternalID
        {
            get
            {
                return internalID;
            }
            set
            {
                internalID = value;
            }
        }

        public string InternalModel
        {
            get
            {
                return internalModel;
            }
            set
            {
                internalModel = value;
            }
        }

        public PLCModelID PlcID
        {
            get
            {
                return plcID;
            }
            set
            {
                plcID = value;
            }
        }

        public string Series
        {
            get
            {
                return series;
            }
            set
            {
                series = value;
            }
        }

        public string VisibleModel
        {
            get
            {
                return visibleModel;
            }
            set
            {
                visibleModel = value;
            }
        }

        public bool IsPC1M()
        {
            return plcID == PLCModelID.PCM_1M;
        }

        /// <summary>
        /// Covers the three small controllers and both thermo-controller models, so it is true for
        /// some records where IsPLC is false.
        /// </summary>
        public bool Is_PC1M_PC2M_PC2MU()
        {
            return plcID == PLCModelID.PCM_1M || plcID == PLCModelID.PCM_2M || plcID == PLCModelID.PCM_2MU || plcID == PLCModelID.PCM_2MU_TC08 || plcID == PLCModelID.PCM_2MU_PT08;
        }
        public bool IsPC3M()
        {
            return plcID == PLCModelID.PCM_3M;
        }

        public bool IsPLC()
        {
            return plcID == PLCModelID.PCM_1M || plcID == PLCModelID.PCM_2M || plcID == PLCModelID.PCM_2MU || plcID == PLCModelID.PCM_3M;
        }

        public bool IsPTC()
        {
            return plcID == PLCModelID.PCM_2MU_TC08 || plcID == PLCModelID.PCM_2MU_PT08;
        }

        public bool IsDrive()
        {
            return plcID == PLCModelID.DRIVE_BASIC || plcID == PLCModelID.DRIVE_SMART;
        }

        /// <summary>
        /// Rounds otherPlcID down to a multiple of 1000 before comparing. For example, 21034 / 1000
        /// gives 21, then 21 * 1000 gives 21000, which must equal the numeric value of plcID.
        /// </summary>
        public bool MatchPlcID(ushort otherPlcID)
        {
            return (ushort)plcID == ((otherPlcID / 1000)* 1000);
        }

        /// <summary>
        /// Equal only when both the ID and the model string match. Series, visible model and model
        /// ID are ignored, and null gives false.
        /// </summary>
        public virtual bool Match(ProductInfoBase other)
        {
            if (other == null)
            {
                return false;
            }

            return (internalID == other.internalID) && (internalModel == other.internalModel);
        }
    }
}
