/*
 * Maps the numeric function codes of eight port groups to localized display strings and notes, and
 * maps display strings back to codes. The groups are DI_P, DI_S, DI_T, VDI, DO_P, DO_S, DO_T and
 * VDO, and each works in simplified Chinese, English and traditional Chinese. The static
 * constructor first points every delegate field at the simplified Chinese getters. It then runs
 * LoadPort, which reads parallel code and name arrays from PortFuncHelperX, resolves each name in
 * all three resource sets and fills every language's tables in one pass. Public Get_ methods only
 * call through the delegate fields, so SetLanguage changes language by reassigning those fields
 * and never rebuilds a table. Unknown lookups return 0, "--" or "" rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ServoLib.DrvPort
{
    /// <summary>
    /// 驱动器功能端口帮助类
    /// </summary>
    public static class DrvPort700
    {
        #region Members
        /// <summary>
        /// Culture names accepted by SetLanguage. The switch compares them by exact, case-sensitive
        /// string equality, so a value such as "EN-US" does not select English and instead falls
        /// through to simplified Chinese.
        /// </summary>
        public const string SimplifiedChinese = "zh-cn";
        public const string English = "en-us";
        /// <summary>
        /// Traditional Chinese selector; it routes the delegates to the zh_tw_700 resource set and
        /// the CHT tables.
        /// </summary>
        public const string traditionalChinese = "zh-tw";

        /// <summary>
        /// Signature of the resource-string getter. Each language has one private method of this
        /// shape, and the active one is held in theGetStringMethod.
        /// </summary>
        delegate string GetStringMethod(string name);
        /// <summary>
        /// Signature for fetching a whole display list. The matching private getters return a
        /// stored array field directly, with no copying.
        /// </summary>
        delegate string[] GetFuncItemsMethod();
        /// <summary>
        /// Signature for turning a display string back into its function code. Every bound method
        /// returns 0 when the string is not a key.
        /// </summary>
        delegate ushort GetFuncCodeMethod(string funcItem);
        /// <summary>
        /// Signature for turning a code into its "name (note)" display string. Every bound method
        /// returns "--" for an unlisted code.
        /// </summary>
        delegate string GetFuncItemMethod(ushort funcCode);
        /// <summary>
        /// Same shape as GetFuncItemMethod but a distinct delegate type. Its bound methods return
        /// only the localized note, and "" for an unlisted code.
        /// </summary>
        delegate string GetFuncNoteMethod(ushort funcCode);

        /// <summary>
        /// Resource-string getter for the active language. The static constructor sets it through
        /// LoadGetCHSMethod before any static member can be used, so GetString never finds it
        /// unset.
        /// </summary>
        private static GetStringMethod theGetStringMethod = null;
        /// <summary>
        /// Four delegates per port group: the full item list, string to code, code to string, and
        /// code to note. Every Load…Method reassigns all four for every group together, so the
        /// groups never answer in mixed languages.
        /// </summary>
        private static GetFuncItemsMethod get_DI_PFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DI_PFuncCodeMethod = null;
        private static GetFuncItemMethod get_DI_PFuncItemMethod = null;
        private static GetFuncNoteMethod get_DI_PFuncNoteMethod = null;
        /// <summary>
        /// DI_S delegates. They are kept separate from DI_P so each group can point at its own
        /// tables.
        /// </summary>
        private static GetFuncItemsMethod get_DI_SFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DI_SFuncCodeMethod = null;
        private static GetFuncItemMethod get_DI_SFuncItemMethod = null;
        private static GetFuncNoteMethod get_DI_SFuncNoteMethod = null;
        /// <summary>
        /// DI_T delegates, reassigned in the same block as DI_P and DI_S.
        /// </summary>
        private static GetFuncItemsMethod get_DI_TFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DI_TFuncCodeMethod = null;
        private static GetFuncItemMethod get_DI_TFuncItemMethod = null;
        private static GetFuncNoteMethod get_DI_TFuncNoteMethod = null;

        /// <summary>
        /// VDI delegates. They follow the same four-field pattern and are bound to the vdi_ tables
        /// of the active language.
        /// </summary>
        private static GetFuncItemsMethod get_VDI_FuncItemsMethod = null;
        private static GetFuncCodeMethod get_VDI_FuncCodeMethod = null;
        private static GetFuncItemMethod get_VDI_FuncItemMethod = null;
        private static GetFuncNoteMethod get_VDI_FuncNoteMethod = null;

        /// <summary>
        /// DO_P delegates, the first of the three output groups that mirror DI_P, DI_S and DI_T.
        /// </summary>
        private static GetFuncItemsMethod get_DO_PFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DO_PFuncCodeMethod = null;
        private static GetFuncItemMethod get_DO_PFuncItemMethod = null;
        private static GetFuncNoteMethod get_DO_PFuncNoteMethod = null;
        /// <summary>
        /// DO_S delegates, bound to the do_S tables of whichever language was last selected.
        /// </summary>
        private static GetFuncItemsMethod get_DO_SFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DO_SFuncCodeMethod = null;
        private static GetFuncItemMethod get_DO_SFuncItemMethod = null;
        private static GetFuncNoteMethod get_DO_SFuncNoteMethod = null;
        /// <summary>
        /// DO_T delegates. Like every field here, they stay on simplified Chinese until SetLanguage
        /// picks another language.
        /// </summary>
        private static GetFuncItemsMethod get_DO_TFuncItemsMethod = null;
        private static GetFuncCodeMethod get_DO_TFuncCodeMethod = null;
        private static GetFuncItemMethod get_DO_TFuncItemMethod = null;
        private static GetFuncNoteMethod get_DO_TFuncNoteMethod = null;

        /// <summary>
        /// VDO delegates, the last group that each Load…Method assigns.
        /// </summary>
        private static GetFuncItemsMethod get_VDO_FuncItemsMethod = null;
        private static GetFuncCodeMethod get_VDO_FuncCodeMethod = null;
        private static GetFuncItemMethod get_VDO_FuncItemMethod = null;
        private static GetFuncNoteMethod get_VDO_FuncNoteMethod = null;

        //DI
        /// <summary>
        /// 所有DI_P端口功能项
        /// </summary>
        private static string[] di_PFuncItemsCHS = null;
        /// <summary>
        /// Display string to code, read by Get_DI_PFuncCodeCHS. The keys are the "name (note)"
        /// strings built by FormatPortFuncItem, so a lookup succeeds only with the exact string
        /// handed out in the items array.
        /// </summary>
        private static Dictionary<string, ushort> di_PFuncCodeDictCHS = new Dictionary<string, ushort>();
        /// <summary>
        /// Code to display string. LoadPort adds to this map and to the reverse map above in the
        /// same step, so the two agree one-to-one for every code it accepts.
        /// </summary>
        private static Dictionary<ushort, string> di_PFuncItemDictCHS = new Dictionary<ushort, string>();
        /// <summary>
        /// Code to the localized note alone, without the name prefix. A value can be null when
        /// zh_cn_700 has no entry for the name, because ResourceManager.GetString returns null for
        /// a missing key.
        /// </summary>
        private static Dictionary<ushort, string> di_PFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_S端口功能项
        /// </summary>
        private static string[] di_SFuncItemsCHS = null;
        /// <summary>
        /// DI_S tables in simplified Chinese, with the same three-map layout as DI_P and filled
        /// from PortFuncHelperX's DI_S arrays.
        /// </summary>
        private static Dictionary<string, ushort> di_SFuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_SFuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_SFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_T端口功能项
        /// </summary>
        private static string[] di_TFuncItemsCHS = null;
        /// <summary>
        /// DI_T simplified Chinese maps. Their keys and values are written only inside LoadPort,
        /// and nothing removes them afterwards.
        /// </summary>
        private static Dictionary<string, ushort> di_TFuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_TFuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_TFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有VDI端口功能项
        /// </summary>
        private static string[] vdi_FuncItemsCHS = null;
        /// <summary>
        /// VDI simplified Chinese maps, built in the fourth loop of LoadPort.
        /// </summary>
        private static Dictionary<string, ushort> vdi_FuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdi_FuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdi_FuncNoteDictCHS = new Dictionary<ushort, string>();

        //DO
        /// <summary>
        /// 所有DO_P端口功能项
        /// </summary>
        private static string[] do_PFuncItemsCHS = null;
        /// <summary>
        /// DO_P simplified Chinese maps. The field initializers create them empty, so they exist
        /// before the static constructor body fills them.
        /// </summary>
        private static Dictionary<string, ushort> do_PFuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_PFuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_PFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DO_S端口功能项
        /// </summary>
        private static string[] do_SFuncItemsCHS = null;
        /// <summary>
        /// DO_S simplified Chinese maps. Reverse lookups here use the same "name (note)" string
        /// format as the input groups.
        /// </summary>
        private static Dictionary<string, ushort> do_SFuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_SFuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_SFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DO_T端口功能项
        /// </summary>
        private static string[] do_TFuncItemsCHS = null;
        /// <summary>
        /// DO_T simplified Chinese maps, filled in LoadPort's seventh loop.
        /// </summary>
        private static Dictionary<string, ushort> do_TFuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_TFuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_TFuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有VDO端口功能项
        /// </summary>
        private static string[] vdo_FuncItemsCHS = null;
        /// <summary>
        /// VDO simplified Chinese maps, filled in the final loop of LoadPort.
        /// </summary>
        private static Dictionary<string, ushort> vdo_FuncCodeDictCHS = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdo_FuncItemDictCHS = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdo_FuncNoteDictCHS = new Dictionary<ushort, string>();

        /// <summary>
        /// 驱动器DI端口功能项
        /// </summary>
        private static string[] di_PFuncItemsENG = null;
        /// <summary>
        /// English counterparts, filled in the same LoadPort pass. The notes come from en_us_700,
        /// while the name part of each display string is the raw resource key, so that part is
        /// identical in all three languages.
        /// </summary>
        private static Dictionary<string, ushort> di_PFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_PFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_PFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_S端口功能项
        /// </summary>
        private static string[] di_SFuncItemsENG = null;
        /// <summary>
        /// DI_S English maps. Their codes match the simplified Chinese DI_S maps exactly, because
        /// both are keyed from the same input array.
        /// </summary>
        private static Dictionary<string, ushort> di_SFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_SFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_SFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_T端口功能项
        /// </summary>
        private static string[] di_TFuncItemsENG = null;
        /// <summary>
        /// DI_T English maps, read only while SetLanguage("en-us") is in effect.
        /// </summary>
        private static Dictionary<string, ushort> di_TFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_TFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_TFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有VDI端口功能项
        /// </summary>
        private static string[] vdi_FuncItemsENG = null;
        /// <summary>
        /// VDI English maps, bound by LoadGetENGMethod.
        /// </summary>
        private static Dictionary<string, ushort> vdi_FuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdi_FuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdi_FuncNoteDictENG = new Dictionary<ushort, string>();

        //DO
        /// <summary>
        /// 所有DO_P端口功能项
        /// </summary>
        private static string[] do_PFuncItemsENG = null;
        /// <summary>
        /// DO_P English maps. Like every other table, they are never cleared or refilled, because
        /// only the static constructor calls LoadPort.
        /// </summary>
        private static Dictionary<string, ushort> do_PFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_PFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_PFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// DO_S English item list, sized and filled in LoadPort right after the DO_S loop.
        /// </summary>
        private static string[] do_SFuncItemsENG = null;
        /// <summary>
        /// DO_S English string-to-code map; its keys end with the English note in parentheses.
        /// </summary>
        private static Dictionary<string, ushort> do_SFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_SFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_SFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// DO_T English item list and maps.
        /// </summary>
        private static string[] do_TFuncItemsENG = null;
        private static Dictionary<string, ushort> do_TFuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_TFuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_TFuncNoteDictENG = new Dictionary<ushort, string>();

        /// <summary>
        /// VDO English item list and maps, the last English group.
        /// </summary>
        private static string[] vdo_FuncItemsENG = null;
        private static Dictionary<string, ushort> vdo_FuncCodeDictENG = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdo_FuncItemDictENG = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdo_FuncNoteDictENG = new Dictionary<ushort, string>();

        //DI
        /// <summary>
        /// 驱动器DI端口功能项
        /// </summary>
        private static string[] di_PFuncItemsCHT = null;
        /// <summary>
        /// Traditional Chinese tables, filled from zh_tw_700 in the same pass. They exist from
        /// startup even if SetLanguage is never called with "zh-tw".
        /// </summary>
        private static Dictionary<string, ushort> di_PFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_PFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_PFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_S端口功能项
        /// </summary>
        private static string[] di_SFuncItemsCHT = null;
        /// <summary>
        /// DI_S traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> di_SFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_SFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_SFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DI_T端口功能项
        /// </summary>
        private static string[] di_TFuncItemsCHT = null;
        /// <summary>
        /// DI_T traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> di_TFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> di_TFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> di_TFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有VDI端口功能项
        /// </summary>
        private static string[] vdi_FuncItemsCHT = null;
        /// <summary>
        /// VDI traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> vdi_FuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdi_FuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdi_FuncNoteDictCHT = new Dictionary<ushort, string>();

        //DO
        /// <summary>
        /// 所有DO_P端口功能项
        /// </summary>
        private static string[] do_PFuncItemsCHT = null;
        /// <summary>
        /// DO_P traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> do_PFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_PFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_PFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DO_S端口功能项
        /// </summary>
        private static string[] do_SFuncItemsCHT = null;
        /// <summary>
        /// DO_S traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> do_SFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_SFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_SFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有DO_T端口功能项
        /// </summary>
        private static string[] do_TFuncItemsCHT = null;
        /// <summary>
        /// DO_T traditional Chinese maps.
        /// </summary>
        private static Dictionary<string, ushort> do_TFuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> do_TFuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> do_TFuncNoteDictCHT = new Dictionary<ushort, string>();

        /// <summary>
        /// 所有VDO端口功能项
        /// </summary>
        private static string[] vdo_FuncItemsCHT = null;
        /// <summary>
        /// VDO traditional Chinese maps, completing all eight groups across the three languages.
        /// </summary>
        private static Dictionary<string, ushort> vdo_FuncCodeDictCHT = new Dictionary<string, ushort>();
        private static Dictionary<ushort, string> vdo_FuncItemDictCHT = new Dictionary<ushort, string>();
        private static Dictionary<ushort, string> vdo_FuncNoteDictCHT = new Dictionary<ushort, string>();

        #endregion

        #region Public Methods

        /// <summary>
        /// Points every delegate at one language's getters. Nothing is reloaded, because LoadPort
        /// already built the tables for all three languages; only the routing changes. The fields
        /// are static, so the change applies to every later call from any caller.
        /// </summary>
        public static void SetLanguage(string lanuageName)
        {
            // A null or unrecognised name reaches the default branch, because a string switch
            // without a null case sends null there. The active language then resets to simplified
            // Chinese instead of staying as it was.
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    LoadGetCHSMethod();
                    break;
                case English:
                    LoadGetENGMethod();
                    break;
                case traditionalChinese:
                    LoadGetCHTMethod();
                    break;
                // The fallback uses the same setup the static constructor applies, so an unknown
                // name gives the startup state.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }

        /// <summary>
        /// Resolves a resource key through the active language's resource set. A null or empty key
        /// yields "", and a key absent from the resource set yields null.
        /// </summary>
        public static string GetString(string name)
        {
            return theGetStringMethod(name);
        }

        /// <summary>
        /// Returns the active language's DI_P display strings, each formatted as "name (note)". The
        /// returned array is the stored field itself, so writing into it changes what later callers
        /// see for that language.
        /// </summary>
        public static string[] Get_DI_PFuncItems()
        {
            return get_DI_PFuncItemsMethod();
        }
        /// <summary>
        /// Turns a display string from Get_DI_PFuncItems back into its code. After SetLanguage the
        /// same code has a different string, so a string kept from another language is found only
        /// if its text matches exactly.
        /// </summary>
        public static ushort Get_DI_PFuncCode(string funcItem)
        {
            return get_DI_PFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// Code to display string. A code that PortFuncHelperX did not list for DI_P returns "--".
        /// </summary>
        public static string Get_DI_PFuncItem(ushort funcCode)
        {
            return get_DI_PFuncItemMethod(funcCode);
        }
        /// <summary>
        /// The parameter is a function code, looked up in the active DI_P note map. The method
        /// returns the note alone, "" for an unlisted code, or null when the stored note is null.
        /// </summary>
        public static string Get_DI_PFuncNote(ushort alCode)
        {
            return get_DI_PFuncNoteMethod(alCode);
        }


        /// <summary>
        /// DI_S item list for the active language. Its length equals the number of DI_S entries
        /// that PortFuncHelperX supplied.
        /// </summary>
        public static string[] Get_DI_SFuncItems()
        {
            return get_DI_SFuncItemsMethod();
        }
        /// <summary>
        /// DI_S reverse lookup. A null funcItem makes the underlying ContainsKey call throw
        /// ArgumentNullException.
        /// </summary>
        public static ushort Get_DI_SFuncCode(string funcItem)
        {
            return get_DI_SFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// DI_S forward lookup with "--" as the miss value.
        /// </summary>
        public static string Get_DI_SFuncItem(ushort funcCode)
        {
            return get_DI_SFuncItemMethod(funcCode);
        }
        /// <summary>
        /// DI_S note lookup through the delegate chosen by the last language switch.
        /// </summary>
        public static string Get_DI_SFuncNote(ushort alCode)
        {
            return get_DI_SFuncNoteMethod(alCode);
        }


        /// <summary>
        /// DI_T item list. Each entry is a key of the DI_T string-to-code map for the same
        /// language.
        /// </summary>
        public static string[] Get_DI_TFuncItems()
        {
            return get_DI_TFuncItemsMethod();
        }
        /// <summary>
        /// Returns 0 for any unknown string, so the return value alone cannot tell "not found"
        /// apart from a listed code equal to 0.
        /// </summary>
        public static ushort Get_DI_TFuncCode(string funcItem)
        {
            return get_DI_TFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// DI_T code to display string.
        /// </summary>
        public static string Get_DI_TFuncItem(ushort funcCode)
        {
            return get_DI_TFuncItemMethod(funcCode);
        }
        /// <summary>
        /// DI_T note only, with no name prefix or parentheses.
        /// </summary>
        public static string Get_DI_TFuncNote(ushort alCode)
        {
            return get_DI_TFuncNoteMethod(alCode);
        }


        /// <summary>
        /// VDI item list, shared by reference with the private field for the active language.
        /// </summary>
        public static string[] Get_VDI_FuncItems()
        {
            return get_VDI_FuncItemsMethod();
        }
        /// <summary>
        /// VDI reverse lookup. It expects the exact "name (note)" text, including the space before
        /// the parenthesis.
        /// </summary>
        public static ushort Get_VDI_FuncCode(string funcItem)
        {
            return get_VDI_FuncCodeMethod(funcItem);
        }
        /// <summary>
        /// VDI code to display string, or "--".
        /// </summary>
        public static string Get_VDI_FuncItem(ushort funcCode)
        {
            return get_VDI_FuncItemMethod(funcCode);
        }
        /// <summary>
        /// VDI note, or "" when the code is not listed.
        /// </summary>
        public static string Get_VDI_FuncNote(ushort alCode)
        {
            return get_VDI_FuncNoteMethod(alCode);
        }


        /// <summary>
        /// DO_P item list for the active language.
        /// </summary>
        public static string[] Get_DO_PFuncItems()
        {
            return get_DO_PFuncItemsMethod();
        }
        /// <summary>
        /// DO_P reverse lookup. A string from the DO_P list maps back to the code it was built
        /// from, because both maps are written together.
        /// </summary>
        public static ushort Get_DO_PFuncCode(string funcItem)
        {
            return get_DO_PFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// DO_P forward lookup.
        /// </summary>
        public static string Get_DO_PFuncItem(ushort funcCode)
        {
            return get_DO_PFuncItemMethod(funcCode);
        }
        /// <summary>
        /// DO_P note lookup.
        /// </summary>
        public static string Get_DO_PFuncNote(ushort alCode)
        {
            return get_DO_PFuncNoteMethod(alCode);
        }


        /// <summary>
        /// DO_S item list.
        /// </summary>
        public static string[] Get_DO_SFuncItems()
        {
            return get_DO_SFuncItemsMethod();
        }
        /// <summary>
        /// DO_S reverse lookup, with 0 on a miss.
        /// </summary>
        public static ushort Get_DO_SFuncCode(string funcItem)
        {
            return get_DO_SFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// DO_S forward lookup, with "--" on a miss.
        /// </summary>
        public static string Get_DO_SFuncItem(ushort funcCode)
        {
            return get_DO_SFuncItemMethod(funcCode);
        }
        /// <summary>
        /// DO_S note lookup, with "" on a miss.
        /// </summary>
        public static string Get_DO_SFuncNote(ushort alCode)
        {
            return get_DO_SFuncNoteMethod(alCode);
        }


        /// <summary>
        /// DO_T item list.
        /// </summary>
        public static string[] Get_DO_TFuncItems()
        {
            return get_DO_TFuncItemsMethod();
        }
        /// <summary>
        /// DO_T reverse lookup. A display string from a different group, such as DO_S, is not found
        /// here unless DO_T built the same text.
        /// </summary>
        public static ushort Get_DO_TFuncCode(string funcItem)
        {
            return get_DO_TFuncCodeMethod(funcItem);
        }
        /// <summary>
        /// DO_T forward lookup.
        /// </summary>
        public static string Get_DO_TFuncItem(ushort funcCode)
        {
            return get_DO_TFuncItemMethod(funcCode);
        }
        /// <summary>
        /// DO_T note lookup.
        /// </summary>
        public static string Get_DO_TFuncNote(ushort alCode)
        {
            return get_DO_TFuncNoteMethod(alCode);
        }

        /// <summary>
        /// VDO item list, the last group exposed publicly.
        /// </summary>
        public static string[] Get_VDO_FuncItems()
        {
            return get_VDO_FuncItemsMethod();
        }
        /// <summary>
        /// VDO reverse lookup.
        /// </summary>
        public static ushort Get_VDO_FuncCode(string funcItem)
        {
            return get_VDO_FuncCodeMethod(funcItem);
        }
        /// <summary>
        /// VDO forward lookup.
        /// </summary>
        public static string Get_VDO_FuncItem(ushort funcCode)
        {
            return get_VDO_FuncItemMethod(funcCode);
        }
        /// <summary>
        /// VDO note lookup.
        /// </summary>
        public static string Get_VDO_FuncNote(ushort alCode)
        {
            return get_VDO_FuncNoteMethod(alCode);
        }
        #endregion

        #region Constructor and Load
        /// <summary>
        /// Runs once, before the first access to any static member. The delegates are set before
        /// the tables are built, but LoadPort calls the GetString…CHS, ENG and CHT methods directly
        /// rather than through a delegate, so the order of these two steps does not change the
        /// table contents. An exception thrown inside leaves the type unusable, and every later
        /// access throws TypeInitializationException.
        /// </summary>
        static DrvPort700()
        {
            // Gives the delegates a default language, so callers that never call SetLanguage get
            // simplified Chinese.
            LoadGetCHSMethod();
            // Fills all 24 items arrays and 72 dictionaries: eight groups, three languages, and
            // three maps per language.
            LoadPort();
        }

        /// <summary>
        /// Routes all 33 delegate fields to the simplified Chinese getters: the string getter plus
        /// four getters for each of the eight groups. Both the static constructor and SetLanguage
        /// use this.
        /// </summary>
        private static void LoadGetCHSMethod()
        {
            // Each assignment creates a new delegate over a static method and replaces the
            // previous one. No instance is captured, and the old delegate is simply dropped.
            theGetStringMethod = new GetStringMethod(GetStringCHS);
            get_DI_PFuncItemsMethod = new GetFuncItemsMethod(Get_DI_PFuncItemsCHS);
            get_DI_PFuncCodeMethod = new GetFuncCodeMethod(Get_DI_PFuncCodeCHS);
            get_DI_PFuncItemMethod = new GetFuncItemMethod(Get_DI_PFuncItemCHS);
            get_DI_PFuncNoteMethod = new GetFuncNoteMethod(Get_DI_PFuncNoteCHS);
            get_DI_SFuncItemsMethod = new GetFuncItemsMethod(Get_DI_SFuncItemsCHS);
            get_DI_SFuncCodeMethod = new GetFuncCodeMethod(Get_DI_SFuncCodeCHS);
            get_DI_SFuncItemMethod = new GetFuncItemMethod(Get_DI_SFuncItemCHS);
            get_DI_SFuncNoteMethod = new GetFuncNoteMethod(Get_DI_SFuncNoteCHS);
            get_DI_TFuncItemsMethod = new GetFuncItemsMethod(Get_DI_TFuncItemsCHS);
            get_DI_TFuncCodeMethod = new GetFuncCodeMethod(Get_DI_TFuncCodeCHS);
            get_DI_TFuncItemMethod = new GetFuncItemMethod(Get_DI_TFuncItemCHS);
            get_DI_TFuncNoteMethod = new GetFuncNoteMethod(Get_DI_TFuncNoteCHS);


            get_VDI_FuncItemsMethod = new GetFuncItemsMethod(Get_VDI_FuncItemsCHS);
            get_VDI_FuncCodeMethod = new GetFuncCodeMethod(Get_VDI_FuncCodeCHS);
            get_VDI_FuncItemMethod = new GetFuncItemMethod(Get_VDI_FuncItemCHS);
            get_VDI_FuncNoteMethod = new GetFuncNoteMethod(Get_VDI_FuncNoteCHS);


            get_DO_PFuncItemsMethod = new GetFuncItemsMethod(Get_DO_PFuncItemsCHS);
            get_DO_PFuncCodeMethod = new GetFuncCodeMethod(Get_DO_PFuncCodeCHS);
            get_DO_PFuncItemMethod = new GetFuncItemMethod(Get_DO_PFuncItemCHS);
            get_DO_PFuncNoteMethod = new GetFuncNoteMethod(Get_DO_PFuncNoteCHS);


            get_DO_SFuncItemsMethod = new GetFuncItemsMethod(Get_DO_SFuncItemsCHS);
            get_DO_SFuncCodeMethod = new GetFuncCodeMethod(Get_DO_SFuncCodeCHS);
            get_DO_SFuncItemMethod = new GetFuncItemMethod(Get_DO_SFuncItemCHS);
            get_DO_SFuncNoteMethod = new GetFuncNoteMethod(Get_DO_SFuncNoteCHS);

            get_DO_TFuncItemsMethod = new GetFuncItemsMethod(Get_DO_TFuncItemsCHS);
            get_DO_TFuncCodeMethod = new GetFuncCodeMethod(Get_DO_TFuncCodeCHS);
            get_DO_TFuncItemMethod = new GetFuncItemMethod(Get_DO_TFuncItemCHS);
            get_DO_TFuncNoteMethod = new GetFuncNoteMethod(Get_DO_TFuncNoteCHS);


            get_VDO_FuncItemsMethod = new GetFuncItemsMethod(Get_VDO_FuncItemsCHS);
            get_VDO_FuncCodeMethod = new GetFuncCodeMethod(Get_VDO_FuncCodeCHS);
            get_VDO_FuncItemMethod = new GetFuncItemMethod(Get_VDO_FuncItemCHS);
            get_VDO_FuncNoteMethod = new GetFuncNoteMethod(Get_VDO_FuncNoteCHS);
        }

        /// <summary>
        /// English routing, with the same 33 assignments. A group left out here would keep
        /// answering in whatever language was active before.
        /// </summary>
        private static void LoadGetENGMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringENG);
            get_DI_PFuncItemsMethod = new GetFuncItemsMethod(Get_DI_PFuncItemsENG);
            get_DI_PFuncCodeMethod = new GetFuncCodeMethod(Get_DI_PFuncCodeENG);
            get_DI_PFuncItemMethod = new GetFuncItemMethod(Get_DI_PFuncItemENG);
            get_DI_PFuncNoteMethod = new GetFuncNoteMethod(Get_DI_PFuncNoteENG);
            get_DI_SFuncItemsMethod = new GetFuncItemsMethod(Get_DI_SFuncItemsENG);
            get_DI_SFuncCodeMethod = new GetFuncCodeMethod(Get_DI_SFuncCodeENG);
            get_DI_SFuncItemMethod = new GetFuncItemMethod(Get_DI_SFuncItemENG);
            get_DI_SFuncNoteMethod = new GetFuncNoteMethod(Get_DI_SFuncNoteENG);
            get_DI_TFuncItemsMethod = new GetFuncItemsMethod(Get_DI_TFuncItemsENG);
            get_DI_TFuncCodeMethod = new GetFuncCodeMethod(Get_DI_TFuncCodeENG);
            get_DI_TFuncItemMethod = new GetFuncItemMethod(Get_DI_TFuncItemENG);
            get_DI_TFuncNoteMethod = new GetFuncNoteMethod(Get_DI_TFuncNoteENG);


            get_VDI_FuncItemsMethod = new GetFuncItemsMethod(Get_VDI_FuncItemsENG);
            get_VDI_FuncCodeMethod = new GetFuncCodeMethod(Get_VDI_FuncCodeENG);
            get_VDI_FuncItemMethod = new GetFuncItemMethod(Get_VDI_FuncItemENG);
            get_VDI_FuncNoteMethod = new GetFuncNoteMethod(Get_VDI_FuncNoteENG);


            get_DO_PFuncItemsMethod = new GetFuncItemsMethod(Get_DO_PFuncItemsENG);
            get_DO_PFuncCodeMethod = new GetFuncCodeMethod(Get_DO_PFuncCodeENG);
            get_DO_PFuncItemMethod = new GetFuncItemMethod(Get_DO_PFuncItemENG);
            get_DO_PFuncNoteMethod = new GetFuncNoteMethod(Get_DO_PFuncNoteENG);


            get_DO_SFuncItemsMethod = new GetFuncItemsMethod(Get_DO_SFuncItemsENG);
            get_DO_SFuncCodeMethod = new GetFuncCodeMethod(Get_DO_SFuncCodeENG);
            get_DO_SFuncItemMethod = new GetFuncItemMethod(Get_DO_SFuncItemENG);
            get_DO_SFuncNoteMethod = new GetFuncNoteMethod(Get_DO_SFuncNoteENG);

            get_DO_TFuncItemsMethod = new GetFuncItemsMethod(Get_DO_TFuncItemsENG);
            get_DO_TFuncCodeMethod = new GetFuncCodeMethod(Get_DO_TFuncCodeENG);
            get_DO_TFuncItemMethod = new GetFuncItemMethod(Get_DO_TFuncItemENG);
            get_DO_TFuncNoteMethod = new GetFuncNoteMethod(Get_DO_TFuncNoteENG);


            get_VDO_FuncItemsMethod = new GetFuncItemsMethod(Get_VDO_FuncItemsENG);
            get_VDO_FuncCodeMethod = new GetFuncCodeMethod(Get_VDO_FuncCodeENG);
            get_VDO_FuncItemMethod = new GetFuncItemMethod(Get_VDO_FuncItemENG);
            get_VDO_FuncNoteMethod = new GetFuncNoteMethod(Get_VDO_FuncNoteENG);
        }
        /// <summary>
        /// Traditional Chinese routing, matching the other two Load…Method bodies field for field.
        /// </summary>
        private static void LoadGetCHTMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHT);
            get_DI_PFuncItemsMethod = new GetFuncItemsMethod(Get_DI_PFuncItemsCHT);
            get_DI_PFuncCodeMethod = new GetFuncCodeMethod(Get_DI_PFuncCodeCHT);
            get_DI_PFuncItemMethod = new GetFuncItemMethod(Get_DI_PFuncItemCHT);
            get_DI_PFuncNoteMethod = new GetFuncNoteMethod(Get_DI_PFuncNoteCHT);
            get_DI_SFuncItemsMethod = new GetFuncItemsMethod(Get_DI_SFuncItemsCHT);
            get_DI_SFuncCodeMethod = new GetFuncCodeMethod(Get_DI_SFuncCodeCHT);
            get_DI_SFuncItemMethod = new GetFuncItemMethod(Get_DI_SFuncItemCHT);
            get_DI_SFuncNoteMethod = new GetFuncNoteMethod(Get_DI_SFuncNoteCHT);
            get_DI_TFuncItemsMethod = new GetFuncItemsMethod(Get_DI_TFuncItemsCHT);
            get_DI_TFuncCodeMethod = new GetFuncCodeMethod(Get_DI_TFuncCodeCHT);
            get_DI_TFuncItemMethod = new GetFuncItemMethod(Get_DI_TFuncItemCHT);
            get_DI_TFuncNoteMethod = new GetFuncNoteMethod(Get_DI_TFuncNoteCHT);


            get_VDI_FuncItemsMethod = new GetFuncItemsMethod(Get_VDI_FuncItemsCHT);
            get_VDI_FuncCodeMethod = new GetFuncCodeMethod(Get_VDI_FuncCodeCHT);
            get_VDI_FuncItemMethod = new GetFuncItemMethod(Get_VDI_FuncItemCHT);
            get_VDI_FuncNoteMethod = new GetFuncNoteMethod(Get_VDI_FuncNoteCHT);


            get_DO_PFuncItemsMethod = new GetFuncItemsMethod(Get_DO_PFuncItemsCHT);
            get_DO_PFuncCodeMethod = new GetFuncCodeMethod(Get_DO_PFuncCodeCHT);
            get_DO_PFuncItemMethod = new GetFuncItemMethod(Get_DO_PFuncItemCHT);
            get_DO_PFuncNoteMethod = new GetFuncNoteMethod(Get_DO_PFuncNoteCHT);


            get_DO_SFuncItemsMethod = new GetFuncItemsMethod(Get_DO_SFuncItemsCHT);
            get_DO_SFuncCodeMethod = new GetFuncCodeMethod(Get_DO_SFuncCodeCHT);
            get_DO_SFuncItemMethod = new GetFuncItemMethod(Get_DO_SFuncItemCHT);
            get_DO_SFuncNoteMethod = new GetFuncNoteMethod(Get_DO_SFuncNoteCHT);

            get_DO_TFuncItemsMethod = new GetFuncItemsMethod(Get_DO_TFuncItemsCHT);
            get_DO_TFuncCodeMethod = new GetFuncCodeMethod(Get_DO_TFuncCodeCHT);
            get_DO_TFuncItemMethod = new GetFuncItemMethod(Get_DO_TFuncItemCHT);
            get_DO_TFuncNoteMethod = new GetFuncNoteMethod(Get_DO_TFuncNoteCHT);


            get_VDO_FuncItemsMethod = new GetFuncItemsMethod(Get_VDO_FuncItemsCHT);
            get_VDO_FuncCodeMethod = new GetFuncCodeMethod(Get_VDO_FuncCodeCHT);
            get_VDO_FuncItemMethod = new GetFuncItemMethod(Get_VDO_FuncItemCHT);
            get_VDO_FuncNoteMethod = new GetFuncNoteMethod(Get_VDO_FuncNoteCHT);
        }

        /// <summary>
        /// Looks up a key in zh_cn_700's ResourceManager. A null or empty key returns "" before
        /// reaching ResourceManager.GetString, which throws ArgumentNullException for null.
        /// </summary>
        private static string GetStringCHS(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "";
            else
                return zh_cn_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// English resource lookup. It is used both through theGetStringMethod and directly by
        /// LoadPort to build the English notes.
        /// </summary>
        private static string GetStringENG(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "";
            else
                return en_us_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Traditional Chinese resource lookup, also called directly by LoadPort for the CHT notes.
        /// </summary>
        private static string GetStringCHT(string name)
        {
            if (string.IsNullOrEmpty(name))
                return "";
            else
                return zh_tw_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Returns the array LoadPort built, without copying it.
        /// </summary>
        private static string[] Get_DI_PFuncItemsCHS()
        {
            return di_PFuncItemsCHS;
        }
        /// <summary>
        /// Checks the key before indexing, so an absent string returns 0 instead of the
        /// KeyNotFoundException the indexer would throw.
        /// </summary>
        private static ushort Get_DI_PFuncCodeCHS(string funcItem)
        {
            // ContainsKey throws ArgumentNullException for a null funcItem, so null is not treated
            // as a miss.
            if (di_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                // This is the shared not-found value for every reverse lookup in the class.
                return 0;
            }
        }
        /// <summary>
        /// Every listed code maps to a string containing " (", so "--" cannot collide with a real
        /// item and lets callers show something for an unlisted code.
        /// </summary>
        private static string Get_DI_PFuncItemCHS(ushort funcCode)
        {
            if (di_PFuncItemDictCHS.ContainsKey(funcCode))
            {
                return di_PFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// An unlisted code gives "". A listed code whose resource was missing gives null, because
        /// LoadPort stored the null note as it was.
        /// </summary>
        private static string Get_DI_PFuncNoteCHS(ushort funcCode)
        {
            if (di_PFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// English DI_P list. It is the same array instance on every call.
        /// </summary>
        private static string[] Get_DI_PFuncItemsENG()
        {
            return di_PFuncItemsENG;
        }
        /// <summary>
        /// English display strings differ from the Chinese ones only in the note inside the
        /// parentheses.
        /// </summary>
        private static ushort Get_DI_PFuncCodeENG(string funcItem)
        {
            if (di_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DI_P forward lookup, with "--" on a miss.
        /// </summary>
        private static string Get_DI_PFuncItemENG(ushort funcCode)
        {
            if (di_PFuncItemDictENG.ContainsKey(funcCode))
            {
                return di_PFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DI_P note lookup.
        /// </summary>
        private static string Get_DI_PFuncNoteENG(ushort funcCode)
        {
            if (di_PFuncNoteDictENG.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DI_P list.
        /// </summary>
        private static string[] Get_DI_PFuncItemsCHT()
        {
            return di_PFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DI_P reverse lookup. Keys carry the zh_tw_700 note.
        /// </summary>
        private static ushort Get_DI_PFuncCodeCHT(string funcItem)
        {
            if (di_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DI_P forward lookup.
        /// </summary>
        private static string Get_DI_PFuncItemCHT(ushort funcCode)
        {
            if (di_PFuncItemDictCHT.ContainsKey(funcCode))
            {
                return di_PFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DI_P note lookup.
        /// </summary>
        private static string Get_DI_PFuncNoteCHT(ushort funcCode)
        {
            if (di_PFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese DI_S list.
        /// </summary>
        private static string[] Get_DI_SFuncItemsCHS()
        {
            return di_SFuncItemsCHS;
        }
        /// <summary>
        /// DI_S reverse lookup, with the same check-then-index pattern as DI_P.
        /// </summary>
        private static ushort Get_DI_SFuncCodeCHS(string funcItem)
        {
            if (di_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// DI_S forward lookup.
        /// </summary>
        private static string Get_DI_SFuncItemCHS(ushort funcCode)
        {
            if (di_SFuncItemDictCHS.ContainsKey(funcCode))
            {
                return di_SFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// DI_S note lookup.
        /// </summary>
        private static string Get_DI_SFuncNoteCHS(ushort funcCode)
        {
            if (di_SFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return di_SFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English DI_S list.
        /// </summary>
        private static string[] Get_DI_SFuncItemsENG()
        {
            return di_SFuncItemsENG;
        }
        /// <summary>
        /// English DI_S reverse lookup.
        /// </summary>
        private static ushort Get_DI_SFuncCodeENG(string funcItem)
        {
            if (di_SFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DI_S forward lookup.
        /// </summary>
        private static string Get_DI_SFuncItemENG(ushort funcCode)
        {
            if (di_SFuncItemDictENG.ContainsKey(funcCode))
            {
                return di_SFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DI_S note lookup.
        /// </summary>
        private static string Get_DI_SFuncNoteENG(ushort funcCode)
        {
            if (di_SFuncNoteDictENG.ContainsKey(funcCode))
            {
                return di_SFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DI_S list.
        /// </summary>
        private static string[] Get_DI_SFuncItemsCHT()
        {
            return di_SFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DI_S reverse lookup.
        /// </summary>
        private static ushort Get_DI_SFuncCodeCHT(string funcItem)
        {
            if (di_SFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DI_S forward lookup.
        /// </summary>
        private static string Get_DI_SFuncItemCHT(ushort funcCode)
        {
            if (di_SFuncItemDictCHT.ContainsKey(funcCode))
            {
                return di_SFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DI_S note lookup.
        /// </summary>
        private static string Get_DI_SFuncNoteCHT(ushort funcCode)
        {
            if (di_SFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return di_SFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese DI_T list.
        /// </summary>
        private static string[] Get_DI_TFuncItemsCHS()
        {
            return di_TFuncItemsCHS;
        }
        /// <summary>
        /// DI_T reverse lookup.
        /// </summary>
        private static ushort Get_DI_TFuncCodeCHS(string funcItem)
        {
            if (di_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// DI_T forward lookup.
        /// </summary>
        private static string Get_DI_TFuncItemCHS(ushort funcCode)
        {
            if (di_TFuncItemDictCHS.ContainsKey(funcCode))
            {
                return di_TFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// DI_T note lookup.
        /// </summary>
        private static string Get_DI_TFuncNoteCHS(ushort funcCode)
        {
            if (di_TFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return di_TFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English DI_T list.
        /// </summary>
        private static string[] Get_DI_TFuncItemsENG()
        {
            return di_TFuncItemsENG;
        }
        /// <summary>
        /// English DI_T reverse lookup.
        /// </summary>
        private static ushort Get_DI_TFuncCodeENG(string funcItem)
        {
            if (di_TFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DI_T forward lookup.
        /// </summary>
        private static string Get_DI_TFuncItemENG(ushort funcCode)
        {
            if (di_TFuncItemDictENG.ContainsKey(funcCode))
            {
                return di_TFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DI_T note lookup.
        /// </summary>
        private static string Get_DI_TFuncNoteENG(ushort funcCode)
        {
            if (di_TFuncNoteDictENG.ContainsKey(funcCode))
            {
                return di_TFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DI_T list.
        /// </summary>
        private static string[] Get_DI_TFuncItemsCHT()
        {
            return di_TFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DI_T reverse lookup.
        /// </summary>
        private static ushort Get_DI_TFuncCodeCHT(string funcItem)
        {
            if (di_TFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DI_T forward lookup.
        /// </summary>
        private static string Get_DI_TFuncItemCHT(ushort funcCode)
        {
            if (di_TFuncItemDictCHT.ContainsKey(funcCode))
            {
                return di_TFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DI_T note lookup.
        /// </summary>
        private static string Get_DI_TFuncNoteCHT(ushort funcCode)
        {
            if (di_TFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return di_TFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese VDI list.
        /// </summary>
        private static string[] Get_VDI_FuncItemsCHS()
        {
            return vdi_FuncItemsCHS;
        }
        /// <summary>
        /// VDI reverse lookup.
        /// </summary>
        private static ushort Get_VDI_FuncCodeCHS(string funcItem)
        {
            if (vdi_FuncCodeDictCHS.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// VDI forward lookup.
        /// </summary>
        private static string Get_VDI_FuncItemCHS(ushort funcCode)
        {
            if (vdi_FuncItemDictCHS.ContainsKey(funcCode))
            {
                return vdi_FuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// VDI note lookup.
        /// </summary>
        private static string Get_VDI_FuncNoteCHS(ushort funcCode)
        {
            if (vdi_FuncNoteDictCHS.ContainsKey(funcCode))
            {
                return vdi_FuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English VDI list.
        /// </summary>
        private static string[] Get_VDI_FuncItemsENG()
        {
            return vdi_FuncItemsENG;
        }
        /// <summary>
        /// English VDI reverse lookup.
        /// </summary>
        private static ushort Get_VDI_FuncCodeENG(string funcItem)
        {
            if (vdi_FuncCodeDictENG.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English VDI forward lookup.
        /// </summary>
        private static string Get_VDI_FuncItemENG(ushort funcCode)
        {
            if (vdi_FuncItemDictENG.ContainsKey(funcCode))
            {
                return vdi_FuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English VDI note lookup.
        /// </summary>
        private static string Get_VDI_FuncNoteENG(ushort funcCode)
        {
            if (vdi_FuncNoteDictENG.ContainsKey(funcCode))
            {
                return vdi_FuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese VDI list.
        /// </summary>
        private static string[] Get_VDI_FuncItemsCHT()
        {
            return vdi_FuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese VDI reverse lookup.
        /// </summary>
        private static ushort Get_VDI_FuncCodeCHT(string funcItem)
        {
            if (vdi_FuncCodeDictCHT.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese VDI forward lookup.
        /// </summary>
        private static string Get_VDI_FuncItemCHT(ushort funcCode)
        {
            if (vdi_FuncItemDictCHT.ContainsKey(funcCode))
            {
                return vdi_FuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese VDI note lookup.
        /// </summary>
        private static string Get_VDI_FuncNoteCHT(ushort funcCode)
        {
            if (vdi_FuncNoteDictCHT.ContainsKey(funcCode))
            {
                return vdi_FuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese DO_P list. The output getters follow the input getters exactly, only
        /// reading the do_ tables.
        /// </summary>
        private static string[] Get_DO_PFuncItemsCHS()
        {
            return do_PFuncItemsCHS;
        }
        /// <summary>
        /// DO_P reverse lookup.
        /// </summary>
        private static ushort Get_DO_PFuncCodeCHS(string funcItem)
        {
            if (do_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// DO_P forward lookup.
        /// </summary>
        private static string Get_DO_PFuncItemCHS(ushort funcCode)
        {
            if (do_PFuncItemDictCHS.ContainsKey(funcCode))
            {
                return do_PFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// DO_P note lookup.
        /// </summary>
        private static string Get_DO_PFuncNoteCHS(ushort funcCode)
        {
            if (do_PFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return do_PFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// English DO_P list.
        /// </summary>
        private static string[] Get_DO_PFuncItemsENG()
        {
            return do_PFuncItemsENG;
        }
        /// <summary>
        /// English DO_P reverse lookup.
        /// </summary>
        private static ushort Get_DO_PFuncCodeENG(string funcItem)
        {
            if (do_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DO_P forward lookup.
        /// </summary>
        private static string Get_DO_PFuncItemENG(ushort funcCode)
        {
            if (do_PFuncItemDictENG.ContainsKey(funcCode))
            {
                return do_PFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DO_P note lookup.
        /// </summary>
        private static string Get_DO_PFuncNoteENG(ushort funcCode)
        {
            if (do_PFuncNoteDictENG.ContainsKey(funcCode))
            {
                return do_PFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DO_P list.
        /// </summary>
        private static string[] Get_DO_PFuncItemsCHT()
        {
            return do_PFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DO_P reverse lookup.
        /// </summary>
        private static ushort Get_DO_PFuncCodeCHT(string funcItem)
        {
            if (do_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DO_P forward lookup.
        /// </summary>
        private static string Get_DO_PFuncItemCHT(ushort funcCode)
        {
            if (do_PFuncItemDictCHT.ContainsKey(funcCode))
            {
                return do_PFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DO_P note lookup.
        /// </summary>
        private static string Get_DO_PFuncNoteCHT(ushort funcCode)
        {
            if (do_PFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return do_PFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese DO_S list.
        /// </summary>
        private static string[] Get_DO_SFuncItemsCHS()
        {
            return do_SFuncItemsCHS;
        }
        /// <summary>
        /// DO_S reverse lookup.
        /// </summary>
        private static ushort Get_DO_SFuncCodeCHS(string funcItem)
        {
            if (do_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// DO_S forward lookup.
        /// </summary>
        private static string Get_DO_SFuncItemCHS(ushort funcCode)
        {
            if (do_SFuncItemDictCHS.ContainsKey(funcCode))
            {
                return do_SFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// DO_S note lookup.
        /// </summary>
        private static string Get_DO_SFuncNoteCHS(ushort funcCode)
        {
            if (do_SFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return do_SFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English DO_S list.
        /// </summary>
        private static string[] Get_DO_SFuncItemsENG()
        {
            return do_SFuncItemsENG;
        }
        /// <summary>
        /// English DO_S reverse lookup.
        /// </summary>
        private static ushort Get_DO_SFuncCodeENG(string funcItem)
        {
            if (do_SFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DO_S forward lookup.
        /// </summary>
        private static string Get_DO_SFuncItemENG(ushort funcCode)
        {
            if (do_SFuncItemDictENG.ContainsKey(funcCode))
            {
                return do_SFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DO_S note lookup.
        /// </summary>
        private static string Get_DO_SFuncNoteENG(ushort funcCode)
        {
            if (do_SFuncNoteDictENG.ContainsKey(funcCode))
            {
                return do_SFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DO_S list.
        /// </summary>
        private static string[] Get_DO_SFuncItemsCHT()
        {
            return do_SFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DO_S reverse lookup.
        /// </summary>
        private static ushort Get_DO_SFuncCodeCHT(string funcItem)
        {
            if (do_SFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DO_S forward lookup.
        /// </summary>
        private static string Get_DO_SFuncItemCHT(ushort funcCode)
        {
            if (do_SFuncItemDictCHT.ContainsKey(funcCode))
            {
                return do_SFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DO_S note lookup.
        /// </summary>
        private static string Get_DO_SFuncNoteCHT(ushort funcCode)
        {
            if (do_SFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return do_SFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese DO_T list.
        /// </summary>
        private static string[] Get_DO_TFuncItemsCHS()
        {
            return do_TFuncItemsCHS;
        }
        /// <summary>
        /// DO_T reverse lookup.
        /// </summary>
        private static ushort Get_DO_TFuncCodeCHS(string funcItem)
        {
            if (do_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// DO_T forward lookup.
        /// </summary>
        private static string Get_DO_TFuncItemCHS(ushort funcCode)
        {
            if (do_TFuncItemDictCHS.ContainsKey(funcCode))
            {
                return do_TFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// DO_T note lookup.
        /// </summary>
        private static string Get_DO_TFuncNoteCHS(ushort funcCode)
        {
            if (do_TFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return do_TFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English DO_T list.
        /// </summary>
        private static string[] Get_DO_TFuncItemsENG()
        {
            return do_TFuncItemsENG;
        }
        /// <summary>
        /// English DO_T reverse lookup.
        /// </summary>
        private static ushort Get_DO_TFuncCodeENG(string funcItem)
        {
            if (do_TFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English DO_T forward lookup.
        /// </summary>
        private static string Get_DO_TFuncItemENG(ushort funcCode)
        {
            if (do_TFuncItemDictENG.ContainsKey(funcCode))
            {
                return do_TFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English DO_T note lookup.
        /// </summary>
        private static string Get_DO_TFuncNoteENG(ushort funcCode)
        {
            if (do_TFuncNoteDictENG.ContainsKey(funcCode))
            {
                return do_TFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese DO_T list.
        /// </summary>
        private static string[] Get_DO_TFuncItemsCHT()
        {
            return do_TFuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese DO_T reverse lookup.
        /// </summary>
        private static ushort Get_DO_TFuncCodeCHT(string funcItem)
        {
            if (do_TFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese DO_T forward lookup.
        /// </summary>
        private static string Get_DO_TFuncItemCHT(ushort funcCode)
        {
            if (do_TFuncItemDictCHT.ContainsKey(funcCode))
            {
                return do_TFuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese DO_T note lookup.
        /// </summary>
        private static string Get_DO_TFuncNoteCHT(ushort funcCode)
        {
            if (do_TFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return do_TFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Simplified Chinese VDO list.
        /// </summary>
        private static string[] Get_VDO_FuncItemsCHS()
        {
            return vdo_FuncItemsCHS;
        }
        /// <summary>
        /// VDO reverse lookup.
        /// </summary>
        private static ushort Get_VDO_FuncCodeCHS(string funcItem)
        {
            if (vdo_FuncCodeDictCHS.ContainsKey(funcItem))
            {
                return vdo_FuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// VDO forward lookup.
        /// </summary>
        private static string Get_VDO_FuncItemCHS(ushort funcCode)
        {
            if (vdo_FuncItemDictCHS.ContainsKey(funcCode))
            {
                return vdo_FuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// VDO note lookup.
        /// </summary>
        private static string Get_VDO_FuncNoteCHS(ushort funcCode)
        {
            if (vdo_FuncNoteDictCHS.ContainsKey(funcCode))
            {
                return vdo_FuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// English VDO list.
        /// </summary>
        private static string[] Get_VDO_FuncItemsENG()
        {
            return vdo_FuncItemsENG;
        }
        /// <summary>
        /// English VDO reverse lookup.
        /// </summary>
        private static ushort Get_VDO_FuncCodeENG(string funcItem)
        {
            if (vdo_FuncCodeDictENG.ContainsKey(funcItem))
            {
                return vdo_FuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// English VDO forward lookup.
        /// </summary>
        private static string Get_VDO_FuncItemENG(ushort funcCode)
        {
            if (vdo_FuncItemDictENG.ContainsKey(funcCode))
            {
                return vdo_FuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// English VDO note lookup.
        /// </summary>
        private static string Get_VDO_FuncNoteENG(ushort funcCode)
        {
            if (vdo_FuncNoteDictENG.ContainsKey(funcCode))
            {
                return vdo_FuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese VDO list.
        /// </summary>
        private static string[] Get_VDO_FuncItemsCHT()
        {
            return vdo_FuncItemsCHT;
        }
        /// <summary>
        /// Traditional Chinese VDO reverse lookup.
        /// </summary>
        private static ushort Get_VDO_FuncCodeCHT(string funcItem)
        {
            if (vdo_FuncCodeDictCHT.ContainsKey(funcItem))
            {
                return vdo_FuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Traditional Chinese VDO forward lookup.
        /// </summary>
        private static string Get_VDO_FuncItemCHT(ushort funcCode)
        {
            if (vdo_FuncItemDictCHT.ContainsKey(funcCode))
            {
                return vdo_FuncItemDictCHT[funcCode];
            }
            else
            {
                return "--";
            }
        }
        /// <summary>
        /// Traditional Chinese VDO note lookup, the last of the 96 per-language getters.
        /// </summary>
        private static string Get_VDO_FuncNoteCHT(ushort funcCode)
        {
            if (vdo_FuncNoteDictCHT.ContainsKey(funcCode))
            {
                return vdo_FuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// Builds the display string that serves both as list entry and as reverse-lookup key. For
        /// example, name "ABC" with note "xyz" gives "ABC (xyz)", and a null note gives "ABC ()",
        /// because concatenating null adds nothing.
        /// </summary>
        private static string FormatPortFuncItem(string name, string note)
        {
            return name + " (" + note + ")";
        }

        /// <summary>
        /// Builds every table for all three languages, one loop per port group. Each loop pairs a
        /// code array and a name array from PortFuncHelperX by index, resolves each name as a
        /// resource key in the three resource sets, and records note, display string and reverse
        /// mapping. It then copies each code-to-item map's values into that group's items array.
        /// </summary>
        private static void LoadPort()
        {
            // Working variables reused by all eight group loops. Each iteration overwrites them,
            // so nothing carries over from one code to the next.
            ushort code;
            string name;
            string note;
            string portItem;

            // Codes and names are parallel arrays: entry i of one belongs to entry i of the other.
            ushort[] funcCodeItems = PortFuncHelperX.Get_DI_PFuncCodeItems();
            string[] funcNameItems = PortFuncHelperX.Get_DI_PFuncNameItems();
            // The loop bound comes from the code array, so the name array must have at least that
            // many entries; otherwise indexing it throws IndexOutOfRangeException inside the
            // static constructor.
            int count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // The name doubles as the resource key. A key missing from zh_cn_700 gives a null
                // note, which is still stored.
                note = GetStringCHS(name);
                // A code seen earlier in the array keeps its first note, and later duplicates are
                // skipped instead of letting Add throw.
                if (!di_PFuncNoteDictCHS.ContainsKey(code))
                {
                    di_PFuncNoteDictCHS.Add(code, note);
                }
                // The display string is built whether or not the code is new, but it is stored
                // only in the branch below.
                portItem = FormatPortFuncItem(name, note);
                // Both maps are written only for a new code, which keeps the forward and reverse
                // maps paired. The display string must also be new as a key: two codes with the
                // same name and note would make this Add throw ArgumentException.
                if (!di_PFuncItemDictCHS.ContainsKey(code))
                {
                    di_PFuncCodeDictCHS.Add(portItem, code);
                    di_PFuncItemDictCHS.Add(code, portItem);
                }

                // English pass over the same code and name. Only the resource set changes, so one
                // input entry yields one entry in each language.
                note = GetStringENG(name);
                if (!di_PFuncNoteDictENG.ContainsKey(code))
                {
                    di_PFuncNoteDictENG.Add(code, note);
                }
                // With the English note, the string differs from the simplified Chinese one only
                // inside the parentheses.
                portItem = FormatPortFuncItem(name, note);
                if (!di_PFuncItemDictENG.ContainsKey(code))
                {
                    di_PFuncCodeDictENG.Add(portItem, code);
                    di_PFuncItemDictENG.Add(code, portItem);
                }

                // Traditional Chinese pass, with the same duplicate checks against the CHT maps.
                note = GetStringCHT(name);
                if (!di_PFuncNoteDictCHT.ContainsKey(code))
                {
                    di_PFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_PFuncItemDictCHT.ContainsKey(code))
                {
                    di_PFuncCodeDictCHT.Add(portItem, code);
                    di_PFuncItemDictCHT.Add(code, portItem);
                }
            }

            // Each items array gets the group's input count as its length and is filled from the
            // code-to-item map's values in that dictionary's enumeration order.
            di_PFuncItemsCHS = new string[count];
            di_PFuncItemDictCHS.Values.CopyTo(di_PFuncItemsCHS, 0);
            di_PFuncItemsENG = new string[count];
            di_PFuncItemDictENG.Values.CopyTo(di_PFuncItemsENG, 0);
            di_PFuncItemsCHT = new string[count];
            di_PFuncItemDictCHT.Values.CopyTo(di_PFuncItemsCHT, 0);

            // DI_S group, with the same steps into the DI_S tables. Count is reassigned, so the
            // array sizes below use this group's length and not DI_P's.
            funcCodeItems = PortFuncHelperX.Get_DI_SFuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_DI_SFuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese DI_S note; the same name key can appear in several groups and
                // resolves to the same text in each.
                note = GetStringCHS(name);
                if (!di_SFuncNoteDictCHS.ContainsKey(code))
                {
                    di_SFuncNoteDictCHS.Add(code, note);
                }
                // DI_S display string for simplified Chinese.
                portItem = FormatPortFuncItem(name, note);
                if (!di_SFuncItemDictCHS.ContainsKey(code))
                {
                    di_SFuncCodeDictCHS.Add(portItem, code);
                    di_SFuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!di_SFuncNoteDictENG.ContainsKey(code))
                {
                    di_SFuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_SFuncItemDictENG.ContainsKey(code))
                {
                    di_SFuncCodeDictENG.Add(portItem, code);
                    di_SFuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!di_SFuncNoteDictCHT.ContainsKey(code))
                {
                    di_SFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_SFuncItemDictCHT.ContainsKey(code))
                {
                    di_SFuncCodeDictCHT.Add(portItem, code);
                    di_SFuncItemDictCHT.Add(code, portItem);
                }
            }

            // DI_S arrays for all three languages, each as long as the DI_S input.
            di_SFuncItemsCHS = new string[count];
            di_SFuncItemDictCHS.Values.CopyTo(di_SFuncItemsCHS, 0);
            di_SFuncItemsENG = new string[count];
            di_SFuncItemDictENG.Values.CopyTo(di_SFuncItemsENG, 0);
            di_SFuncItemsCHT = new string[count];
            di_SFuncItemDictCHT.Values.CopyTo(di_SFuncItemsCHT, 0);

            // DI_T group, processed the same way into the DI_T tables.
            funcCodeItems = PortFuncHelperX.Get_DI_TFuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_DI_TFuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese DI_T note.
                note = GetStringCHS(name);
                if (!di_TFuncNoteDictCHS.ContainsKey(code))
                {
                    di_TFuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_TFuncItemDictCHS.ContainsKey(code))
                {
                    di_TFuncCodeDictCHS.Add(portItem, code);
                    di_TFuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!di_TFuncNoteDictENG.ContainsKey(code))
                {
                    di_TFuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_TFuncItemDictENG.ContainsKey(code))
                {
                    di_TFuncCodeDictENG.Add(portItem, code);
                    di_TFuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!di_TFuncNoteDictCHT.ContainsKey(code))
                {
                    di_TFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!di_TFuncItemDictCHT.ContainsKey(code))
                {
                    di_TFuncCodeDictCHT.Add(portItem, code);
                    di_TFuncItemDictCHT.Add(code, portItem);
                }
            }

            // DI_T arrays, sized from the DI_T count.
            di_TFuncItemsCHS = new string[count];
            di_TFuncItemDictCHS.Values.CopyTo(di_TFuncItemsCHS, 0);
            di_TFuncItemsENG = new string[count];
            di_TFuncItemDictENG.Values.CopyTo(di_TFuncItemsENG, 0);
            di_TFuncItemsCHT = new string[count];
            di_TFuncItemDictCHT.Values.CopyTo(di_TFuncItemsCHT, 0);

            // VDI group. Its maps are separate from the DI maps, so a code can appear in both with
            // different text.
            funcCodeItems = PortFuncHelperX.Get_VDI_FuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_VDI_FuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese VDI note.
                note = GetStringCHS(name);
                if (!vdi_FuncNoteDictCHS.ContainsKey(code))
                {
                    vdi_FuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdi_FuncItemDictCHS.ContainsKey(code))
                {
                    vdi_FuncCodeDictCHS.Add(portItem, code);
                    vdi_FuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!vdi_FuncNoteDictENG.ContainsKey(code))
                {
                    vdi_FuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdi_FuncItemDictENG.ContainsKey(code))
                {
                    vdi_FuncCodeDictENG.Add(portItem, code);
                    vdi_FuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!vdi_FuncNoteDictCHT.ContainsKey(code))
                {
                    vdi_FuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdi_FuncItemDictCHT.ContainsKey(code))
                {
                    vdi_FuncCodeDictCHT.Add(portItem, code);
                    vdi_FuncItemDictCHT.Add(code, portItem);
                }
            }

            // VDI arrays for all three languages.
            vdi_FuncItemsCHS = new string[count];
            vdi_FuncItemDictCHS.Values.CopyTo(vdi_FuncItemsCHS, 0);
            vdi_FuncItemsENG = new string[count];
            vdi_FuncItemDictENG.Values.CopyTo(vdi_FuncItemsENG, 0);
            vdi_FuncItemsCHT = new string[count];
            vdi_FuncItemDictCHT.Values.CopyTo(vdi_FuncItemsCHT, 0);

            // DO_P group, the first output group, built with the same per-language steps.
            funcCodeItems = PortFuncHelperX.Get_DO_PFuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_DO_PFuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese DO_P note.
                note = GetStringCHS(name);
                if (!do_PFuncNoteDictCHS.ContainsKey(code))
                {
                    do_PFuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_PFuncItemDictCHS.ContainsKey(code))
                {
                    do_PFuncCodeDictCHS.Add(portItem, code);
                    do_PFuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!do_PFuncNoteDictENG.ContainsKey(code))
                {
                    do_PFuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_PFuncItemDictENG.ContainsKey(code))
                {
                    do_PFuncCodeDictENG.Add(portItem, code);
                    do_PFuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!do_PFuncNoteDictCHT.ContainsKey(code))
                {
                    do_PFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_PFuncItemDictCHT.ContainsKey(code))
                {
                    do_PFuncCodeDictCHT.Add(portItem, code);
                    do_PFuncItemDictCHT.Add(code, portItem);
                }
            }

            // DO_P arrays.
            do_PFuncItemsCHS = new string[count];
            do_PFuncItemDictCHS.Values.CopyTo(do_PFuncItemsCHS, 0);
            do_PFuncItemsENG = new string[count];
            do_PFuncItemDictENG.Values.CopyTo(do_PFuncItemsENG, 0);
            do_PFuncItemsCHT = new string[count];
            do_PFuncItemDictCHT.Values.CopyTo(do_PFuncItemsCHT, 0);


            // DO_S group.
            funcCodeItems = PortFuncHelperX.Get_DO_SFuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_DO_SFuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese DO_S note.
                note = GetStringCHS(name);
                if (!do_SFuncNoteDictCHS.ContainsKey(code))
                {
                    do_SFuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_SFuncItemDictCHS.ContainsKey(code))
                {
                    do_SFuncCodeDictCHS.Add(portItem, code);
                    do_SFuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!do_SFuncNoteDictENG.ContainsKey(code))
                {
                    do_SFuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_SFuncItemDictENG.ContainsKey(code))
                {
                    do_SFuncCodeDictENG.Add(portItem, code);
                    do_SFuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!do_SFuncNoteDictCHT.ContainsKey(code))
                {
                    do_SFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_SFuncItemDictCHT.ContainsKey(code))
                {
                    do_SFuncCodeDictCHT.Add(portItem, code);
                    do_SFuncItemDictCHT.Add(code, portItem);
                }
            }

            // DO_S arrays.
            do_SFuncItemsCHS = new string[count];
            do_SFuncItemDictCHS.Values.CopyTo(do_SFuncItemsCHS, 0);
            do_SFuncItemsENG = new string[count];
            do_SFuncItemDictENG.Values.CopyTo(do_SFuncItemsENG, 0);
            do_SFuncItemsCHT = new string[count];
            do_SFuncItemDictCHT.Values.CopyTo(do_SFuncItemsCHT, 0);


            // DO_T group.
            funcCodeItems = PortFuncHelperX.Get_DO_TFuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_DO_TFuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese DO_T note.
                note = GetStringCHS(name);
                if (!do_TFuncNoteDictCHS.ContainsKey(code))
                {
                    do_TFuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_TFuncItemDictCHS.ContainsKey(code))
                {
                    do_TFuncCodeDictCHS.Add(portItem, code);
                    do_TFuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!do_TFuncNoteDictENG.ContainsKey(code))
                {
                    do_TFuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_TFuncItemDictENG.ContainsKey(code))
                {
                    do_TFuncCodeDictENG.Add(portItem, code);
                    do_TFuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!do_TFuncNoteDictCHT.ContainsKey(code))
                {
                    do_TFuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!do_TFuncItemDictCHT.ContainsKey(code))
                {
                    do_TFuncCodeDictCHT.Add(portItem, code);
                    do_TFuncItemDictCHT.Add(code, portItem);
                }
            }

            // DO_T arrays.
            do_TFuncItemsCHS = new string[count];
            do_TFuncItemDictCHS.Values.CopyTo(do_TFuncItemsCHS, 0);
            do_TFuncItemsENG = new string[count];
            do_TFuncItemDictENG.Values.CopyTo(do_TFuncItemsENG, 0);
            do_TFuncItemsCHT = new string[count];
            do_TFuncItemDictCHT.Values.CopyTo(do_TFuncItemsCHT, 0);

            // VDO group, the last loop. After it, every table that the delegates can reach has
            // been filled.
            funcCodeItems = PortFuncHelperX.Get_VDO_FuncCodeItems();
            funcNameItems = PortFuncHelperX.Get_VDO_FuncNameItems();
            count = funcCodeItems.Length;
            for (int i = 0; i < count; i++)
            {
                code = funcCodeItems[i];
                name = funcNameItems[i];

                // Simplified Chinese VDO note.
                note = GetStringCHS(name);
                if (!vdo_FuncNoteDictCHS.ContainsKey(code))
                {
                    vdo_FuncNoteDictCHS.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdo_FuncItemDictCHS.ContainsKey(code))
                {
                    vdo_FuncCodeDictCHS.Add(portItem, code);
                    vdo_FuncItemDictCHS.Add(code, portItem);
                }

                note = GetStringENG(name);
                if (!vdo_FuncNoteDictENG.ContainsKey(code))
                {
                    vdo_FuncNoteDictENG.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdo_FuncItemDictENG.ContainsKey(code))
                {
                    vdo_FuncCodeDictENG.Add(portItem, code);
                    vdo_FuncItemDictENG.Add(code, portItem);
                }

                note = GetStringCHT(name);
                if (!vdo_FuncNoteDictCHT.ContainsKey(code))
                {
                    vdo_FuncNoteDictCHT.Add(code, note);
                }
                portItem = FormatPortFuncItem(name, note);
                if (!vdo_FuncItemDictCHT.ContainsKey(code))
                {
                    vdo_FuncCodeDictCHT.Add(portItem, code);
                    vdo_FuncItemDictCHT.Add(code, portItem);
                }
            }

            // VDO arrays. Once these are set, no public list getter returns a null array.
            vdo_FuncItemsCHS = new string[count];
            vdo_FuncItemDictCHS.Values.CopyTo(vdo_FuncItemsCHS, 0);
            vdo_FuncItemsENG = new string[count];
            vdo_FuncItemDictENG.Values.CopyTo(vdo_FuncItemsENG, 0);
            vdo_FuncItemsCHT = new string[count];
            vdo_FuncItemDictCHT.Values.CopyTo(vdo_FuncItemsCHT, 0);
        }
        #endregion
    }
}
