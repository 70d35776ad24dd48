/*
 * Builds the CANopen communication-profile entries (indexes 0x1000 to 0x1A03) of a servo drive's
 * object dictionary as ObjectDictionaryItem records. Each record holds an index, subindex, data
 * type, PnAddress, localized display name and default-value text. The constructor runs
 * LoadCiA402_620 and then LoadCommunication_620_CAN, which fills five groups in turn: 1000h,
 * 1400h, 1600h, 1800h and 1A00h. Every group follows one cycle: reset groupItemID to zero, assign
 * a fresh ObjectDictionaryGroup to the inherited group member, pass each new item to Add with the
 * running counter, then append the group to the inherited groupList. Display names come from
 * GetUiText, sometimes joined with fixed PDO labels and numbers.
 */
using ServoLib.UI.LanguageX;
using System;
using System.Text;

namespace ServoLib.UI
{
    /// <summary>
    /// Declares no fields of its own; when constructed it fills the members inherited from
    /// ObjectDictionaryInfo (group, groupList and Add) with the CAN variant's entries.
    /// </summary>
    public class ObjectDictionaryInfo_620CAN : ObjectDictionaryInfo
    {
        /// <summary>
        /// All of this class's loading happens inside the constructor, so there is no separate load
        /// call to make after creating an instance.
        /// </summary>
        public ObjectDictionaryInfo_620CAN()
        {
            // LoadCiA402_620 runs first, so the five communication groups built by the next call
            // reach groupList only after it has returned.
            LoadCiA402_620();
            LoadCommunication_620_CAN();
        }

