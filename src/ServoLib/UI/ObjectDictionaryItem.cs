/*
 * Holds one object dictionary entry: register address, index, sub-index, data type code, display
 * name and default value text. Each is exposed as a plain get/set property with no checks.
 * CopyFrom overwrites all six fields from another item, and because it is private only code in
 * this class can call it.
 */
namespace ServoLib.UI {
	public class ObjectDictionaryItem {
		#region Field

		private uint paramPnAddress;
		/// <summary>
		/// Index and sub-index are unsigned, and ObjectDictionaryInfo turns them into decimal text
		/// for its lookup keys.
		/// </summary>
		private uint paramIndex;
		private uint paramSubIndex;
		private int paramDataType;
		private string paramName;
		private string paramDefaultValue;

		#endregion

		#region Attribute

		public uint ParamPnAddress {
			get { return paramPnAddress; }
			set { paramPnAddress = value; }
		}

		public uint ParamIndex {
			get { return paramIndex; }
			set { paramIndex = value; }
		}

		public uint ParamSubIndex {
			get { return paramSubIndex; }
			set { paramSubIndex = value; }
		}

		public string ParamName {
			get { return paramName; }
			set { paramName = value; }
		}
		public int ParamDataType {
			get { return paramDataType; }
			set { paramDataType = value; }
		}

		public string ParamDefaultValue {
			get { return paramDefaultValue; }
			set { paramDefaultValue = value; }
		}

		#endregion

		#region Private Method

		private void CopyFrom(ObjectDictionaryItem odItem) {
			paramPnAddress = odItem.paramPnAddress;
			paramIndex = odItem.paramIndex;
			paramSubIndex = odItem.paramSubIndex;
			paramName = odItem.paramName;
			paramDataType = odItem.paramDataType;
			paramDefaultValue = odItem.paramDefaultValue;
		}

		#endregion
	}
}
