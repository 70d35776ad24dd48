/*
 * Plain record for one object-dictionary entry: a Pn address, an index and sub-index, a name, a
 * data-type code and a default value kept as text. CopyFrom is the only member that does more than
 * store a value.
 */
namespace DriveOscilloscope.DataX
{
    public class ObjectDictionaryItem
    {
        private uint paramPnAddress;
        public uint ParamPnAddress 
        {
            get { return paramPnAddress; }
            set { paramPnAddress = value; }
        }

        private uint paramIndex;
        public uint ParamIndex 
        {
            get { return paramIndex; }
            set { paramIndex = value; }
        }

        private uint paramSubIndex;
        public uint ParamSubIndex 
        {
            get { return paramSubIndex; }
            set { paramSubIndex = value; }
        }

        private string paramName;
        public string ParamName
        {
            get { return paramName; }
            set { paramName = value; }
        }

        private int paramDataType;
        public int ParamDataType
        {
            get { return paramDataType; }
            set { paramDataType = value; }
        }

        private string paramDefaultValue;
        public string ParamDefaultValue
        {
            get { return paramDefaultValue; }
            set { paramDefaultValue = value; }
        }

        /// <summary>
        /// Copies all six fields from another item. Because it is private, only code inside this
        /// class can call it. The string fields end up sharing the same immutable string instances,
        /// and a null odItem throws NullReferenceException.
        /// </summary>
        private void CopyFrom(ObjectDictionaryItem odItem)
        {
            paramPnAddress = odItem.paramPnAddress;
            paramIndex = odItem.paramIndex;
            paramSubIndex = odItem.paramSubIndex;
            paramName = odItem.paramName;
            paramDataType = odItem.paramDataType;
            paramDefaultValue = odItem.paramDefaultValue;
        }
    }
}