        /// <summary>
        /// 解析通讯行规所有的对象字典对象0x1000-0x1FFF
        /// </summary>
        private void LoadCommunication_620_CAN()
        {
            // groupItemID is the position handed to Add for each item. The postfix ++ in every Add
            // call passes the current value and then increments it, so the first item of a group
            // gets 0, the second 1, and so on.
            int groupItemID = 0;
            ObjectDictionaryItem objItem = new ObjectDictionaryItem();
            #region 1000h菜单
            // Each region starts with this reset, so positions restart per group; the 1000h group
            // ends with 29 items, numbered 0 to 28.
            groupItemID = 0;
            // group is an inherited member rather than a local. Each region assigns a fresh
            // ObjectDictionaryGroup to it before its Add calls and hands that same object to
            // groupList.Add after them, so the assignment has to come first.
            group = new ObjectDictionaryGroup();
            // The group name is a fixed hex label, not localized text, unlike the item names.
            group.GroupName = "1000h";

            //1000h 设备类型
            objItem = new ObjectDictionaryItem();
            // PnAddress values follow a packing rule: after an UNSIGNED32 or STRING entry the next
            // address is two higher, and after an UNSIGNED8, UNSIGNED16 or INTEGER16 entry it is
            // one higher. Here 14000 is a 32-bit entry, so the next item uses 14002; that one is
            // 8-bit, so the one after uses 14003. An inserted entry has to fit this spacing
            // without reusing an address already taken.
            objItem.ParamPnAddress = 14000;
            // ParamIndex and ParamSubIndex together identify the dictionary entry. Within a group
            // several items share one index and differ only by subindex, as with the eight 0x1003
            // entries below.
            objItem.ParamIndex = 0x1000;
            objItem.ParamSubIndex = 0x00;
            // The localized text is looked up once, while the item is built, and stored as a
            // string in ParamName.
            objItem.ParamName = GetUiText("OD_Common_DeviceType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // ParamDefaultValue is stored as text, not as a number. It can hold a hex literal such
            // as "0x20192", plain text such as "1.00", or a formula such as "0x80 + Node-ID".
            objItem.ParamDefaultValue = "0x20192";
            // Add receives the item and the counter's current value; here that value is 0, and
            // groupItemID becomes 1 for the 0x1001 entry.
            Add(objItem, groupItemID++);


            //1001h错误寄存器
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14002;
            objItem.ParamIndex = 0x1001;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_ErrorRegister");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0x00";
            // At this call groupItemID is 1 and becomes 2. Each Add in the group raises it by
            // exactly one, so an item's position equals the number of items added before it in the
            // same group.
            Add(objItem, groupItemID++);

            //1003 预定义错误域
            objItem = new ObjectDictionaryItem();
            // The eight 0x1003 entries cover subindexes 1 to 8, with no subindex 0 entry. Their
            // addresses run 14003, 14005, … 14017 in steps of two because each is UNSIGNED32.
            objItem.ParamPnAddress = 14003;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x01;
            // All eight 0x1003 items use the same localized name, so in the list they are told
            // apart only by subindex and address.
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14005;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14007;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14009;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14011;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14013;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14015;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14017;
            objItem.ParamIndex = 0x1003;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = GetUiText("OD_Common_ErrorField");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            // This is the last 0x1003 entry. As UNSIGNED32 at 14017 it would make 14019 the next
            // address, but the 0x1008 entry below starts at 14020, so 14019 is left unused.
            Add(objItem, groupItemID++);


            //1008h厂商设备名
            objItem = new ObjectDictionaryItem();
            // The STRING entries 0x1008, 0x1009 and 0x100A also step by two (14020, 14022, 14024),
            // and the next entry starts at 14026.
            objItem.ParamPnAddress = 14020;
            objItem.ParamIndex = 0x1008;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_ManufacturerEquipmentName");
            objItem.ParamDataType = ObjectDictionaryDataType.STRING;
            // The STRING default is the one-character text "0", not an empty string.
            objItem.ParamDefaultValue = "0";
            Add(objItem, groupItemID++);

            //1009h 硬件版本
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14022;
            objItem.ParamIndex = 0x1009;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_HardwareVersion");
            objItem.ParamDataType = ObjectDictionaryDataType.STRING;
            // "1.00" is kept as version text; it is not parsed here.
            objItem.ParamDefaultValue = "1.00";
            Add(objItem, groupItemID++);

            //100Ah 软件版本
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14024;
            objItem.ParamIndex = 0x100A;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_SoftwareVersion");
            objItem.ParamDataType = ObjectDictionaryDataType.STRING;
            objItem.ParamDefaultValue = "1.00";
            Add(objItem, groupItemID++);

            //100Ch 节点护卫时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14026;
            objItem.ParamIndex = 0x100C;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_NodeGuardTime");
            // INTEGER16 takes one step: 14026 is followed by 14027 for 0x100D, which as UNSIGNED8
            // is followed by 14028.
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0";
            Add(objItem, groupItemID++);

            //100Dh 节点护卫周期
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14027;
            objItem.ParamIndex = 0x100D;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_NodeGuardLifetimeFactor");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0";
            Add(objItem, groupItemID++);


            //1014h 紧急信息COBID
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14028;
            objItem.ParamIndex = 0x1014;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_EmergencyMessageCOBID");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // The default is a formula in text, not a literal. It reads as 0x80 plus the node ID,
            // so for node ID 5 the value it describes is 0x85. Nothing in this method substitutes
            // the node ID.
            objItem.ParamDefaultValue = "0x80 + Node-ID";
            Add(objItem, groupItemID++);

            //1015h 紧急信息禁制时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14030;
            objItem.ParamIndex = 0x1015;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_EmergencyPacketBanTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            // "0x64" is hex text for 100. This is an INTEGER16 entry, so the next address is
            // 14031.
            objItem.ParamDefaultValue = "0x64";
            Add(objItem, groupItemID++);


            //1016h 心跳报文消费时间
            objItem = new ObjectDictionaryItem();
            // 0x1016 has four entries at subindexes 1 to 4, each UNSIGNED32, so their addresses
            // advance by two: 14031, 14033, 14035, 14037.
            objItem.ParamPnAddress = 14031;
            objItem.ParamIndex = 0x1016;
            objItem.ParamSubIndex = 0x01;
            // GetUiText returns a string, so + 1 is string concatenation: the integer 1 is
            // appended as the text "1" to the looked-up name, matching the subindex. The same
            // holds for + 2, + 3 and + 4 below.
            objItem.ParamName = GetUiText("OD_Common_HeartbeatConsumptionEvent") + 1;
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14033;
            objItem.ParamIndex = 0x1016;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = GetUiText("OD_Common_HeartbeatConsumptionEvent") + 2;
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14035;
            objItem.ParamIndex = 0x1016;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_HeartbeatConsumptionEvent") + 3;
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14037;
            objItem.ParamIndex = 0x1016;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = GetUiText("OD_Common_HeartbeatConsumptionEvent") + 4;
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1017h 心跳报文生产时间
            objItem = new ObjectDictionaryItem();
            // 0x1017 is INTEGER16 at 14039 and takes one slot, so the identity entries that follow
            // start at 14040.
            objItem.ParamPnAddress = 14039;
            objItem.ParamIndex = 0x1017;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_HeartbeatProductionTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1018h 标识对象
            objItem = new ObjectDictionaryItem();
            // 0x1018 is added for subindexes 1 to 4 only, with no subindex 0 entry. Each is
            // UNSIGNED32, at 14040, 14042, 14044 and 14046, so the next address after the last is
            // 14048.
            objItem.ParamPnAddress = 14040;
            objItem.ParamIndex = 0x1018;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = GetUiText("OD_Common_VendorID");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14042;
            objItem.ParamIndex = 0x1018;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = GetUiText("OD_Common_DeviceCode");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14044;
            objItem.ParamIndex = 0x1018;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_DeviceRevisionNumber");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14046;
            objItem.ParamIndex = 0x1018;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = GetUiText("OD_Common_serialNumber");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);


            //1029h 错误行为
            objItem = new ObjectDictionaryItem();
            // 0x1029 is added only for subindexes 1, 2 and 6. These UNSIGNED8 entries take
            // consecutive addresses 14048, 14049 and 14050, so the gap in subindexes makes no gap
            // in addresses.
            objItem.ParamPnAddress = 14048;
            objItem.ParamIndex = 0x1029;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = GetUiText("OD_Common_communicationErrorsNMTCase");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14049;
            objItem.ParamIndex = 0x1029;
            // The decimal literal 2 here and 6 below equal 0x02 and 0x06; the property receives
            // the same value whichever notation is used.
            objItem.ParamSubIndex = 2;
            objItem.ParamName = GetUiText("OD_Common_heartbeatAndNodeGuardErrorNMTCase");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0x01";
            Add(objItem, groupItemID++);

            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14050;
            objItem.ParamIndex = 0x1029;
            objItem.ParamSubIndex = 6;
            objItem.ParamName = GetUiText("OD_Common_ServoErrorNMTCase");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            // This is the only place the 1000h group is handed to groupList; its 29 items were
            // added with positions 0 to 28.
            groupList.Add(group);

            #endregion

            #region 1400h菜单

            // The counter starts again at 0, so the first 1400h item gets position 0 rather than
            // 29.
            groupItemID = 0;
            // A new group object is assigned. The 1000h group object was already passed to
            // groupList, and group now refers to the 1400h one.
            group = new ObjectDictionaryGroup();
            group.GroupName = "1400h";

            //1400h 0 子索引的数量
            objItem = new ObjectDictionaryItem();
            // The 1400h addresses use a separate block starting at 14100. Each RPDO takes four
            // slots: subindex 0 as UNSIGNED16 (one), the COB-ID as UNSIGNED32 (two) and the
            // transmission type as UNSIGNED8 (one). So the four RPDOs start at 14100, 14104, 14108
            // and 14112.
            objItem.ParamPnAddress = 14100;
            objItem.ParamIndex = 0x1400;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            // The default "0x2" matches the two entries, at subindexes 1 and 2, that are added
            // after it for this RPDO.
            objItem.ParamDefaultValue = "0x2";
            Add(objItem, groupItemID++);

            //1400h COB ID,报文1
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14101;
            objItem.ParamIndex = 0x1400;
            objItem.ParamSubIndex = 0x01;
            // The name is built from a fixed "RPDO1" label, the localized communication-parameters
            // text and a "-COBID" suffix, so only the middle part changes with language.
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // The formula reads as 0x00000200 plus the node ID; with node ID 5 that is 0x00000205.
            // RPDO2 to RPDO4 below use bases 0x300, 0x400 and 0x500, one step of 0x100 each.
            objItem.ParamDefaultValue = "0x00000200 + Node-ID";
            Add(objItem, groupItemID++);

            //1400h 传输类型 ,报文1
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14103;
            objItem.ParamIndex = 0x1400;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO1 " + GetUiText("OD_Common_CommuniParameters") + "-" + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            // "0xFF", which is 255 in decimal, is the default transmission type for all four RPDOs
            // here and all four TPDOs in the 1800h group.
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            //1401h 0 子索引的数量,报文2
            objItem = new ObjectDictionaryItem();
            // The second RPDO has the same three-entry shape as 0x1400. It starts at address 14104
            // because the first RPDO used 14100 to 14103.
            objItem.ParamPnAddress = 14104;
            objItem.ParamIndex = 0x1401;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1401h COB ID,报文2
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14105;
            objItem.ParamIndex = 0x1401;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0x00000305.
            objItem.ParamDefaultValue = "0x00000300 + Node-ID";
            Add(objItem, groupItemID++);

            //1401h 传输类型 ,报文2
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14107;
            objItem.ParamIndex = 0x1401;
            objItem.ParamSubIndex = 0x02;
            // Transmission-type names join the fixed label, the localized parameter text, " - "
            // and a second localized text, so each name needs two lookups.
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);


