/*
 * Builds the communication part of an object dictionary table as a subclass of
 * ObjectDictionaryInfo, after the inherited CiA 402 loader has run. LoadCommunication_620_ECAT
 * fills six groups: RPDO mapping objects 0x1600 and 0x1701 to 0x1705, TPDO mapping objects 0x1A00
 * and 0x1B01 to 0x1B04, and the assignment objects 0x1C12 and 0x1C13. Each entry gets its own
 * ObjectDictionaryItem with an address, index, sub-index, localized name, data type and default
 * value, and is passed to the inherited Add with a row counter. The group and groupList members
 * come from the base class and are not declared here. Each group is created, filled with items,
 * and only then appended to groupList, so the order of the blocks in the method is the order of
 * the groups.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.UI;
using SourceGrid;
using SourceGrid.Cells.Editors;

namespace ServoLib.UI
{
	/// <summary>
	/// Holds no fields of its own. Every entry is created in the constructor, so a new instance is
	/// fully loaded as soon as it is built. Callers never make a second load call.
	/// </summary>
	public class ObjectDictionaryInfo_620ECAT : ObjectDictionaryInfo
	{
		/// <summary>
		/// Runs both loaders in a fixed order. Any groups the CiA 402 loader appends come before
		/// the six communication groups, because LoadCommunication_620_ECAT only ever appends to
		/// groupList.
		/// </summary>
		public ObjectDictionaryInfo_620ECAT()
		{
			
			// Inherited, with no parameters. It runs first, so anything it leaves in the shared
			// group and groupList members is already there when the communication loader starts.
			this.LoadCiA402_620();
			// Runs second. It replaces the shared group reference with a new ObjectDictionaryGroup
			// before it adds any item, so it does not depend on the group the previous loader left
			// behind.
			this.LoadCommunication_620_ECAT();
			
		}
		
		/// <summary>
		/// Straight-line code with no loops or branches. Each entry is one block of the same seven
		/// steps. Every block ends with Add(item, row) and row++. Each group ends with
		/// groupList.Add(group). To insert an entry, copy a block inside the right group and keep
		/// its address, sub-index and count in line with its neighbours.
		/// </summary>
		private void LoadCommunication_620_ECAT()
		{
			// Row position passed to Add. It is reset to zero at the start of every group, so
			// positions count within one group and not across the whole dictionary. For example,
			// the first item of 0x1A00 is sent with row 0 even though fifty-one items came before
			// it in 0x1600.
			int row = 0;
			ObjectDictionaryItem item = new ObjectDictionaryItem();
			row = 0;
			// The group field is shared through the base class. Assigning a fresh
			// ObjectDictionaryGroup here begins a new group. Every Add that follows, up to the
			// next groupList.Add, belongs to this block.
			group = new ObjectDictionaryGroup();
			// The group label is plain text and is separate from the numeric ParamIndex on the
			// items. Here the two match, but later groups such as "1700h" hold items whose indices
			// are 0x1701 to 0x1705.
			group.GroupName = "1600h";//index of group
			
			item = new ObjectDictionaryItem();
			// Addresses in this group start at 14200 for sub-index 0. They then step by two for
			// each UNSIGNED32 entry: 14201, 14203, 14205 and so on. The sub-index n entry
			// therefore sits at 14201 + 2·(n−1). An inserted entry must keep this spacing, or it
			// reuses an address already taken by a neighbour.
			item.ParamPnAddress = 14200;
			// 0x1600 is the first RPDO mapping object in the CANopen receive-mapping range
			// 0x1600–0x17FF. Every item in this block carries this same index and differs only in
			// sub-index.
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x00;
			// The name is a fixed prefix joined directly to localized text from GetUiText, with
			// nothing placed between them. Any space between "1st RPDO" and the translated phrase
			// must come from the language string itself.
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_NumberOfMappings");//1600h
			// Sub-index 0 is the only UNSIGNED8 item in each mapping object. All other sub-indices
			// in the 0x16xx, 0x17xx, 0x1Axx and 0x1Bxx groups are UNSIGNED32 mapping entries.
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Default count of 0x04 matches the four non-zero mapping entries at sub-indices 0x01
			// to 0x04. Sub-indices 0x05 to 0x32 default to "0x0", so they lie past the count.
			item.ParamDefaultValue = "0x04";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14201;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x01;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// In the CANopen mapping-entry layout, the top 16 bits hold the mapped object index,
			// the next 8 bits its sub-index, and the low 8 bits a length field. Split that way,
			// 0x60400016 gives index 0x6040, sub-index 0x00 and low byte 0x16.
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14203;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x02;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x607A, sub-index 0x00, low byte 0x32. This is the first default
			// here whose low byte is 0x32 rather than 0x16.
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14205;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x03;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60B8, sub-index 0x00, low byte 0x16. The next entry maps a
			// different sub-index of the same object.
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14207;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x04;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60B8, sub-index 0x01, low byte 0x32. It shares its index with
			// sub-index 0x03, so two entries of one object can sit in the same mapping list.
			item.ParamDefaultValue = "0x60B80132";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14209;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x05;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// From sub-index 0x05 onward, every default is "0x0", all the way to 0x32. The count
			// at sub-index 0 stops at 4, so these all-zero slots are listed with zero defaults and
			// come after the counted entries.
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14211;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x06;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14213;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x07;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14215;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x08;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14217;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x09;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14219;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0A;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14221;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0B;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14223;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0C;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14225;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0D;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14227;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0E;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14229;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x0F;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Address check at the midpoint: sub-index 0x10 is 16, and 14201 + 2·15 = 14231. This
			// agrees with the value set here.
			item.ParamPnAddress = 14231;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x10;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14233;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x11;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14235;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x12;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14237;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x13;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14239;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x14;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14241;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x15;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14243;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x16;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14245;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x17;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14247;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x18;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14249;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x19;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14251;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1A;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14253;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1B;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14255;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1C;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14257;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1D;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14259;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1E;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14261;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x1F;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Sub-index 0x20 is 32, and 14201 + 2·31 = 14263. The two-per-entry spacing still
			// holds at this point.
			item.ParamPnAddress = 14263;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x20;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14265;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x21;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14267;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x22;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14269;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x23;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14271;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x24;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14273;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x25;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14275;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x26;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14277;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x27;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14279;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x28;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14281;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x29;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14283;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2A;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14285;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2B;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14287;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2C;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14289;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2D;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14291;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2E;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14293;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x2F;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14295;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x30;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14297;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x31;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Last mapping slot of 0x1600. Sub-index 0x32 is 50, and 14201 + 2·49 = 14299. The
			// group therefore uses addresses 14200 to 14299, right below the 14400 base of the
			// next group.
			item.ParamPnAddress = 14299;
			item.ParamIndex = 0x1600;
			item.ParamSubIndex = 0x32;
			item.ParamName = "1st RPDO" + GetUiText("OD_Common_MapEntry");//1600h
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			// Appends the finished 0x1600 group only after its fifty-one Add calls. The shared
			// group field is reassigned right after, so the next Add calls cannot reach this
			// group.
			groupList.Add(group);
			
			// Row restarts for the new group. Without this, the first 0x1701 item would be sent
			// with row 51, carried over from the previous group.
			row = 0;
			group = new ObjectDictionaryGroup();
			// One group holds five mapping objects, 0x1701 to 0x1705, one after another. Each
			// object starts with its own UNSIGNED8 count at sub-index 0, and row keeps counting
			// across all five.
			group.GroupName = "1700h";//index of group
			
			item = new ObjectDictionaryItem();
			// Base address 14400 for 0x1701. The following objects start at 14420, 14440, 14460
			// and 14480, twenty apart. Inside each object, addresses step by two after the count,
			// as in 0x1600.
			item.ParamPnAddress = 14400;
			item.ParamIndex = 0x1701;
			item.ParamSubIndex = 0x00;
			// The ordinal comes from the index distance to 0x1600. 0x1701 − 0x1600 = 0x101 = 257,
			// plus one gives "258th". The prefix uses "258th" and not "257th" for that reason.
			item.ParamName = "258th RPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x04 matches the four entries that follow (sub-indices 0x01 to 0x04). This
			// object has no zero-filled spare slots, unlike 0x1600.
			item.ParamDefaultValue = "0x04";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14401;
			item.ParamIndex = 0x1701;
			item.ParamSubIndex = 0x01;
			item.ParamName = "258th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// The four defaults of 0x1701 equal, in order, the four non-zero defaults of 0x1600,
			// from 0x60400016 through 0x60B80132.
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14403;
			item.ParamIndex = 0x1701;
			item.ParamSubIndex = 0x02;
			item.ParamName = "258th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14405;
			item.ParamIndex = 0x1701;
			item.ParamSubIndex = 0x03;
			item.ParamName = "258th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14407;
			item.ParamIndex = 0x1701;
			item.ParamSubIndex = 0x04;
			item.ParamName = "258th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80132";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// 0x1702 starts at address 14420, not 14409. The last 0x1701 entry sits at 14407, so
			// the addresses in between stay unused.
			item.ParamPnAddress = 14420;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x00;
			// 0x1702 − 0x1600 = 0x102 = 258, plus one gives "259th". The same rule gives 260th,
			// 261th and 262th for 0x1703 to 0x1705.
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x07 matches the seven mapping entries at sub-indices 0x01 to 0x07 below, the
			// last at address 14433.
			item.ParamDefaultValue = "0x07";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14421;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x01;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14423;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x02;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14425;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x03;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60FF, sub-index 0x00, low byte 0x32. This object does not appear
			// in the 0x1600 or 0x1701 defaults.
			item.ParamDefaultValue = "0x60FF0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14427;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x04;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60710016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14429;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x05;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x6060, sub-index 0x00, low byte 0x08. It is the first default whose
			// low byte is neither 0x16 nor 0x32.
			item.ParamDefaultValue = "0x60600008";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14431;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x06;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14433;
			item.ParamIndex = 0x1702;
			item.ParamSubIndex = 0x07;
			item.ParamName = "259th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x607F, sub-index 0x00, low byte 0x32. It fills slot 7, the last
			// slot counted by the 0x07 at sub-index 0.
			item.ParamDefaultValue = "0x607F0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Base 14440, twenty above 0x1702's 14420. The count at sub-index 0 again uses one
			// address, and the entries run from 14441 in steps of two.
			item.ParamPnAddress = 14440;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x00;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x07, with seven entries through sub-index 0x07 at address 14453. The first
			// five defaults match 0x1702 except slot 0x04, which here is 0x60600008.
			item.ParamDefaultValue = "0x07";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14441;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x01;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14443;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x02;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14445;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x03;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FF0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14447;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x04;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60600008";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14449;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x05;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14451;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x06;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60E0, sub-index 0x00, low byte 0x16. The next slot uses index
			// 0x60E1 with the same sub-index and low byte.
			item.ParamDefaultValue = "0x60E00016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14453;
			item.ParamIndex = 0x1703;
			item.ParamSubIndex = 0x07;
			item.ParamName = "260th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60E10016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Base 14460 for 0x1704. Its nine entries run from 14461 to 14477, so it stays below
			// the 14480 base of 0x1705.
			item.ParamPnAddress = 14460;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x00;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x09 matches sub-indices 0x01 to 0x09. The defaults are the seven of 0x1702
			// followed by 0x60E00016 and 0x60E10016 from 0x1703.
			item.ParamDefaultValue = "0x09";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14461;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x01;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14463;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x02;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14465;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x03;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FF0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14467;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x04;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60710016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14469;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x05;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60600008";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14471;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x06;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14473;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x07;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607F0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14475;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x08;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60E00016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14477;
			item.ParamIndex = 0x1704;
			item.ParamSubIndex = 0x09;
			item.ParamName = "261th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60E10016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Base 14480 for the last object in this group. Eight entries end at address 14495.
			item.ParamPnAddress = 14480;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x00;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x08 matches the eight entries at sub-indices 0x01 to 0x08, all of which have
			// non-zero defaults.
			item.ParamDefaultValue = "0x08";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14481;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x01;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60400016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14483;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x02;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x607A0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14485;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x03;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FF0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14487;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x04;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60600008";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14489;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x05;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B80016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14491;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x06;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60E00016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14493;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x07;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60E10016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14495;
			item.ParamIndex = 0x1705;
			item.ParamSubIndex = 0x08;
			item.ParamName = "262th RPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60B8, sub-index 0x20, low byte 0x16. This is the only default in
			// the RPDO groups that maps a sub-index other than 0x00 or 0x01.
			item.ParamDefaultValue = "0x60B82016";
			Add(item, row);
			row ++;
			
			// Appends the whole 0x1701–0x1705 block as a single group of forty-two items. The
			// first row is 0 and the last is 41.
			groupList.Add(group);
			
			row = 0;
			group = new ObjectDictionaryGroup();
			// Transmit mapping starts here. 0x1A00 is the first TPDO mapping object in the CANopen
			// 0x1A00–0x1BFF range. It has the same fifty-one-slot layout as 0x1600.
			group.GroupName = "1A00h";//index of group
			
			item = new ObjectDictionaryItem();
			// Addresses run from 14600 to 14699 by the same rule as 0x1600. Sub-index n sits at
			// 14601 + 2·(n−1), so sub-index 0x32 lands on 14699.
			item.ParamPnAddress = 14600;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x00;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x07 matches the seven non-zero defaults at sub-indices 0x01 to 0x07. Slots
			// 0x08 to 0x32 default to "0x0".
			item.ParamDefaultValue = "0x07";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14601;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x01;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x6041, sub-index 0x00, low byte 0x16. Every TPDO object in this
			// method uses this value as its first entry.
			item.ParamDefaultValue = "0x60410016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14603;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x02;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60640032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14605;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x03;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B90016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14607;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x04;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60BA, sub-index 0x00, low byte 0x32. The next entry differs only
			// in the index, 0x60BC.
			item.ParamDefaultValue = "0x60BA0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14609;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x05;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BC0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14611;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x06;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x603F, sub-index 0x00, low byte 0x16. In 0x1A00 it comes at slot 6,
			// while the 0x1B0x objects place it last.
			item.ParamDefaultValue = "0x603F0016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14613;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x07;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FD0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14615;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x08;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Start of the zero-filled run. There are forty-three slots from 0x08 to 0x32, all
			// past the count of 7.
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14617;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x09;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14619;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0A;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14621;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0B;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14623;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0C;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14625;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0D;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14627;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0E;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14629;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x0F;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14631;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x10;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14633;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x11;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14635;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x12;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14637;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x13;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14639;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x14;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14641;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x15;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14643;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x16;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14645;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x17;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14647;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x18;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14649;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x19;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14651;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1A;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14653;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1B;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14655;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1C;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14657;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1D;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14659;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1E;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14661;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x1F;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14663;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x20;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14665;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x21;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14667;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x22;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14669;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x23;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14671;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x24;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14673;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x25;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14675;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x26;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14677;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x27;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14679;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x28;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14681;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x29;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14683;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2A;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14685;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2B;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14687;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2C;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14689;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2D;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14691;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2E;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14693;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x2F;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14695;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x30;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14697;
			item.ParamIndex = 0x1A00;
			item.ParamSubIndex = 0x31;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14699;
			item.ParamIndex = 0x1A00;
			// Final slot of 0x1A00. 0x32 = 50 and 14601 + 2·49 = 14699, so this group ends just
			// below 0x1B01's base of 14800.
			item.ParamSubIndex = 0x32;
			item.ParamName = "1st TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x0";
			Add(item, row);
			row ++;
			
			// Appends 0x1A00 as its own group of fifty-one items, in the same way as 0x1600.
			groupList.Add(group);
			
			row = 0;
			group = new ObjectDictionaryGroup();
			// Holds four TPDO mapping objects, 0x1B01 to 0x1B04, in one group, as "1700h" does for
			// the receive side. No object 0x1B05 is listed.
			group.GroupName = "1B00h";//index of group
			
			item = new ObjectDictionaryItem();
			// Base 14800. The following objects start at 14825, 14850 and 14875, twenty-five apart
			// instead of the twenty used in the 0x17xx group.
			item.ParamPnAddress = 14800;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x00;
			// Same ordinal rule as the receive side: 0x1B01 − 0x1A00 = 0x101 = 257, plus one gives
			// "258th TPDO".
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x09 matches sub-indices 0x01 to 0x09, the last at address 14817.
			item.ParamDefaultValue = "0x09";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14801;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x01;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60410016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14803;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x02;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60640032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14805;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x03;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x6077, sub-index 0x00, low byte 0x16. It appears at slot 3 in every
			// 0x1B0x object but not in 0x1A00.
			item.ParamDefaultValue = "0x60770016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14807;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x04;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x60F4, sub-index 0x00, low byte 0x32. 0x1B02 replaces it with
			// 0x60610008 at the same slot.
			item.ParamDefaultValue = "0x60F40032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14809;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x05;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B90016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14811;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x06;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BA0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14813;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x07;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BC0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14815;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x08;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FD0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14817;
			item.ParamIndex = 0x1B01;
			item.ParamSubIndex = 0x09;
			item.ParamName = "258th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x603F0016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// 0x1B02 starts at 14825. Its nine entries run from 14826 to 14842, with the same
			// two-step spacing.
			item.ParamPnAddress = 14825;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x00;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x09 with nine entries. The only difference from 0x1B01 is slot 0x04.
			item.ParamDefaultValue = "0x09";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14826;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x01;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60410016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14828;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x02;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60640032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14830;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x03;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60770016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14832;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x04;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x6061, sub-index 0x00, low byte 0x08. It is the only 8-bit-style
			// low byte among the 0x1B02 defaults.
			item.ParamDefaultValue = "0x60610008";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14834;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x05;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B90016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14836;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x06;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BA0032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14838;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x07;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BC0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14840;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x08;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FD0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14842;
			item.ParamIndex = 0x1B02;
			item.ParamSubIndex = 0x09;
			item.ParamName = "259th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x603F0016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Base 14850. Ten entries end at 14869, below the 14875 base of 0x1B04.
			item.ParamPnAddress = 14850;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x00;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x0A is ten, matching sub-indices 0x01 to 0x0A. 0x1B03 combines both the
			// 0x60F40032 of 0x1B01 and the 0x60610008 of 0x1B02.
			item.ParamDefaultValue = "0x0A";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14851;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x01;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60410016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14853;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x02;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60640032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14855;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x03;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60770016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14857;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x04;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60F40032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14859;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x05;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60610008";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14861;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x06;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B90016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14863;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x07;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BA0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14865;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x08;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BC0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14867;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x09;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FD0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14869;
			item.ParamIndex = 0x1B03;
			item.ParamSubIndex = 0x0A;
			item.ParamName = "260th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x603F0016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			// Base 14875 for the last TPDO object. Its ten entries run to 14894.
			item.ParamPnAddress = 14875;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x00;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_NumberOfMappings");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x0A, ten entries. The layout matches 0x1B03 except slot 0x04.
			item.ParamDefaultValue = "0x0A";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14876;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x01;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60410016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14878;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x02;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60640032";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14880;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x03;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60770016";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14882;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x04;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			// Splits as index 0x606C, sub-index 0x00, low byte 0x32. It takes slot 4 where 0x1B03
			// has 0x60F40032.
			item.ParamDefaultValue = "0x606C0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14884;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x05;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60610008";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14886;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x06;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60B90016";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14888;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x07;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BA0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14890;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x08;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60BC0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14892;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x09;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x60FD0032";
			Add(item, row);
			row ++;

			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14894;
			item.ParamIndex = 0x1B04;
			item.ParamSubIndex = 0x0A;
			item.ParamName = "261th TPDO" + GetUiText("OD_Common_MapEntry");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED32;
			item.ParamDefaultValue = "0x603F0016";
			Add(item, row);
			row ++;

			// Appends the 0x1B01–0x1B04 group of thirty-eight items. The row reset and the new
			// group come right after, with no blank line, but they work the same as in the earlier
			// groups.
			groupList.Add(group);
			row = 0;
			group = new ObjectDictionaryGroup();
			// One group holds two different objects, 0x1C12 and 0x1C13. In the EtherCAT CoE
			// layout, these are the sync manager PDO assignment lists for receive and transmit.
			group.GroupName = "1C12h";//index of group
			
			item = new ObjectDictionaryItem();
			// Addresses 14900 and 14901 cover 0x1C12. 0x1C13 starts at 14909, so 14902 to 14908
			// are not used by any item here.
			item.ParamPnAddress = 14900;
			item.ParamIndex = 0x1C12;
			item.ParamSubIndex = 0x00;
			// The prefix is "RPDO" with no ordinal, because the entry describes the assignment
			// list as a whole rather than one mapping object.
			item.ParamName = "RPDO" + GetUiText("OD_Common_QuantityAllotted");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Default count here is 0x00, while sub-index 0x01 still carries a default index of
			// 0x1600. The assigned entry and the count are set on their own, independently of each
			// other.
			item.ParamDefaultValue = "0x00";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14901;
			item.ParamIndex = 0x1C12;
			item.ParamSubIndex = 0x01;
			item.ParamName = "RPDO1" + GetUiText("OD_Common_AllocatingObjectIndexes");
			// Assignment entries are UNSIGNED16 because each holds a plain object index rather
			// than a packed mapping entry.
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED16;
			// The value is the index of the first mapping group built above, 0x1600, written in
			// the same hex form as the other defaults.
			item.ParamDefaultValue = "0x1600";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14909;
			item.ParamIndex = 0x1C13;
			item.ParamSubIndex = 0x00;
			item.ParamName = "TPDO" + GetUiText("OD_Common_QuantityAllotted");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED8;
			// Count 0x01 for the transmit side covers exactly one entry at sub-index 0x01.
			item.ParamDefaultValue = "0x01";
			Add(item, row);
			row ++;
			
			item = new ObjectDictionaryItem();
			item.ParamPnAddress = 14910;
			item.ParamIndex = 0x1C13;
			item.ParamSubIndex = 0x01;
			item.ParamName = "TPDO1" + GetUiText("OD_Common_AllocatingObjectIndexes");
			item.ParamDataType = (int)ObjectDictionaryDataType.UNSIGNED16;
			// The value points at 0x1A00, the single-object TPDO mapping group built earlier. The
			// receive entry likewise names 0x1600 and not any of the 0x17xx objects.
			item.ParamDefaultValue = "0x1A00";
			Add(item, row);
			row ++;
			
			//add group to page
			groupList.Add(group);
			
			
		}

		/// <summary>
		/// Single lookup point for every localized name fragment in this class. Each key, such as
		/// "OD_Common_MapEntry", is passed through unchanged.
		/// </summary>
		private string GetUiText(string stringName)
		{
			// Uses the common string table of LanguageX.LanguageManager. The result is
			// concatenated directly after a literal prefix, so whatever text it returns appears
			// as-is in the item name.
			return LanguageX.LanguageManager.GetCommonString(stringName);
		}
	}
}
