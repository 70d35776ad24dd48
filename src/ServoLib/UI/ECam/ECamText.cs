/*
 * Translates electronic-cam setting codes into display labels and back. The static constructor
 * fills several tables from the language manager's string lookups: three dictionaries (group index
 * to name, parameter address to name, and address to note), eight single captions, and a pair of
 * value and text arrays for each option list. The ItemText methods search a value array for a
 * device value and return the label at the same position. The ItemValue methods search the text
 * array for a chosen label and return its value. The Items methods hand the text array to a list
 * control, so a label picked from it maps back to its value through ItemValue, as long as no label
 * repeats within one list.
 */
namespace ServoLib.UI.ECam
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Static lookup of localized labels for the electronic cam settings. Every table is built once
    /// in the static constructor, so the texts follow the language active when the class is first
    /// touched and do not change if the language is switched later.
    /// </summary>
    public static class ECamText
    {
        private static Dictionary<int, string> paramGroupsName;
        /// <summary>
        /// Filled from the same address list as paramsNote, so an address that has a name also has
        /// a note under the same key.
        /// </summary>
        private static Dictionary<uint, string> paramsName;
        private static Dictionary<uint, string> paramsNote;
        /// <summary>
        /// This is the value half of a pair whose text half follows. Both halves are assigned
        /// together in LoadParamsItems, and the search helpers index the text array at the
        /// positions they find in the value array.
        /// </summary>
        private static ushort[] clutchDisengageStateItemsValue;
        private static string[] clutchDisengageStateItemsText;
        private static ushort[] clutchDisengageTypeItemsValue;
        private static string[] clutchDisengageTypeItemsText;
        private static ushort[] clutchEngageControlPnItemsValue;
        private static string[] clutchEngageControlPnItemsText;
        private static ushort[] clutchEngageSystemItemsValue;
        private static string[] clutchEngageSystemItemsText;
        private static ushort[] disengageDirectionItemsValue;
        private static string[] disengageDirectionItemsText;
        private static ushort[] eCamCountItemsValue;
        private static string[] eCamCountItemsText;
        /// <summary>
        /// These are int arrays rather than ushort, so lookups go through the int overloads of the
        /// search helpers. The eCamType, xUnit and yUnit pairs work the same way.
        /// </summary>
        private static int[] eCamGenTypeItemsValue;
        private static string[] eCamGenTypeItemsText;
        private static ushort[] entryPointSelectionItemsValue;
        private static string[] entryPointSelectionItemsText;
        private static ushort[] eCamSwitchControlItemsValue;
        private static string[] eCamSwitchControlItemsText;
        private static ushort[] eCamSwitchDirectionItemsValue;
        private static string[] eCamSwitchDirectionItemsText;
        private static ushort[] eCamSwitchItemsValue;
        private static string[] eCamSwitchItemsText;
        private static int[] eCamTypeItemsValue;
        private static string[] eCamTypeItemsText;
        /// <summary>
        /// A single caption with no option list. It holds "" from the constructor until LoadOthers
        /// overwrites it.
        /// </summary>
        private static string entirelyClosedLoopPort;
        private static ushort[] enDiffGearItemsValue;
        private static string[] enDiffGearItemsText;
        private static string idleStartPoint;
        private static ushort[] masterPhaseCompsTrigItemsValue;
        private static string[] masterPhaseCompsTrigItemsText;
        private static ushort[] masterPhaseCompsTypeItemsValue;
        private static string[] masterPhaseCompsTypeItemsText;
        private static ushort[] masterSourceSelectionItemsValue;
        private static string[] masterSourceSelectionItemsText;
        private static string output;
        private static string outPosAdjust;
        private static string returnStartPoint;
        private static string syncEndPoint;
        private static string syncPoint;
        private static string syncStartPoint;
        /// <summary>
        /// xUnit offers values 0 and 1, but yUnit offers only 1, so YUnitItemText(0) falls back to
        /// "0".
        /// </summary>
        private static int[] xUnitItemsValue;
        private static string[] xUnitItemsText;
        private static int[] yUnitItemsValue;
        private static string[] yUnitItemsText;

        /// <summary>
        /// The order matters only in that the dictionaries must exist before the Load methods add
        /// to them. A duplicate key in any Load method throws inside the type initializer and makes
        /// the whole class unusable.
        /// </summary>
        static ECamText()
        {
            // These captions start empty, and LoadOthers replaces each of them a few steps later
            // in the same constructor.
            entirelyClosedLoopPort = "";
            outPosAdjust = "";
            output = "";
            syncPoint = "";
            syncStartPoint = "";
            syncEndPoint = "";
            returnStartPoint = "";
            idleStartPoint = "";
            paramGroupsName = new Dictionary<int, string>();
            paramsName = new Dictionary<uint, string>();
            paramsNote = new Dictionary<uint, string>();
            LoadOthers();
            LoadParamGroupsName();
            LoadParamsName();
            LoadParamsNote();
            // LoadParamsItems assigns every ushort pair plus the xUnit and yUnit pairs, and the
            // next two calls assign the eCamType and ECamGenType pairs. Once the constructor
            // finishes, no option array is left null for the search helpers to read.
            LoadParamsItems();
            LoadECamTypeItems();
            LoadECamGenTypeItems();
        }

        /// <summary>
        /// Each option list is a pair of parallel arrays: a value array and a text array of the
        /// same length, where index i of one matches index i of the other. The ItemText, ItemValue
        /// and Items members all rely on that pairing.
        /// </summary>
        public static string ClutchDisengageStateItemText(ushort itemValue) => 
            SearchItemText(itemValue, clutchDisengageStateItemsValue, clutchDisengageStateItemsText);

        /// <summary>
        /// Passing "1：" followed by the CloseCam text returns 1. Passing the CloseCam text without
        /// its prefix matches nothing and returns 0, the same result as the WaitNextEngage option.
        /// </summary>
        public static ushort ClutchDisengageStateItemValue(string itemText) => 
            SearchItemValue(itemText, clutchDisengageStateItemsValue, clutchDisengageStateItemsText);

        /// <summary>
        /// This returns the live array, so a caller that writes into it changes the labels for
        /// every later lookup.
        /// </summary>
        public static string[] ClutchDisengageStateItems() => 
            clutchDisengageStateItemsText;

        /// <summary>
        /// Values 0 through 4 have labels, so 5 comes back as "5".
        /// </summary>
        public static string ClutchDisengageTypeItemText(ushort itemValue) => 
            SearchItemText(itemValue, clutchDisengageTypeItemsValue, clutchDisengageTypeItemsText);

        public static ushort ClutchDisengageTypeItemValue(string itemText) => 
            SearchItemValue(itemText, clutchDisengageTypeItemsValue, clutchDisengageTypeItemsText);

        public static string[] ClutchDisengageTypeItems() => 
            clutchDisengageTypeItemsText;

        public static string ClutchEngageControlPnItemText(ushort itemValue) => 
            SearchItemText(itemValue, clutchEngageControlPnItemsValue, clutchEngageControlPnItemsText);

        public static ushort ClutchEngageControlPnItemValue(string itemText) => 
            SearchItemValue(itemText, clutchEngageControlPnItemsValue, clutchEngageControlPnItemsText);

        /// <summary>
        /// Here the values run 0 and 1 in step with their positions, so a list index equals the
        /// value. That holds for every list whose values start at 0 with no gaps, but not for
        /// eCamCount, yUnit, eCamType or ECamGenType.
        /// </summary>
        public static string[] ClutchEngageControlPnItems() => 
            clutchEngageControlPnItemsText;

        /// <summary>
        /// Values 0 to 6 have labels. For example, 4 gives "4：" followed by the Pn843CtlEngage
        /// text.
        /// </summary>
        public static string ClutchEngageSystemItemText(ushort itemValue) => 
            SearchItemText(itemValue, clutchEngageSystemItemsValue, clutchEngageSystemItemsText);

        public static ushort ClutchEngageSystemItemValue(string itemText) => 
            SearchItemValue(itemText, clutchEngageSystemItemsValue, clutchEngageSystemItemsText);

        public static string[] ClutchEngageSystemItems() => 
            clutchEngageSystemItemsText;

        /// <summary>
        /// Uses the same two message keys as ECamSwitchDirectionItemText, but the two lists are
        /// separate arrays, so writing into one through its Items array leaves the other unchanged.
        /// </summary>
        public static string DisengageDirectionItemText(ushort itemValue) => 
            SearchItemText(itemValue, disengageDirectionItemsValue, disengageDirectionItemsText);

        public static ushort DisengageDirectionItemValue(string itemText) => 
            SearchItemValue(itemText, disengageDirectionItemsValue, disengageDirectionItemsText);

        public static string[] DisengageDirectionItems() => 
            disengageDirectionItemsText;

        /// <summary>
        /// The values are 1, 2 and 4 with bare digit labels. A value of 3 therefore falls through
        /// to "3", which looks just like a valid option.
        /// </summary>
        public static string ECamCountItemText(ushort itemValue) => 
            SearchItemText(itemValue, eCamCountItemsValue, eCamCountItemsText);

        /// <summary>
        /// Because the labels are plain digits, "2" gives 2 and "3" gives 0.
        /// </summary>
        public static ushort ECamCountItemValue(string itemText) => 
            SearchItemValue(itemText, eCamCountItemsValue, eCamCountItemsText);

        public static string[] ECamCountItems() => 
            eCamCountItemsText;

        /// <summary>
        /// For example, 5 gives the ChaseCutMode label and 4 gives "4".
        /// </summary>
        public static string ECamGenTypeItemText(int itemValue) => 
            SearchItemText(itemValue, eCamGenTypeItemsValue, eCamGenTypeItemsText);

        /// <summary>
        /// Picking the fourth label, at index 3, returns 5, not 3 or 4.
        /// </summary>
        public static int ECamGenTypeItemValue(string itemText) => 
            SearchItemValue(itemText, eCamGenTypeItemsValue, eCamGenTypeItemsText);

        public static string[] ECamGenTypeItems() => 
            eCamGenTypeItemsText;

        /// <summary>
        /// Returns the FullCloseLoop caption cached by LoadOthers, so no lookup happens per call.
        /// </summary>
        public static string EntirelyClosedLoopPort() => 
            entirelyClosedLoopPort;

        /// <summary>
        /// The labels have the same text as the ECamSwitch and ECamSwitchControl lists ("0：" or
        /// "1：" plus Disable or Enable). Each lookup searches only its own pair.
        /// </summary>
        public static string EnDiffGearItemText(ushort itemValue) => 
            SearchItemText(itemValue, enDiffGearItemsValue, enDiffGearItemsText);

        public static ushort EnDiffGearItemValue(string itemText) => 
            SearchItemValue(itemText, enDiffGearItemsValue, enDiffGearItemsText);

        public static string[] EnDiffGearItems() => 
            enDiffGearItemsText;

        public static string EntryPointSelectionItemText(ushort itemValue) => 
            SearchItemText(itemValue, entryPointSelectionItemsValue, entryPointSelectionItemsText);

        public static ushort EntryPointSelectionItemValue(string itemText) => 
            SearchItemValue(itemText, entryPointSelectionItemsValue, entryPointSelectionItemsText);

        public static string[] EntryPointSelectionItems() => 
            entryPointSelectionItemsText;

        /// <summary>
        /// Backed by the WaitStartPoint message key, not by a key matching this member's name.
        /// </summary>
        public static string IdleStartPoint() => 
            idleStartPoint;

        /// <summary>
        /// This asks the language manager on every call instead of reading a cached field, so its
        /// result is not frozen at class initialization like the tables are.
        /// </summary>
        public static string GetMessage(string msgName) => 
            Language.LanguageManager.GetCommonString(msgName);

        public static string MasterPhaseCompsTrigItemText(ushort itemValue) => 
            SearchItemText(itemValue, masterPhaseCompsTrigItemsValue, masterPhaseCompsTrigItemsText);

        public static ushort MasterPhaseCompsTrigItemValue(string itemText) => 
            SearchItemValue(itemText, masterPhaseCompsTrigItemsValue, masterPhaseCompsTrigItemsText);

        public static string[] MasterPhaseCompsTrigItems() => 
            masterPhaseCompsTrigItemsText;

        public static string MasterPhaseCompsTypeItemText(ushort itemValue) => 
            SearchItemText(itemValue, masterPhaseCompsTypeItemsValue, masterPhaseCompsTypeItemsText);

        public static ushort MasterPhaseCompsTypeItemValue(string itemText) => 
            SearchItemValue(itemText, masterPhaseCompsTypeItemsValue, masterPhaseCompsTypeItemsText);

        public static string[] MasterPhaseCompsTypeItems() => 
            masterPhaseCompsTypeItemsText;

        /// <summary>
        /// Values 0 to 3 have labels. For example, 3 gives "3：" followed by the TimeAxis text.
        /// </summary>
        public static string MasterSourceSelectionItemText(ushort itemValue) => 
            SearchItemText(itemValue, masterSourceSelectionItemsValue, masterSourceSelectionItemsText);

        public static ushort MasterSourceSelectionItemValue(string itemText) => 
            SearchItemValue(itemText, masterSourceSelectionItemsValue, masterSourceSelectionItemsText);

        /// <summary>
        /// Returns the text half of the masterSourceSelection pair. Its name drops the "Selection"
        /// part used by the matching ItemText and ItemValue methods.
        /// </summary>
        public static string[] MasterSourceItems() => 
            masterSourceSelectionItemsText;

        public static string Output() => 
            output;

        public static string OutPosAdjust() => 
            outPosAdjust;

        /// <summary>
        /// An unknown key gives an empty string rather than an exception, so a missing label shows
        /// up as a blank caption.
        /// </summary>
        public static string ParamGroupName(int index) => 
            (paramGroupsName.ContainsKey(index) ? paramGroupsName[index] : "");

        /// <summary>
        /// Takes a parameter address such as 0x345 or 840. Address 0x349 is never added, so it
        /// gives "".
        /// </summary>
        public static string ParamName(uint address) => 
            (paramsName.ContainsKey(address) ? paramsName[address] : "");

        /// <summary>
        /// Reads the note cached at startup. An address missing from LoadParamsNote returns ""
        /// without going to ParametersText.
        /// </summary>
        public static string ParamNote(uint address) => 
            (paramsNote.ContainsKey(address) ? paramsNote[address] : "");

        public static string ReturnStartPoint() => 
            returnStartPoint;

        public static string SyncEndPoint() => 
            syncEndPoint;

        public static string SyncPoint() => 
            syncPoint;

        public static string SyncStartPoint() => 
            syncStartPoint;

        public static string ECamSwitchControlItemText(ushort itemValue) => 
            SearchItemText(itemValue, eCamSwitchControlItemsValue, eCamSwitchControlItemsText);

        public static ushort ECamSwitchControlItemValue(string itemText) => 
            SearchItemValue(itemText, eCamSwitchControlItemsValue, eCamSwitchControlItemsText);

        public static string[] ECamSwitchControlItems() => 
            eCamSwitchControlItemsText;

        public static string ECamSwitchDirectionItemText(ushort itemValue) => 
            SearchItemText(itemValue, eCamSwitchDirectionItemsValue, eCamSwitchDirectionItemsText);

        public static ushort ECamSwitchDirectionItemValue(string itemText) => 
            SearchItemValue(itemText, eCamSwitchDirectionItemsValue, eCamSwitchDirectionItemsText);

        public static string[] ECamSwitchDirectionItems() => 
            eCamSwitchDirectionItemsText;

        /// <summary>
        /// Value 2 is not in the list, so it comes back as "2".
        /// </summary>
        public static string ECamSwitchItemText(ushort itemValue) => 
            SearchItemText(itemValue, eCamSwitchItemsValue, eCamSwitchItemsText);

        public static ushort ECamSwitchItemValue(string itemText) => 
            SearchItemValue(itemText, eCamSwitchItemsValue, eCamSwitchItemsText);

        public static string[] ECamSwitchItems() => 
            eCamSwitchItemsText;

        /// <summary>
        /// For example, 0x20 gives the TransformTrapezoid label, while 0x30 matches no entry and
        /// yields "48", its decimal form.
        /// </summary>
        public static string ECamTypeItemText(int itemValue) => 
            SearchItemText(itemValue, eCamTypeItemsValue, eCamTypeItemsText);

        /// <summary>
        /// No curve type uses the value 0, so a 0 from this method can only mean the label was not
        /// found.
        /// </summary>
        public static int ECamTypeItemValue(string itemText) => 
            SearchItemValue(itemText, eCamTypeItemsValue, eCamTypeItemsText);

        public static string[] ECamTypeItems() => 
            eCamTypeItemsText;

        /// <summary>
        /// The values skip 4, so a combo box index cannot be used as the generation type. Map it
        /// through ECamGenTypeItemValue instead.
        /// </summary>
        private static void LoadECamGenTypeItems()
        {
            eCamGenTypeItemsValue = new int[] { 
                1,
                2,
                3,
                5,
                6
            };
            // The labels are in the same order as the values above, so position 3 pairs
            // ChaseCutMode with 5.
            eCamGenTypeItemsText = new string[] { GetMessage("EntiretyMode"), GetMessage("SegmentationMode"), GetMessage("FlyCutMode"), GetMessage("ChaseCutMode"), GetMessage("ManualCreateTable") };
        }

        /// <summary>
        /// The values are single bits, from 1 up to 0x200, one per curve type. They are compared
        /// for equality only, so a value with several bits set finds no label and falls back to its
        /// number.
        /// </summary>
        private static void LoadECamTypeItems()
        {
            eCamTypeItemsValue = new int[] { 
                1,
                2,
                4,
                8,
                0x10,
                0x20,
                0x40,
                0x80,
                0x100,
                0x200
            };
            // Ten labels for the ten bit values, in ascending bit order: 1 is ConstantSpeed and
            // 0x200 is SingleStopTransformSine.
            eCamTypeItemsText = new string[] { GetMessage("ConstantSpeed"), GetMessage("ConstantAcceleration"), GetMessage("SimpleHarmonic"), GetMessage("Cycloid"), GetMessage("AsymmetricCycloid"), GetMessage("TransformTrapezoid"), GetMessage("TransformSine"), GetMessage("NoStopTransformConstantSpeed"), GetMessage("SingleStopTransformTrapezoidFerguson"), GetMessage("SingleStopTransformSine") };
        }

        /// <summary>
        /// Fills the eight single captions. Nothing else the constructor loads reads these fields,
        /// so running this first only gives them their final values early.
        /// </summary>
        private static void LoadOthers()
        {
            entirelyClosedLoopPort = GetMessage("FullCloseLoop");
            outPosAdjust = GetMessage("OutputPosAdjust");
            output = GetMessage("Output");
            syncPoint = GetMessage("SyncPoint");
            syncStartPoint = GetMessage("SyncStartPoint");
            syncEndPoint = GetMessage("SyncEndPoint");
            returnStartPoint = GetMessage("ReturnStartPoint");
            idleStartPoint = GetMessage("WaitStartPoint");
        }

        /// <summary>
        /// These keys are group indexes from 0 to 8, not parameter addresses.
        /// </summary>
        private static void LoadParamGroupsName()
        {
            paramGroupsName.Add(0, GetMessage("EcamSwitch"));
            paramGroupsName.Add(1, GetMessage("MainAxis"));
            paramGroupsName.Add(2, GetMessage("MainAxisPhaseCompensation"));
            paramGroupsName.Add(3, GetMessage("VariableGear"));
            paramGroupsName.Add(4, GetMessage("DifferentialGear"));
            paramGroupsName.Add(5, GetMessage("Clutch"));
            paramGroupsName.Add(6, GetMessage("SteppingCompensation"));
            paramGroupsName.Add(7, GetMessage("CamTable"));
            paramGroupsName.Add(8, GetMessage("PhaseCompareOutput"));
        }

        /// <summary>
        /// This throws if ParametersText.Notes has no entry for the address, or if the address is
        /// added twice.
        /// </summary>
        private static void LoadParamNote(uint address)
        {
            // The note key comes from ParametersText.Notes and is translated by GetParamString, a
            // different string source from the GetMessage calls used for the names.
            string str = GetParamNote(address);
            paramsNote.Add(address, str);
        }

        /// <summary>
        /// Most labels put the raw value in front, for example "3：" plus the text. The separator is
        /// a full-width colon, so a text that is typed or parsed elsewhere has to use the same
        /// character to match in SearchItemValue.
        /// </summary>
        private static void LoadParamsItems()
        {
            // These labels have no "n：" prefix. The X unit maps 0 and 1 to Degree and Pulse, while
            // the Y unit has only Pulse, so the same Pulse text maps to value 1 in both lists.
            xUnitItemsValue = new int[] { 0, 1 };
            xUnitItemsText = new string[] { GetMessage("Degree"), GetMessage("Pulse") };
            yUnitItemsValue = new int[] { 1 };
            yUnitItemsText = new string[] { GetMessage("Pulse") };
            eCamSwitchItemsValue = new ushort[] { 0, 1 };
            eCamSwitchItemsText = new string[] { "0：" + GetMessage("Disable"), "1：" + GetMessage("Enable") };
            // This is the one ushort list without the "n：" prefix, so its labels are just the
            // numbers themselves.
            eCamCountItemsValue = new ushort[] { 1, 2, 4 };
            eCamCountItemsText = new string[] { "1", "2", "4" };
            masterSourceSelectionItemsValue = new ushort[] { 0, 1, 2, 3 };
            masterSourceSelectionItemsText = new string[] { "0：" + GetMessage("PositionInsPulse"), "1：" + GetMessage("FullCloseLoopPulse"), "2：" + GetMessage("LocationIns"), "3：" + GetMessage("TimeAxis") };
            masterPhaseCompsTypeItemsValue = new ushort[] { 0, 1 };
            masterPhaseCompsTypeItemsText = new string[] { "0：" + GetMessage("DirectCompensation"), "1：" + GetMessage("LinearCompensation") };
            masterPhaseCompsTrigItemsValue = new ushort[] { 0, 1 };
            masterPhaseCompsTrigItemsText = new string[] { "0：" + GetMessage("NoTrigger"), "1：" + GetMessage("Trigger") };
            enDiffGearItemsValue = new ushort[] { 0, 1 };
            enDiffGearItemsText = new string[] { "0：" + GetMessage("Disable"), "1：" + GetMessage("Enable") };
            // Seven entries with values 0 to 6. Each label's prefix digit equals its value, and
            // any edit has to keep that match as well as the equal array lengths.
            clutchEngageSystemItemsValue = new ushort[] { 0, 1, 2, 3, 4, 5, 6 };
            clutchEngageSystemItemsText = new string[] { "0：" + GetMessage("CamEnablePn837DirectEngage"), "1：" + GetMessage("CamEnablePn837DirectEngageForwardRotate"), "2：" + GetMessage("CamEnablePn837DirectEngageReverseRotate"), "3：" + GetMessage("CAM_CTLSignalCtlEngage"), "4：" + GetMessage("Pn843CtlEngage"), "5：" + GetMessage("CamEnablePn837DirectOffsetEngage"), "6：" + GetMessage("CAM_CTLSignalTriggerOffsetEngage") };
            clutchEngageControlPnItemsValue = new ushort[] { 0, 1 };
            clutchEngageControlPnItemsText = new string[] { "0：" + GetMessage("NoEngage"), "1：" + GetMessage("Engage") };
            clutchDisengageTypeItemsValue = new ushort[] { 0, 1, 2, 3, 4 };
            clutchDisengageTypeItemsText = new string[] { "0：" + GetMessage("NoBreak"), "1：" + GetMessage("CAM_TRI_OFFBreak"), "2：" + GetMessage("Pn843CtlBreak"), "3：" + GetMessage("CamBreakOffsetPreposeState"), "4：" + GetMessage("ClutchBreakOfffsetPreposeState") };
            clutchDisengageStateItemsValue = new ushort[] { 0, 1 };
            clutchDisengageStateItemsText = new string[] { "0：" + GetMessage("WaitNextEngage"), "1：" + GetMessage("CloseCam") };
            disengageDirectionItemsValue = new ushort[] { 0, 1 };
            disengageDirectionItemsText = new string[] { "0：" + GetMessage("ForwardCross"), "1：" + GetMessage("ReverseCross") };
            entryPointSelectionItemsValue = new ushort[] { 0, 1 };
            entryPointSelectionItemsText = new string[] { "0：" + GetMessage("SpecifyEnterPointPn855"), "1：" + GetMessage("LastBreakPhase") };
            // Same message keys as disengageDirection, but held in a new array of its own.
            eCamSwitchDirectionItemsValue = new ushort[] { 0, 1 };
            eCamSwitchDirectionItemsText = new string[] { "0：" + GetMessage("ForwardCross"), "1：" + GetMessage("ReverseCross") };
            eCamSwitchControlItemsValue = new ushort[] { 0, 1 };
            eCamSwitchControlItemsText = new string[] { "0：" + GetMessage("Disable"), "1：" + GetMessage("Enable") };
        }

        /// <summary>
        /// The keys are parameter addresses, mostly written in hex. The decimal 840 and 860 are the
        /// same as 0x348 and 0x35C, so the list stays in ascending order except that 0x35d sits
        /// next to 0x350.
        /// </summary>
        private static void LoadParamsName()
        {
            // Each address goes through Dictionary.Add. A new address added here also needs a
            // LoadParamNote call, or ParamNote returns "" for it.
            paramsName.Add(0x345, GetMessage("EcamEnableSwitch"));
            paramsName.Add(0x346, GetMessage("MainAxisSourceChoose"));
            paramsName.Add(0x347, GetMessage("TimeAxisPeriodPulseNo"));
            paramsName.Add(840, GetMessage("MainAxisPos"));
            paramsName.Add(0x34a, GetMessage("ClutchEngageType"));
            paramsName.Add(0x34b, GetMessage("ClutchEngageCtlPnElem"));
            paramsName.Add(0x34c, GetMessage("ClutchEngageCtlOffset"));
            paramsName.Add(0x34e, GetMessage("ClutchBreakType"));
            paramsName.Add(0x34f, GetMessage("ClutchBreakedStatus"));
            paramsName.Add(0x350, GetMessage("CamTableBreakCrossPhase"));
            // Inserting 0x35d out of numeric order has no effect on lookups, because Dictionary
            // lookups do not depend on insertion order.
            paramsName.Add(0x35d, GetMessage("CamTableBreakCrossDir"));
            paramsName.Add(0x351, GetMessage("ClutchEngageBreakOffset"));
            paramsName.Add(0x353, GetMessage("ClutchPeriodEngageLead"));
            paramsName.Add(0x355, GetMessage("CamPhase"));
            paramsName.Add(0x356, GetMessage("CamCurveEnterPointChoose"));
            paramsName.Add(0x357, GetMessage("CamCurveEnterPointSet"));
            paramsName.Add(0x358, GetMessage("MainAxisPeriodPulseCnt"));
            paramsName.Add(0x35a, GetMessage("CamTableCnt"));
            paramsName.Add(0x35b, GetMessage("TargetCamTableNo"));
            paramsName.Add(860, GetMessage("CamTableMagnification"));
            paramsName.Add(0x35e, GetMessage("CamTableCrossSwitchPhase"));
            paramsName.Add(0x35f, GetMessage("CamTableCrossSwitchDir"));
            paramsName.Add(0x360, GetMessage("CamTableSwitchCtl"));
            paramsName.Add(0x361, GetMessage("ValidCamTable"));
            paramsName.Add(0x362, GetMessage("MainAxisPhaseCompensationChangeType"));
            paramsName.Add(0x363, GetMessage("MainAxisPhaseCompensationValue"));
            paramsName.Add(0x365, GetMessage("MainAxisPhaseCompensationChangeTime"));
            paramsName.Add(0x368, GetMessage("MainAxisPhaseCompensationTrigger"));
            paramsName.Add(0x369, GetMessage("VariableGearNumerator"));
            paramsName.Add(0x36b, GetMessage("VariableGearDenominator"));
            paramsName.Add(0x36d, GetMessage("SteppingCompensationBenchmark"));
            paramsName.Add(0x36f, GetMessage("SteppingCompensationBenchmarkSpeed"));
            paramsName.Add(0x373, GetMessage("PhaseCompOutputRuleON"));
            paramsName.Add(0x374, GetMessage("PhaseCompOutputRuleOFF"));
            paramsName.Add(0x375, GetMessage("DifferentialGearEnableSwitch"));
        }

        /// <summary>
        /// This must list the same addresses as LoadParamsName so that every named parameter also
        /// has a note.
        /// </summary>
        private static void LoadParamsNote()
        {
            // The same 35 addresses as LoadParamsName, in the same order, so the two methods can
            // be compared line by line.
            LoadParamNote(0x345);
            LoadParamNote(0x346);
            LoadParamNote(0x347);
            LoadParamNote(840);
            LoadParamNote(0x34a);
            LoadParamNote(0x34b);
            LoadParamNote(0x34c);
            LoadParamNote(0x34e);
            LoadParamNote(0x34f);
            LoadParamNote(0x350);
            LoadParamNote(0x35d);
            LoadParamNote(0x351);
            LoadParamNote(0x353);
            LoadParamNote(0x355);
            LoadParamNote(0x356);
            LoadParamNote(0x357);
            LoadParamNote(0x358);
            LoadParamNote(0x35a);
            LoadParamNote(0x35b);
            LoadParamNote(860);
            LoadParamNote(0x35e);
            LoadParamNote(0x35f);
            LoadParamNote(0x360);
            LoadParamNote(0x361);
            LoadParamNote(0x362);
            LoadParamNote(0x363);
            LoadParamNote(0x365);
            LoadParamNote(0x368);
            LoadParamNote(0x369);
            LoadParamNote(0x36b);
            LoadParamNote(0x36d);
            LoadParamNote(0x36f);
            LoadParamNote(0x373);
            LoadParamNote(0x374);
            LoadParamNote(0x375);
        }

        /// <summary>
        /// An unmatched value comes back as its decimal text, for example 7 gives "7", so an
        /// out-of-range device value still displays. Only the first match is used.
        /// </summary>
        private static string SearchItemText(int itemValue, int[] itemsValue, string[] itemsText)
        {
            // The result defaults to the decimal text before the loop, so a miss needs no separate
            // branch.
            string str = itemValue.ToString();
            // The loop runs over the value array's length and reads the text array at the same
            // index. A text array shorter than the value array would throw
            // IndexOutOfRangeException on a match past its end.
            int length = itemsValue.Length;
            for (int i = 0; i < length; i++)
            {
                // Stops at the first equal value, so a value repeated in the array would never
                // reach its later label.
                if (itemsValue[i] == itemValue)
                {
                    str = itemsText[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// The ushort lists use this overload. A ushort argument picks it over the int version
        /// because it is an exact match in overload resolution.
        /// </summary>
        private static string SearchItemText(ushort itemValue, ushort[] itemsValue, string[] itemsText)
        {
            string str = itemValue.ToString();
            int length = itemsValue.Length;
            for (int i = 0; i < length; i++)
            {
                if (itemsValue[i] == itemValue)
                {
                    str = itemsText[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// The match is ordinal and case-sensitive against the full label, including any "n："
        /// prefix. Unknown, empty or null text returns 0, and 0 cannot be told apart from a real
        /// option whose value is 0.
        /// </summary>
        private static int SearchItemValue(string itemText, int[] itemsValue, string[] itemsText)
        {
            // The result starts at 0 and changes only on an exact label match.
            int num = 0;
            int length = itemsValue.Length;
            for (int i = 0; i < length; i++)
            {
                // The loop breaks on the first matching label, so if two labels in one list had
                // identical text, the later value could never be returned.
                if (string.Equals(itemText, itemsText[i]))
                {
                    num = itemsValue[i];
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// Same rule as the int overload: no match returns 0.
        /// </summary>
        private static ushort SearchItemValue(string itemText, ushort[] itemsValue, string[] itemsText)
        {
            ushort num = 0;
            int length = itemsValue.Length;
            for (int i = 0; i < length; i++)
            {
                if (string.Equals(itemText, itemsText[i]))
                {
                    num = itemsValue[i];
                    break;
                }
            }
            return num;
        }

        /// <summary>
        /// With xUnit values 0 and 1, the Pulse label gives 1, while both the Degree label and any
        /// unknown text give 0.
        /// </summary>
        public static int XUnitItemValue(string itemText) => 
            SearchItemValue(itemText, xUnitItemsValue, xUnitItemsText);

        public static string XUnitItemText(int itemValue) => 
            SearchItemText(itemValue, xUnitItemsValue, xUnitItemsText);

        public static string[] XUnitItems() => 
            xUnitItemsText;

        /// <summary>
        /// Only the Pulse label maps to 1. Any other text gives 0, a value that has no label in
        /// this list.
        /// </summary>
        public static int YUnitItemValue(string itemText) => 
            SearchItemValue(itemText, yUnitItemsValue, yUnitItemsText);

        public static string YUnitItemText(int itemValue) => 
            SearchItemText(itemValue, yUnitItemsValue, yUnitItemsText);

        public static string[] YUnitItems() => 
            yUnitItemsText;

        /// <summary>
        /// Indexes ParametersText.Notes by address to get a resource key, then resolves it with
        /// GetParamString. Only LoadParamNote calls this, so each address is read once during
        /// initialization.
        /// </summary>
        private static string GetParamNote(uint address) => 
            Language.LanguageManager.GetParamString(ParametersText.Notes[address]);
    }
}