            //1402h 0 子索引的数量,报文3
            objItem = new ObjectDictionaryItem();
            // The third RPDO starts at 14108, four slots after 14104.
            objItem.ParamPnAddress = 14108;
            objItem.ParamIndex = 0x1402;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1402h COB ID,报文3
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14109;
            objItem.ParamIndex = 0x1402;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0x00000405.
            objItem.ParamDefaultValue = "0x00000400 + Node-ID";
            Add(objItem, groupItemID++);

            //1402h 传输类型 ,报文3
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14111;
            objItem.ParamIndex = 0x1402;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);


            //1403h 0 子索引的数量,报文4
            objItem = new ObjectDictionaryItem();
            // The fourth RPDO starts at 14112 and its last entry uses 14115. The 1600h group then
            // starts its own block at 14200.
            objItem.ParamPnAddress = 14112;
            objItem.ParamIndex = 0x1403;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1403h COB ID,报文4
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14113;
            objItem.ParamIndex = 0x1403;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0x00000505.
            objItem.ParamDefaultValue = "0x00000500 + Node-ID";
            Add(objItem, groupItemID++);

            //1403h 传输类型 ,报文4
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14115;
            objItem.ParamIndex = 0x1403;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            // Appends the 1400h group, with 12 items at positions 0 to 11, after the 1000h group.
            groupList.Add(group);

