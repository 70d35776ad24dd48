/*
 * Keeps a catalogue of drive object dictionary entries in named groups and finds an entry by its
 * index and sub-index. Protected methods do the loading: a Load method replaces the shared group
 * field with a fresh group, passes each entry through Add, and finally appends that group to
 * groupList. Add writes only into whatever group the field holds at that moment. Each group keeps
 * its items in a list, plus a dictionary from "index-subIndex" text keys to list positions.
 * Contain walks the groups in load order through those dictionaries.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.UI {
	public class ObjectDictionaryInfo {
		#region Field

		/// <summary>
		/// Groups are kept in the order they were loaded. Contain scans them in that order, so a
		/// key present in two groups resolves to the earlier one.
		/// </summary>
		protected List<ObjectDictionaryGroup> groupList = new List<ObjectDictionaryGroup>();
		/// <summary>
		/// This is the group that Add is currently filling. The initial instance is never put into
		/// groupList. Each Load method replaces it before adding entries, so items added through
		/// Add before any Load call are not seen by Contain, GroupCount or GroupList.
		/// </summary>
		protected ObjectDictionaryGroup group = new ObjectDictionaryGroup();

		#endregion

		#region Attribute

		public int GroupCount {
			get {
				// The field initializer never leaves the list null, but the field is protected and
				// a subclass could assign null. In that case the count is reported as 0 instead of
				// throwing.
				if (groupList != null) {
					return groupList.Count;
				}
				else {
					return 0;
				}
			}
		}

		/// <summary>
		/// This hands out the live list, not a copy, so a caller that adds or removes groups
		/// changes what Contain searches.
		/// </summary>
		public List<ObjectDictionaryGroup> GroupList {
			get { return groupList; }
		}

		#endregion

		#region Public Method
		
		/// <summary>
		/// The lookup key is the decimal text of both numbers joined by a hyphen, the same format
		/// Add uses. For example, idx 0x607D with subIdx 1 gives "24701-1". The first group whose
		/// dictionary holds the key wins.
		/// </summary>
		public ObjectDictionaryItem Contain(int idx, int subIdx) {
			foreach (ObjectDictionaryGroup g in groupList) {
				// The key is rebuilt for the indexer on the next line. Both strings must stay
				// identical or the indexer would look up a different entry than the one just
				// tested.
				if (g.ODDict.ContainsKey(idx.ToString() + "-" + subIdx.ToString())) {
					// The dictionary value is used directly as a position in that group's Items.
					// It points at the right item only while every stored position matches the
					// item's real place in the list, which Add leaves to its caller.
					return g.Items[g.ODDict[idx.ToString() + "-" + subIdx.ToString()]];
				}
			}

			// Null is returned when no group holds the key, including when nothing has been loaded
			// yet.
			return null;
		}

		#endregion

		#region Protected Method

		/// <summary>
		/// Appends the item to the current group and records its key together with the position the
		/// caller supplies. listIndex must equal the item's position in group.Items, which is the
		/// item count before this call. Any other value makes Contain return a different item, or
		/// fail on an out-of-range position. Two items with the same index and sub-index produce
		/// the same key.
		/// </summary>
		protected void Add(ObjectDictionaryItem objectDictionaryItem, int listIndex)
		{
			group.Items.Add(objectDictionaryItem);
			// The key is formed from the uint index and sub-index in decimal, so 0x603F sub-index
			// 0 becomes "24639-0", matching what Contain builds from its int arguments.
			group.ODDict.Add(objectDictionaryItem.ParamIndex.ToString() + "-" + objectDictionaryItem.ParamSubIndex.ToString(), listIndex);
		}

		/// <summary>
		/// Builds a group named "CiA402" from a fixed table of 67 entries. Each entry carries a
		/// register address, an object index and sub-index, a localized name, a data type code and
		/// a default value as text. The group is appended to groupList at the end. Calling this
		/// twice appends a second identical group, and Contain keeps returning items from the first
		/// one.
		/// </summary>
		protected void LoadCiA402_620()
		{
			int listIndex = 0;
			ObjectDictionaryItem odItem = new ObjectDictionaryItem();

			// Positions are counted per group, so the count restarts at 0 to match the empty Items
			// list of the group created next.
			listIndex = 0;
			// Replacing the shared field is what sends the following Add calls into this group.
			group = new ObjectDictionaryGroup();
			group.GroupName = "CiA402";

			#region CiA402

			// Every entry follows the same steps: a fresh item, its fields, Add at the current
			// position, then listIndex++. A fresh instance is needed because the list stores
			// references, so reusing one object would make every slot show the last values
			// written. This first entry lands at position 0 under key "24639-0".
			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A98;
			odItem.ParamIndex = 0x603F;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ErrorCode");
			odItem.ParamDataType = 2;
			// ParamDefaultValue is free text. Most entries hold decimal numbers, a few use a 0x
			// prefix, and some, such as the status word below, hold "--". Anything that parses it
			// must handle all three forms.
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A99;
			odItem.ParamIndex = 0x6040;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ControlWord");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9A;
			odItem.ParamIndex = 0x6041;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_StatusWord");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "--";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9B;
			odItem.ParamIndex = 0x605A;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_QuickStopOptionCode");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9C;
			odItem.ParamIndex = 0x605C;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_DisableOperationOptionCode");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9D;
			odItem.ParamIndex = 0x605E;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_FaultReactionOptionCode");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9E;
			// Entries are listed in ascending index and then sub-index, and their register
			// addresses rise in the same order. As a result, list position, key order and address
			// order all agree.
			odItem.ParamIndex = 0x6060;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ModesOfOperation");
			odItem.ParamDataType = 6;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3A9F;
			odItem.ParamIndex = 0x6061;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ModesOfOperationDisplay");
			odItem.ParamDataType = 6;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AA0;
			odItem.ParamIndex = 0x6064;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_PositionActualValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "--";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			// Addresses follow on without gaps. An entry of data type 1, 2, 6 or 7 is followed by
			// the next address, and one of type 3 or 8 by the address two higher. Here 0x3AA0
			// (type 8) is followed by 0x3AA2. Inserting or retyping an entry therefore shifts the
			// spacing for every address after it.
			odItem.ParamPnAddress = 0x3AA2;
			odItem.ParamIndex = 0x6065;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_FollowingErrorWindow");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "6291456";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AA4;
			odItem.ParamIndex = 0x6066;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_FollowingErrorTimeOut");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AA5;
			odItem.ParamIndex = 0x6067;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_PositionWindow");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "700";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AA7;
			odItem.ParamIndex = 0x6068;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_PositionWindowTime");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AA8;
			odItem.ParamIndex = 0x606C;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityActualValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "--";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAA;
			odItem.ParamIndex = 0x606D;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityWindow");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "100";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAB;
			odItem.ParamIndex = 0x606E;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityWindowTime");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "20";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAC;
			odItem.ParamIndex = 0x606F;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityThreshold");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "10";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAD;
			odItem.ParamIndex = 0x6070;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityThresholdTime");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAE;
			odItem.ParamIndex = 0x6071;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TargetTorque");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AAF;
			odItem.ParamIndex = 0x6072;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MaxTorque");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "3000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AB0;
			odItem.ParamIndex = 0x6077;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TorqueActualValue");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AB1;
			odItem.ParamIndex = 0x607A;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TargetPosition");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AB3;
			odItem.ParamIndex = 0x607C;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_HomeOffset");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AB5;
			odItem.ParamIndex = 0x607D;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_SoftwarePositionLimit");
			// Sub-index 0 of a multi-part object comes first, and its default equals how many
			// sub-indexes follow it in this table. Here it is "2", for the limits at sub-indexes 1
			// and 2. The same holds later for 0x6091, 0x6099, 0x60C2 and 0x60FE (two each) and
			// 0x60C1 (one).
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			// The three 0x607D entries differ only in sub-index, which keeps their keys "24701-0",
			// "24701-1" and "24701-2" distinct within the group's dictionary.
			odItem.ParamPnAddress = 0x3AB6;
			odItem.ParamIndex = 0x607D;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_MinSoftwarePositionLimit");
			odItem.ParamDataType = 8;
			// The minimum and maximum defaults span the full signed 32-bit range, -2147483648 up
			// to 2147483647 in the next entry.
			odItem.ParamDefaultValue = "-2147483648";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AB8;
			odItem.ParamIndex = 0x607D;
			odItem.ParamSubIndex = 0x02;
			odItem.ParamName = GetUiText("OD_CiA402_MaxSoftwarePositionLimit");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "2147483647";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ABA;
			odItem.ParamIndex = 0x607E;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_Polarity");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ABB;
			odItem.ParamIndex = 0x607F;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MaxProfileVelocity");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "13107200";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ABD;
			odItem.ParamIndex = 0x6080;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MaxMotorSpeed");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "10000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ABF;
			odItem.ParamIndex = 0x6081;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ProfileVelocity");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "131072 ";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AC1;
			odItem.ParamIndex = 0x6083;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ProfileAcceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "13107200";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AC3;
			odItem.ParamIndex = 0x6084;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ProfileDeceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "13107200";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AC5;
			odItem.ParamIndex = 0x6085;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_QuickStopDeceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "1048576000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AC7;
			odItem.ParamIndex = 0x6086;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MotionProfileType");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AC8;
			odItem.ParamIndex = 0x6087;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TorqueSlope");
			odItem.ParamDataType = 3;
			// The default is the largest unsigned 32-bit value, 4294967295.
			odItem.ParamDefaultValue = "4294967295";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ACA;
			odItem.ParamIndex = 0x6091;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_GearRatioMaxIndex");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			// These entries share index 0x6091 (decimal 24721), giving keys "24721-0", "24721-1"
			// and "24721-2" at consecutive positions.
			odItem.ParamPnAddress = 0x3ACB;
			odItem.ParamIndex = 0x6091;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_GearMolecule");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ACD;
			odItem.ParamIndex = 0x6091;
			odItem.ParamSubIndex = 0x02;
			odItem.ParamName = GetUiText("OD_CiA402_GearDenom");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ACF;
			odItem.ParamIndex = 0x6098;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_HomingMethod");
			odItem.ParamDataType = 6;
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD0;
			odItem.ParamIndex = 0x6099;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_HomingSpeedsMaxSubIndex");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD1;
			odItem.ParamIndex = 0x6099;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_HomingHighSpeed");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "1310720";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD3;
			odItem.ParamIndex = 0x6099;
			odItem.ParamSubIndex = 0x02;
			odItem.ParamName = GetUiText("OD_CiA402_HomingLowSpeed");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "131072";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD5;
			odItem.ParamIndex = 0x609A;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_HomingAcceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "13107200";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD7;
			odItem.ParamIndex = 0x60B0;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_PositionOffset");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AD9;
			odItem.ParamIndex = 0x60B1;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_VelocityOffset");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ADB;
			odItem.ParamIndex = 0x60B2;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TorqueOffset");
			odItem.ParamDataType = 7;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ADC;
			odItem.ParamIndex = 0x60B8;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbeFunction");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ADD;
			odItem.ParamIndex = 0x60B9;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbeStatus");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3ADE;
			odItem.ParamIndex = 0x60BA;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbePos1PosValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE0;
			odItem.ParamIndex = 0x60BB;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbePos1NegValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE2;
			odItem.ParamIndex = 0x60BC;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbePos2PosValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE4;
			odItem.ParamIndex = 0x60BD;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TouchProbePos2NegValue");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE6;
			odItem.ParamIndex = 0x60C1;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_InterpolationDataRecordMaxSubIndex");
			odItem.ParamDataType = 1;
			// Unlike the other sub-index 0 entries here, this default is "1", because only one
			// sub-index follows under 0x60C1.
			odItem.ParamDefaultValue = "1";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE7;
			odItem.ParamIndex = 0x60C1;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_DisplacementOfInterpolation");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AE9;
			odItem.ParamIndex = 0x60C2;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_InterpolationTimePeriodMaxSubIndex");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AEA;
			odItem.ParamIndex = 0x60C2;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_InterpolateTheCycleTimeConstant");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "10";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AEB;
			odItem.ParamIndex = 0x60C2;
			odItem.ParamSubIndex = 0x02;
			odItem.ParamName = GetUiText("OD_CiA402_InterpolationCycleTimeUnit");
			odItem.ParamDataType = 6;
			odItem.ParamDefaultValue = "-3";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AEC;
			odItem.ParamIndex = 0x60C5;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MaxAcceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "2147483467";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AEE;
			odItem.ParamIndex = 0x60C6;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_MaxDeceleration");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "2147483467";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF0;
			odItem.ParamIndex = 0x60E0;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ForwardTorqueLimitation");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "3000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF1;
			odItem.ParamIndex = 0x60E1;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_ReverseTorqueLimitation");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "3000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF2;
			odItem.ParamIndex = 0x60FD;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_DigitalInputs");
			odItem.ParamDataType = 2;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF3;
			odItem.ParamIndex = 0x60FE;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_DigitalOutputMaxSubIndex");
			odItem.ParamDataType = 1;
			odItem.ParamDefaultValue = "2";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF4;
			odItem.ParamIndex = 0x60FE;
			odItem.ParamSubIndex = 0x01;
			odItem.ParamName = GetUiText("OD_CiA402_DIOC");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF6;
			odItem.ParamIndex = 0x60FE;
			odItem.ParamSubIndex = 0x02;
			odItem.ParamName = GetUiText("OD_CiA402_DigitalOutputBitmask");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "0x00FF0000";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			odItem.ParamPnAddress = 0x3AF8;
			odItem.ParamIndex = 0x60FF;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_TargetVelocity");
			odItem.ParamDataType = 8;
			odItem.ParamDefaultValue = "0";
			Add(odItem, listIndex);
			listIndex++;

			odItem = new ObjectDictionaryItem();
			// This is the last entry, at position 66. After its Add, listIndex is 67, equal to the
			// group's item count.
			odItem.ParamPnAddress = 0x3AFA;
			odItem.ParamIndex = 0x6502;
			odItem.ParamSubIndex = 0;
			odItem.ParamName = GetUiText("OD_CiA402_SupportedDriveModes");
			odItem.ParamDataType = 3;
			odItem.ParamDefaultValue = "0x6D";
			Add(odItem, listIndex);
			listIndex++;

			#endregion CiA402

			// The group becomes visible to Contain, GroupCount and GroupList only here, after all
			// of its entries are in place.
			groupList.Add(group);
		}

		#endregion

		#region Private Method

		/// <summary>
		/// Names are fetched once, when each entry is built, so ParamName keeps the text of
		/// whatever language was active at load time.
		/// </summary>
		private String GetUiText(String stringName) {
			return LanguageX.LanguageManager.GetCommonString(stringName);
		}

		#endregion
	}
}