            #endregion

            #region 1600h菜单

            // Resets the counter before the mapping group, which will hold 36 items at positions 0
            // to 35.
            groupItemID = 0;
            group = new ObjectDictionaryGroup();
            group.GroupName = "1600h";


            //1600h  子索引的数量
            objItem = new ObjectDictionaryItem();
            // Each RPDO mapping block takes 17 address slots: one for the UNSIGNED16 count and two
            // for each of eight UNSIGNED32 mapping entries. So the blocks start at 14200, 14217,
            // 14234 and 14251.
            objItem.ParamPnAddress = 14200;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x00;
            // The localized text is appended straight after "RPDO1" with no separator.
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            // Subindex 0 holds, as text, the number of mapping entries in use; here that is "0x1".
            objItem.ParamDefaultValue = "0x1";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            // In CANopen a mapping entry packs three fields into 32 bits: the mapped object's
            // index in the top 16 bits, its subindex in the next 8, and its length in bits in the
            // low 8. The default "0x0" here has all three fields zero.
            objItem.ParamPnAddress = 14201;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x01;
            // The entry number 1 to 8 is appended as fixed text ("1", "2" and so on) after the
            // localized mapping-object text.
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14203;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14205;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14207;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14209;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14211;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14213;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1600h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14215;
            objItem.ParamIndex = 0x1600;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "RPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            // Entry 8 of RPDO1, at 14215, takes two slots, so the next block starts at 14217.
            Add(objItem, groupItemID++);


            //1601h  子索引的数量
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14217;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            // The count of 2 matches the two non-zero mapping defaults that follow; entries 3 to 8
            // default to zero.
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14218;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // Split by the mapping layout, 0x60400010 gives index 0x6040, subindex 0x00 and a
            // length of 0x10, which is 16 bits.
            objItem.ParamDefaultValue = "0x60400010";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14220;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x60600008 splits into index 0x6060, subindex 0x00 and 8 bits. The two mapped
            // objects of this RPDO total 16 + 8 = 24 bits, which is three of the at most eight
            // bytes a classic CAN frame carries.
            objItem.ParamDefaultValue = "0x60600008";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14222;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // The remaining six entries of this RPDO default to "0x00" and carry no mapping.
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14224;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14226;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14228;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14230;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1601h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14232;
            objItem.ParamIndex = 0x1601;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "RPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);



            //1602h  子索引的数量
            objItem = new ObjectDictionaryItem();
            // The third RPDO mapping block starts at 14234, 17 slots after 14217.
            objItem.ParamPnAddress = 14234;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14235;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // This is the same first mapping as the second RPDO: index 0x6040, subindex 0x00, 16
            // bits.
            objItem.ParamDefaultValue = "0x60400010";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14237;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x607A0020 splits into index 0x607A, subindex 0x00 and 0x20, which is 32 bits. With
            // the 16-bit first entry, this RPDO carries 48 bits, or six bytes.
            objItem.ParamDefaultValue = "0x607A0020";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14239;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14241;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14243;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14245;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14247;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1602h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14249;
            objItem.ParamIndex = 0x1602;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "RPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);


            //1603h  子索引的数量
            objItem = new ObjectDictionaryItem();
            // The fourth RPDO mapping block starts at 14251; its eighth entry, at 14266, is the
            // last in the group.
            objItem.ParamPnAddress = 14251;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14252;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x60400010";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14254;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x60FF0020 splits into index 0x60FF, subindex 0x00 and 32 bits, which again gives 48
            // bits in total with the 16-bit first entry.
            objItem.ParamDefaultValue = "0x60FF0020 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14256;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14258;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14260;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14262;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14264;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            //1603h 映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14266;
            objItem.ParamIndex = 0x1603;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "RPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x00 ";
            Add(objItem, groupItemID++);

            // Appends the 1600h group, with 36 items, as the third group.
            groupList.Add(group);

            #endregion

            #region 1800h菜单

            // Resets the counter for the 1800h group, which holds 20 items, five per TPDO.
            groupItemID = 0;
            group = new ObjectDictionaryGroup();
            group.GroupName = "1800h";


            //1800h   子索引数量
            objItem = new ObjectDictionaryItem();
            // Each TPDO communication block takes six address slots: the UNSIGNED16 count (one),
            // the UNSIGNED32 COB-ID (two), the UNSIGNED8 transmission type (one) and two INTEGER16
            // timers (one each). So the four blocks start at 14500, 14506, 14512 and 14518.
            objItem.ParamPnAddress = 14500;
            objItem.ParamIndex = 0x1800;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            // The default "0x06" gives subindex 6 as the highest, while this loader adds entries
            // for subindexes 0 to 3 and 5 only.
            objItem.ParamDefaultValue = "0x06";
            Add(objItem, groupItemID++);

            //1800h   COB ID,报文1
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14501;
            objItem.ParamIndex = 0x1800;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "PDO1" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0x40000185. The upper hex digits are fixed, and
            // only the low part depends on the node ID.
            objItem.ParamDefaultValue = "0x40000180 + Node-ID";
            Add(objItem, groupItemID++);

            //1800h   传输类型 ,报文1
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14503;
            objItem.ParamIndex = 0x1800;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            //1800h   禁制时间
            objItem = new ObjectDictionaryItem();
            // "0x64" is 100 in decimal, the same default as the 0x1015 entry. As INTEGER16 it
            // takes the single address 14504.
            objItem.ParamPnAddress = 14504;
            objItem.ParamIndex = 0x1800;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_ForbiddenTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x64";
            Add(objItem, groupItemID++);

            //1800h   事件时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14505;
            objItem.ParamIndex = 0x1800;
            // The subindex jumps from 3 to 5, so no subindex 4 entry is added, and the address
            // still steps by one to 14505.
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = GetUiText("OD_Common_EventTimer");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            //1801h   子索引数量
            objItem = new ObjectDictionaryItem();
            // The second TPDO starts at 14506, six slots after 14500.
            objItem.ParamPnAddress = 14506;
            objItem.ParamIndex = 0x1801;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x06";
            Add(objItem, groupItemID++);

            //1801h   COB ID,报文2
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14507;
            objItem.ParamIndex = 0x1801;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0xC0000285.
            objItem.ParamDefaultValue = "0xC0000280 +Node-ID";
            Add(objItem, groupItemID++);

            //1801h   传输类型 ,报文2
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14509;
            objItem.ParamIndex = 0x1801;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            //1801h   禁制时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14510;
            objItem.ParamIndex = 0x1801;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_ForbiddenTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x64";
            Add(objItem, groupItemID++);

            //1801h   事件时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14511;
            objItem.ParamIndex = 0x1801;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = GetUiText("OD_Common_EventTimer");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);


            //1802h   子索引数量
            objItem = new ObjectDictionaryItem();
            // The third TPDO starts at 14512.
            objItem.ParamPnAddress = 14512;
            objItem.ParamIndex = 0x1802;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x06";
            Add(objItem, groupItemID++);

            //1802h   COB ID,报文3
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14513;
            objItem.ParamIndex = 0x1802;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0xC0000385.
            objItem.ParamDefaultValue = "0xC0000380 +Node-ID";
            Add(objItem, groupItemID++);

            //1802h   传输类型 ,报文3
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14515;
            objItem.ParamIndex = 0x1802;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            //1802h   禁制时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14516;
            objItem.ParamIndex = 0x1802;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_ForbiddenTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x64";
            Add(objItem, groupItemID++);

            //1802h   事件时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14517;
            objItem.ParamIndex = 0x1802;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = GetUiText("OD_Common_EventTimer");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);


            //1803h   子索引数量
            objItem = new ObjectDictionaryItem();
            // The fourth TPDO starts at 14518; its last entry, at 14523, ends the block.
            objItem.ParamPnAddress = 14518;
            objItem.ParamIndex = 0x1803;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = GetUiText("OD_Common_MaxSubindex");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x06";
            Add(objItem, groupItemID++);

            //1803h   COB ID,报文4
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14519;
            objItem.ParamIndex = 0x1803;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_CommuniParameters") + "-COBID";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // With node ID 5 this formula reads as 0xC0000485. The low parts of the four TPDO
            // formulas step by 0x100: 0x180, 0x280, 0x380, 0x480.
            objItem.ParamDefaultValue = "0xC0000480 +Node-ID";
            Add(objItem, groupItemID++);

            //1803h   传输类型 ,报文4
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14521;
            objItem.ParamIndex = 0x1803;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_CommuniParameters") + " - " + GetUiText("OD_Common_TransportType");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED8;
            objItem.ParamDefaultValue = "0xFF";
            Add(objItem, groupItemID++);

            //1803h   禁制时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14522;
            objItem.ParamIndex = 0x1803;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = GetUiText("OD_Common_ForbiddenTime");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x64";
            Add(objItem, groupItemID++);

            //1803h   事件时间
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14523;
            objItem.ParamIndex = 0x1803;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = GetUiText("OD_Common_EventTimer");
            objItem.ParamDataType = ObjectDictionaryDataType.INTEGER16;
            objItem.ParamDefaultValue = "0x00";
            Add(objItem, groupItemID++);

            // Appends the 1800h group, with its 20 items at positions 0 to 19.
            groupList.Add(group);

            #endregion

            #region 1A00h菜单

            // Resets the counter for the last group, 1A00h, which mirrors 1600h with 36 items.
            groupItemID = 0;
            group = new ObjectDictionaryGroup();
            group.GroupName = "1A00h";


            //1A00h   子索引的数量
            objItem = new ObjectDictionaryItem();
            // TPDO mapping blocks use the same 17-slot shape as the RPDO ones, starting at 14600,
            // 14617, 14634 and 14651.
            objItem.ParamPnAddress = 14600;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            // The count "0x01" matches the single non-zero mapping default below it.
            objItem.ParamDefaultValue = "0x01";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14601;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x60410010 splits into index 0x6041, subindex 0x00 and 16 bits; it is the first
            // mapping default of all four TPDOs.
            objItem.ParamDefaultValue = "0x60410010";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14603;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // Entries 2 to 8 of the first TPDO default to "0x0".
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14605;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14607;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14609;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14611;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14613;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A00h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14615;
            objItem.ParamIndex = 0x1A00;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "TPDO1" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);


            //1A01h   子索引的数量
            objItem = new ObjectDictionaryItem();
            // The second TPDO mapping block starts at 14617.
            objItem.ParamPnAddress = 14617;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14618;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x60410010";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14620;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x60610008 gives index 0x6061, subindex 0x00 and 8 bits; with the 16-bit first
            // entry, this TPDO carries 24 bits.
            objItem.ParamDefaultValue = "0x60610008";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14622;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14624;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14626;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14628;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14630;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A01h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14632;
            objItem.ParamIndex = 0x1A01;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "TPDO2" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);


            //1A02h   子索引的数量
            objItem = new ObjectDictionaryItem();
            // The third TPDO mapping block starts at 14634.
            objItem.ParamPnAddress = 14634;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14635;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x60410010";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14637;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x60640020 gives index 0x6064, subindex 0x00 and 32 bits, so this TPDO carries 16 +
            // 32 = 48 bits.
            objItem.ParamDefaultValue = "0x60640020";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14639;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14641;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14643;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14645;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14647;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A02h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14649;
            objItem.ParamIndex = 0x1A02;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "TPDO3" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);



            //1A03h   子索引的数量
            objItem = new ObjectDictionaryItem();
            // The fourth TPDO mapping block starts at 14651.
            objItem.ParamPnAddress = 14651;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x00;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_NumberOfMappingObjects");
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED16;
            objItem.ParamDefaultValue = "0x02";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14652;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x01;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "1";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x60410010";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14654;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x02;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "2";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            // 0x606C0020 gives index 0x606C, subindex 0x00 and 32 bits, which again gives 48 bits
            // in total.
            objItem.ParamDefaultValue = "0x606C0020";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14656;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x03;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "3";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14658;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x04;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "4";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14660;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x05;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "5";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14662;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x06;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "6";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            objItem.ParamPnAddress = 14664;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x07;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "7";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            //1A03h   映射对象
            objItem = new ObjectDictionaryItem();
            // This is the last item of the method: address 14666, two slots, position 35 in the
            // 1A00h group.
            objItem.ParamPnAddress = 14666;
            objItem.ParamIndex = 0x1A03;
            objItem.ParamSubIndex = 0x08;
            objItem.ParamName = "TPDO4" + GetUiText("OD_Common_MappingParameter") + "-" + GetUiText("OD_Common_MappingObject") + "8";
            objItem.ParamDataType = ObjectDictionaryDataType.UNSIGNED32;
            objItem.ParamDefaultValue = "0x0";
            Add(objItem, groupItemID++);

            // Appends the fifth and last group. The method has now passed 1000h, 1400h, 1600h,
            // 1800h and 1A00h to groupList in that order, after building 133 items in all.
            groupList.Add(group);

            #endregion
        }

        //获取语言显示的名称
        private string GetUiText(string stringName)
        {
            // Every display name in the loader goes through here. The key is passed unchanged to
            // LanguageManager.GetCommonString and the result is returned as is, so
            // LanguageManager, not this class, decides what a name reads as.
            return LanguageManager.GetCommonString(stringName);
        }
    }
}
