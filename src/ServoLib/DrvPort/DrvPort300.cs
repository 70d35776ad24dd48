/*
 * Converts between numeric function codes and display strings for three DI and three DO function
 * groups. For each group and language there is a flat item list, a code-to-text table, a
 * text-to-code table and a code-to-note table. When the type initializes, LoadPort walks
 * PortFuncHelper's paired code and name arrays once per group, asks each language's resource set
 * for the note text, and fills all eighteen group-language table sets in one pass. The public
 * getters read private delegate fields, and SetLanguage swaps those fields together. A caller
 * therefore sees one language on every lookup until the next SetLanguage call, and all of this
 * state is static and shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;

namespace ServoLib.DrvPort
{
    /// <summary>
    /// Static lookup tables for terminal functions, built once per process in three languages. The
    /// public methods go through delegates, so a language switch re-points them and rebuilds
    /// nothing.
    /// </summary>
    public static class DrvPort300
    {
        /// <summary>
        /// Static field initializers run before this body, so every dictionary already exists when
        /// LoadPort fills it. LoadGetCHSMethod makes simplified Chinese the language until
        /// SetLanguage is called.
        /// </summary>
        static DrvPort300()
        {
            // The delegates are set before the tables are filled. That is harmless because
            // LoadPort calls the per-language GetString methods directly, not through the
            // delegate.
            LoadGetCHSMethod();
            // Reads the code and name lists from PortFuncHelper once. Later changes to those lists
            // are not seen until the process restarts.
            LoadPort();
        }

        #region 語系定義

        /// <summary>
        /// These values are matched exactly and case-sensitively by the switch in SetLanguage, so
        /// "zh-CN" would not match.
        /// </summary>
        public const String SimplifiedChinese = "zh-cn";

        /// <summary>
        /// Selects the tables built from en_us_300 text. A culture name written with an uppercase
        /// region, as CultureInfo.Name gives it ("en-US"), is not equal to this value, so it
        /// reaches the default branch and selects simplified Chinese.
        /// </summary>
        public const String English = "en-us";

        /// <summary>
        /// Selects the tables built from zh_tw_300 text. It is a const because SetLanguage uses it
        /// as a case label, and a case label must be a compile-time constant.
        /// </summary>
        public const String traditionalChinese = "zh-tw";

        #endregion 語系定義

        #region 翻譯字串

        /// <summary>
        /// Re-points every public lookup to one language's tables. Any unmatched value, including
        /// null, falls back to simplified Chinese and does not throw.
        /// </summary>
        public static void SetLanguage(String lanuageName)
        {
            // A switch on a string compares with ordinal equality. It does no trimming and no
            // culture-aware matching, so "en-us " with a trailing space, or "EN-US", also lands in
            // the default branch.
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    // Running a loader again only rebinds delegate fields, so calling SetLanguage
                    // twice with the same name just repeats those assignments and leaves every
                    // table as it was.
                    LoadGetCHSMethod();
                    break;
                case English:
                    // After this call every public getter reads the ENG tables. Item texts and
                    // notes then carry English notes, and a text built in another language no
                    // longer maps back to a code.
                    LoadGetENGMethod();
                    break;
                case traditionalChinese:
                    // Switches all getters to the tables built from zh_tw_300 notes. Arrays that
                    // callers fetched earlier keep the previous language's strings.
                    LoadGetCHTMethod();
                    break;
                // The fallback keeps every delegate non-null, so the public getters never call a
                // null delegate after a bad name.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }

        /// <summary>
        /// A null or empty name gives "". A name the resource set lacks gives whatever
        /// ResourceManager.GetString returns for a missing key.
        /// </summary>
        public static String GetString(String name)
        {
            // The same key gives text from whichever resource set the last SetLanguage chose. A
            // function name used by LoadPort gives the note stored for its code in that language,
            // as long as the resource lookup answers as it did at load time.
            return theGetStringMethod(name);
        }

        #endregion 翻譯字串

        #region get_DI/DO功能

        /// <summary>
        /// Returns the shared array itself, so a caller that writes into it changes what every
        /// later caller sees in this language.
        /// </summary>
        public static String[] Get_DI_PFuncItems()
        {
            // The field is read at call time, so an array a caller already holds does not change
            // when the language switches later. The caller keeps the old language's array until it
            // calls this method again.
            return get_DI_PFuncItemsMethod();
        }

        /// <summary>
        /// Expects the full display text built by FormatPortFuncItem in the current language, not
        /// the bare function name. Text from another language gives 0.
        /// </summary>
        public static UInt16 Get_DI_PFuncCode(String funcItem)
        {
            // For every code that has an entry, Get_DI_PFuncCode(Get_DI_PFuncItem(c)) gives back
            // c, because both dictionaries get their pair in the same guarded step of LoadPort.
            // For an unknown code the item is "--", which normally maps back to 0.
            return get_DI_PFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// An unknown code gives "--", while the matching Note getter gives "" for the same code.
        /// </summary>
        public static String Get_DI_PFuncItem(UInt16 funcCode)
        {
            return get_DI_PFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Returns only the translated text, without the name and the parentheses that the Item
        /// getter adds. What the resource lookup returned for the name is stored as is, so it may
        /// differ from the "" given for an unknown code.
        /// </summary>
        public static String Get_DI_PFuncNote(UInt16 funcCode)
        {
            // Reads the Note table of the current language. That table is filled before the Item
            // table for each entry, but both are guarded by the same code, so they always hold the
            // same set of codes.
            return get_DI_PFuncNoteMethod(funcCode);
        }

        /// <summary>
        /// The S group getters behave like the P group ones. They read tables filled from
        /// PortFuncHelper's DI S code and name lists.
        /// </summary>
        public static String[] Get_DI_SFuncItems()
        {
            return get_DI_SFuncItemsMethod();
        }

        /// <summary>
        /// Text is looked up only among the DI S tables of the current language. Text built for the
        /// DI P or DI T group gives 0 here, even if the name is the same.
        /// </summary>
        public static UInt16 Get_DI_SFuncCode(String funcItem)
        {
            return get_DI_SFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Gives "--" for a code that had no entry in the DI S code list.
        /// </summary>
        public static String Get_DI_SFuncItem(UInt16 funcCode)
        {
            return get_DI_SFuncItemMethod(funcCode);
        }

        public static String Get_DI_SFuncNote(UInt16 funcCode)
        {
            return get_DI_SFuncNoteMethod(funcCode);
        }

        /// <summary>
        /// The T group getters read tables filled from PortFuncHelper's DI T lists, with the same
        /// fallbacks: 0 for unknown text, "--" for an unknown item code and "" for an unknown note
        /// code.
        /// </summary>
        public static String[] Get_DI_TFuncItems()
        {
            return get_DI_TFuncItemsMethod();
        }

        public static UInt16 Get_DI_TFuncCode(String funcItem)
        {
            return get_DI_TFuncCodeMethod(funcItem);
        }

        public static String Get_DI_TFuncItem(UInt16 funcCode)
        {
            return get_DI_TFuncItemMethod(funcCode);
        }

        public static String Get_DI_TFuncNote(UInt16 funcCode)
        {
            return get_DI_TFuncNoteMethod(funcCode);
        }

        /// <summary>
        /// DO getters mirror the DI ones but read tables built from PortFuncHelper's DO lists. A DI
        /// code looked up here matches only if the same number also appears in the DO list.
        /// </summary>
        public static String[] Get_DO_PFuncItems()
        {
            return get_DO_PFuncItemsMethod();
        }

        /// <summary>
        /// Expects text built for the DO P group in the current language. Any other text gives 0.
        /// </summary>
        public static UInt16 Get_DO_PFuncCode(String funcItem)
        {
            return get_DO_PFuncCodeMethod(funcItem);
        }

        public static String Get_DO_PFuncItem(UInt16 funcCode)
        {
            return get_DO_PFuncItemMethod(funcCode);
        }

        public static String Get_DO_PFuncNote(UInt16 funcCode)
        {
            return get_DO_PFuncNoteMethod(funcCode);
        }

        /// <summary>
        /// Returns the shared DO S array for the current language, so writes into it are seen by
        /// every later caller.
        /// </summary>
        public static String[] Get_DO_SFuncItems()
        {
            return get_DO_SFuncItemsMethod();
        }

        public static UInt16 Get_DO_SFuncCode(String funcItem)
        {
            return get_DO_SFuncCodeMethod(funcItem);
        }

        public static String Get_DO_SFuncItem(UInt16 funcCode)
        {
            return get_DO_SFuncItemMethod(funcCode);
        }

        public static String Get_DO_SFuncNote(UInt16 funcCode)
        {
            return get_DO_SFuncNoteMethod(funcCode);
        }

        /// <summary>
        /// Returns the DO T array. After LoadPort it is never null, but it can have null slots
        /// where codes repeat.
        /// </summary>
        public static String[] Get_DO_TFuncItems()
        {
            return get_DO_TFuncItemsMethod();
        }

        public static UInt16 Get_DO_TFuncCode(String funcItem)
        {
            return get_DO_TFuncCodeMethod(funcItem);
        }

        public static String Get_DO_TFuncItem(UInt16 funcCode)
        {
            return get_DO_TFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Returns "" for a code with no DO T entry, the same fallback as every other Note getter.
        /// </summary>
        public static String Get_DO_TFuncNote(UInt16 funcCode)
        {
            return get_DO_TFuncNoteMethod(funcCode);
        }

        #endregion get_DI/DO功能

        #region 翻譯字串

        /// <summary>
        /// Set by LoadGet*Method, first in the static constructor, so it is never null when the
        /// public getters run.
        /// </summary>
        private static GetStringMethod theGetStringMethod;

        /// <summary>
        /// This signature matches the three per-language GetString methods, so one field can hold
        /// any of them. The method-group assignments in the loaders depend on this exact shape.
        /// </summary>
        private delegate string GetStringMethod(string name);
    
        /// <summary>
        /// All 25 delegates must be assigned here and in the two sibling loaders. A delegate left
        /// out would keep pointing at the previous language's tables.
        /// </summary>
        private static void LoadGetCHSMethod()
        {
        // Assigning a method group creates a new delegate instance each time. The code here never
        // compares or caches those instances, so reassigning them is all a language switch needs.
        theGetStringMethod = GetStringCHS;
        // Each line sets a separate field, so the order of these assignments does not change the
        // result once the loader returns.
        get_DI_PFuncItemsMethod = Get_DI_PFuncItemsCHS;
        get_DI_PFuncCodeMethod = Get_DI_PFuncCodeCHS;
        get_DI_PFuncItemMethod = Get_DI_PFuncItemCHS;
        get_DI_PFuncNoteMethod = Get_DI_PFuncNoteCHS;
        get_DI_SFuncItemsMethod = Get_DI_SFuncItemsCHS;
        get_DI_SFuncCodeMethod = Get_DI_SFuncCodeCHS;
        get_DI_SFuncItemMethod = Get_DI_SFuncItemCHS;
        get_DI_SFuncNoteMethod = Get_DI_SFuncNoteCHS;
        get_DI_TFuncItemsMethod = Get_DI_TFuncItemsCHS;
        get_DI_TFuncCodeMethod = Get_DI_TFuncCodeCHS;
        get_DI_TFuncItemMethod = Get_DI_TFuncItemCHS;
        get_DI_TFuncNoteMethod = Get_DI_TFuncNoteCHS;
        get_DO_PFuncItemsMethod = Get_DO_PFuncItemsCHS;
        get_DO_PFuncCodeMethod = Get_DO_PFuncCodeCHS;
        get_DO_PFuncItemMethod = Get_DO_PFuncItemCHS;
        get_DO_PFuncNoteMethod = Get_DO_PFuncNoteCHS;
        get_DO_SFuncItemsMethod = Get_DO_SFuncItemsCHS;
        get_DO_SFuncCodeMethod = Get_DO_SFuncCodeCHS;
        get_DO_SFuncItemMethod = Get_DO_SFuncItemCHS;
        get_DO_SFuncNoteMethod = Get_DO_SFuncNoteCHS;
        get_DO_TFuncItemsMethod = Get_DO_TFuncItemsCHS;
        get_DO_TFuncCodeMethod = Get_DO_TFuncCodeCHS;
        get_DO_TFuncItemMethod = Get_DO_TFuncItemCHS;
        get_DO_TFuncNoteMethod = Get_DO_TFuncNoteCHS;
    }

    /// <summary>
    /// Mirrors LoadGetCHSMethod line for line with the ENG methods, which read the tables filled
    /// from en_us_300 notes.
    /// </summary>
    private static void LoadGetENGMethod()
    {
        // GetString then answers from en_us_300, the same resource set LoadPort used for the
        // English notes.
        theGetStringMethod = GetStringENG;
        get_DI_PFuncItemsMethod = Get_DI_PFuncItemsENG;
        get_DI_PFuncCodeMethod = Get_DI_PFuncCodeENG;
        get_DI_PFuncItemMethod = Get_DI_PFuncItemENG;
        get_DI_PFuncNoteMethod = Get_DI_PFuncNoteENG;
        get_DI_SFuncItemsMethod = Get_DI_SFuncItemsENG;
        get_DI_SFuncCodeMethod = Get_DI_SFuncCodeENG;
        get_DI_SFuncItemMethod = Get_DI_SFuncItemENG;
        get_DI_SFuncNoteMethod = Get_DI_SFuncNoteENG;
        get_DI_TFuncItemsMethod = Get_DI_TFuncItemsENG;
        get_DI_TFuncCodeMethod = Get_DI_TFuncCodeENG;
        get_DI_TFuncItemMethod = Get_DI_TFuncItemENG;
        get_DI_TFuncNoteMethod = Get_DI_TFuncNoteENG;
        get_DO_PFuncItemsMethod = Get_DO_PFuncItemsENG;
        get_DO_PFuncCodeMethod = Get_DO_PFuncCodeENG;
        get_DO_PFuncItemMethod = Get_DO_PFuncItemENG;
        get_DO_PFuncNoteMethod = Get_DO_PFuncNoteENG;
        get_DO_SFuncItemsMethod = Get_DO_SFuncItemsENG;
        get_DO_SFuncCodeMethod = Get_DO_SFuncCodeENG;
        get_DO_SFuncItemMethod = Get_DO_SFuncItemENG;
        get_DO_SFuncNoteMethod = Get_DO_SFuncNoteENG;
        get_DO_TFuncItemsMethod = Get_DO_TFuncItemsENG;
        get_DO_TFuncCodeMethod = Get_DO_TFuncCodeENG;
        get_DO_TFuncItemMethod = Get_DO_TFuncItemENG;
        get_DO_TFuncNoteMethod = Get_DO_TFuncNoteENG;
    }

    /// <summary>
    /// Mirrors the other two loaders with the CHT methods, which read the tables filled from
    /// zh_tw_300 notes.
    /// </summary>
    private static void LoadGetCHTMethod()
    {
        // GetString then answers from zh_tw_300.
        theGetStringMethod = GetStringCHT;
        get_DI_PFuncItemsMethod = Get_DI_PFuncItemsCHT;
        get_DI_PFuncCodeMethod = Get_DI_PFuncCodeCHT;
        get_DI_PFuncItemMethod = Get_DI_PFuncItemCHT;
        get_DI_PFuncNoteMethod = Get_DI_PFuncNoteCHT;
        get_DI_SFuncItemsMethod = Get_DI_SFuncItemsCHT;
        get_DI_SFuncCodeMethod = Get_DI_SFuncCodeCHT;
        get_DI_SFuncItemMethod = Get_DI_SFuncItemCHT;
        get_DI_SFuncNoteMethod = Get_DI_SFuncNoteCHT;
        get_DI_TFuncItemsMethod = Get_DI_TFuncItemsCHT;
        get_DI_TFuncCodeMethod = Get_DI_TFuncCodeCHT;
        get_DI_TFuncItemMethod = Get_DI_TFuncItemCHT;
        get_DI_TFuncNoteMethod = Get_DI_TFuncNoteCHT;
        get_DO_PFuncItemsMethod = Get_DO_PFuncItemsCHT;
        get_DO_PFuncCodeMethod = Get_DO_PFuncCodeCHT;
        get_DO_PFuncItemMethod = Get_DO_PFuncItemCHT;
        get_DO_PFuncNoteMethod = Get_DO_PFuncNoteCHT;
        get_DO_SFuncItemsMethod = Get_DO_SFuncItemsCHT;
        get_DO_SFuncCodeMethod = Get_DO_SFuncCodeCHT;
        get_DO_SFuncItemMethod = Get_DO_SFuncItemCHT;
        get_DO_SFuncNoteMethod = Get_DO_SFuncNoteCHT;
        get_DO_TFuncItemsMethod = Get_DO_TFuncItemsCHT;
        get_DO_TFuncCodeMethod = Get_DO_TFuncCodeCHT;
        get_DO_TFuncItemMethod = Get_DO_TFuncItemCHT;
        get_DO_TFuncNoteMethod = Get_DO_TFuncNoteCHT;
    }

    /// <summary>
    /// A null or empty name returns "" before ResourceManager is asked, so a blank entry in
    /// PortFuncHelper's name list gives a blank note, not a lookup.
    /// </summary>
    private static string GetStringCHS(string name)
        {
            // IsNullOrEmpty treats only null and "" as blank. A name made of spaces still goes to
            // the resource lookup.
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // ResourceManager.GetString looks the key up for the current UI culture and falls back
            // through parent cultures to the neutral resources. Its result flows unchanged into
            // the Note table and into the display text.
            return zh_cn_300.ResourceManager.GetString(name);
        }

    private static string GetStringENG(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // Same guard and lookup as GetStringCHS. Only the resource class differs among the
            // three methods.
            return en_us_300.ResourceManager.GetString(name);
        }

    private static string GetStringCHT(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // Same guard and lookup against zh_tw_300. LoadPort calls this method directly, so the
            // CHT tables are filled whatever language is active at that point.
            return zh_tw_300.ResourceManager.GetString(name);
        }

        #endregion 翻譯字串

        #region get_功能

        /// <summary>
        /// One delegate type is shared by all six DI/DO groups. The Items, Code, Item and Note
        /// delegates of a group must all point at the same language.
        /// </summary>
        private delegate string[] GetFuncItemsMethod();

        /// <summary>
        /// This has the same signature as GetFuncItemMethod, so a method group of either kind
        /// converts to either delegate type. Only the field names keep Note lookups and Item
        /// lookups apart.
        /// </summary>
        private delegate string GetFuncNoteMethod(UInt16 funcCode);

        /// <summary>
        /// Holds the DI P list getter for the current language. Get_DI_PFuncItems reads it on every
        /// call.
        /// </summary>
        private static GetFuncItemsMethod get_DI_PFuncItemsMethod;

        /// <summary>
        /// Holds the DI P text-to-code lookup for the current language. It is rebound by each
        /// loader together with the other three DI P fields.
        /// </summary>
        private static GetFuncCodeMethod get_DI_PFuncCodeMethod;

        /// <summary>
        /// Returns 0 when the text is not found. If 0 is also a real function code, a caller cannot
        /// tell the two cases apart.
        /// </summary>
        private delegate ushort GetFuncCodeMethod(String funcItem);

        private static GetFuncItemMethod get_DI_PFuncItemMethod;

        /// <summary>
        /// This is the code-to-text shape. Its implementations return "--" for an unknown code
        /// rather than throwing.
        /// </summary>
        private delegate string GetFuncItemMethod(UInt16 funcCode);

        private static GetFuncNoteMethod get_DI_PFuncNoteMethod;

        private static GetFuncItemsMethod get_DI_SFuncItemsMethod;

        private static GetFuncCodeMethod get_DI_SFuncCodeMethod;

        private static GetFuncItemMethod get_DI_SFuncItemMethod;

        private static GetFuncNoteMethod get_DI_SFuncNoteMethod;

        private static GetFuncItemsMethod get_DI_TFuncItemsMethod;

        private static GetFuncCodeMethod get_DI_TFuncCodeMethod;

        private static GetFuncItemMethod get_DI_TFuncItemMethod;

        private static GetFuncNoteMethod get_DI_TFuncNoteMethod;
        /// <summary>
        /// The DO fields follow the same four-per-group pattern as the DI fields above. Each one is
        /// set by all three loaders.
        /// </summary>
        private static GetFuncItemsMethod get_DO_PFuncItemsMethod;

        private static GetFuncCodeMethod get_DO_PFuncCodeMethod;

        private static GetFuncItemMethod get_DO_PFuncItemMethod;

        private static GetFuncNoteMethod get_DO_PFuncNoteMethod;

        private static GetFuncItemsMethod get_DO_SFuncItemsMethod;

        private static GetFuncCodeMethod get_DO_SFuncCodeMethod;

        private static GetFuncItemMethod get_DO_SFuncItemMethod;

        private static GetFuncNoteMethod get_DO_SFuncNoteMethod;

        private static GetFuncItemsMethod get_DO_TFuncItemsMethod;

        private static GetFuncCodeMethod get_DO_TFuncCodeMethod;

        private static GetFuncItemMethod get_DO_TFuncItemMethod;

        private static GetFuncNoteMethod get_DO_TFuncNoteMethod;

    /// <summary>
    /// Stays null until LoadPort fills it, and it holds one slot per entry in PortFuncHelper's
    /// list, including repeated codes.
    /// </summary>
    private static string[] di_PFuncItemsCHS = null;

    /// <summary>
    /// Keyed by display text, the reverse of the Item dictionary. The two are filled together in
    /// LoadPort so they stay in step.
    /// </summary>
    private static Dictionary<String, ushort> di_PFuncCodeDictCHS = new Dictionary<string, ushort>();

    /// <summary>
    /// Maps each code to its display text, and the first entry for a code wins. The text stored
    /// here is exactly the key that the Code dictionary stores for the same code.
    /// </summary>
    private static Dictionary<ushort, String> di_PFuncItemDictCHS = new Dictionary<ushort, String>();

    /// <summary>
    /// Filled separately from the Item dictionary. A code can have a note whose first value wins,
    /// even if later entries share that code.
    /// </summary>
    private static Dictionary<ushort, String> di_PFuncNoteDictCHS = new Dictionary<ushort, String>();

    /// <summary>
    /// Assigned by the DI S part of LoadPort. Because that runs inside the static constructor, code
    /// outside the class only reaches this field after it has been set.
    /// </summary>
    private static string[] di_SFuncItemsCHS = null;

    private static Dictionary<String, ushort> di_SFuncCodeDictCHS = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_SFuncItemDictCHS = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_SFuncNoteDictCHS = new Dictionary<ushort, String>();

    private static string[] di_TFuncItemsCHS = null;

    private static Dictionary<String, ushort> di_TFuncCodeDictCHS = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_TFuncItemDictCHS = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_TFuncNoteDictCHS = new Dictionary<ushort, String>();

    private static string[] do_PFuncItemsCHS = null;

    private static Dictionary<String, ushort> do_PFuncCodeDictCHS = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_PFuncItemDictCHS = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_PFuncNoteDictCHS = new Dictionary<ushort, String>();

    private static string[] do_SFuncItemsCHS = null;

    private static Dictionary<String, ushort> do_SFuncCodeDictCHS = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_SFuncItemDictCHS = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_SFuncNoteDictCHS = new Dictionary<ushort, String>();

    private static string[] do_TFuncItemsCHS = null;

    private static Dictionary<String, ushort> do_TFuncCodeDictCHS = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_TFuncItemDictCHS = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_TFuncNoteDictCHS = new Dictionary<ushort, String>();

    /// <summary>
    /// Returns the field itself, not a copy, so the same instance comes back on every call until
    /// the process ends.
    /// </summary>
    private static string[] Get_DI_PFuncItemsCHS()
        {
            return di_PFuncItemsCHS;
        }

        /// <summary>
        /// ContainsKey throws ArgumentNullException for a null funcItem, so callers must pass a
        /// non-null string.
        /// </summary>
        private static UInt16 Get_DI_PFuncCodeCHS(String funcItem)
        {
            // ContainsKey followed by the indexer looks the key up twice. The result is the same
            // as a single TryGetValue, giving 0 when the text is absent.
            if(di_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                // 0 comes back for any text that FormatPortFuncItem did not build for this group
                // and language, such as the "--" placeholder, or ENG text while CHS is active.
                return 0;
            }
        }

        /// <summary>
        /// "--" marks a code with no entry. It is never a key of the Code dictionary unless a built
        /// item text happens to equal it.
        /// </summary>
        private static String Get_DI_PFuncItemCHS(UInt16 funcCode)
        {
            // Matches the exact ushort key. Codes come straight from PortFuncHelper's code array,
            // so any number missing from that array misses here.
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
        /// An empty string here means either an unknown code or a name with no translation, because
        /// GetString* also returns "" for a blank name.
        /// </summary>
        private static String Get_DI_PFuncNoteCHS(UInt16 funcCode)
        {
            // Reads the note stored for the first entry with this code. The notes of later
            // duplicates were never stored.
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
    /// Filled from en_us_300 notes. It has the same length as the CHS array of its group, because
    /// both are sized from the same funcCount.
    /// </summary>
    private static string[] di_PFuncItemsENG = null;

    /// <summary>
    /// The keys here carry the English note, so one code has a different key here than in the CHS
    /// and CHT dictionaries unless the notes happen to be equal.
    /// </summary>
    private static Dictionary<String, ushort> di_PFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_PFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_PFuncNoteDictENG = new Dictionary<ushort, String>();

    private static string[] di_SFuncItemsENG = null;

    private static Dictionary<String, ushort> di_SFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_SFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_SFuncNoteDictENG = new Dictionary<ushort, String>();

    private static string[] di_TFuncItemsENG = null;

    private static Dictionary<String, ushort> di_TFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_TFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_TFuncNoteDictENG = new Dictionary<ushort, String>();

    private static string[] do_PFuncItemsENG = null;

    private static Dictionary<String, ushort> do_PFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_PFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_PFuncNoteDictENG = new Dictionary<ushort, String>();

    private static string[] do_SFuncItemsENG = null;

    private static Dictionary<String, ushort> do_SFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_SFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_SFuncNoteDictENG = new Dictionary<ushort, String>();

    private static string[] do_TFuncItemsENG = null;

    private static Dictionary<String, ushort> do_TFuncCodeDictENG = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_TFuncItemDictENG = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_TFuncNoteDictENG = new Dictionary<ushort, String>();

    /// <summary>
    /// ENG counterpart of Get_DI_PFuncItemsCHS. The shape and fallbacks are the same, and only the
    /// tables differ.
    /// </summary>
    private static string[] Get_DI_PFuncItemsENG()
        {
            return di_PFuncItemsENG;
        }

        /// <summary>
        /// Same lookup as the CHS version, with 0 for text not found in the English DI P keys.
        /// </summary>
        private static UInt16 Get_DI_PFuncCodeENG(String funcItem)
        {
            if(di_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_PFuncItemENG(UInt16 funcCode)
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

        private static String Get_DI_PFuncNoteENG(UInt16 funcCode)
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
    /// Tables for the zh_tw_300 notes, filled in the same LoadPort iterations as the CHS and ENG
    /// tables.
    /// </summary>
    private static string[] di_PFuncItemsCHT = null;

    private static Dictionary<String, ushort> di_PFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_PFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_PFuncNoteDictCHT = new Dictionary<ushort, String>();

    private static string[] di_SFuncItemsCHT = null;

    private static Dictionary<String, ushort> di_SFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_SFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_SFuncNoteDictCHT = new Dictionary<ushort, String>();

    private static string[] di_TFuncItemsCHT = null;

    private static Dictionary<String, ushort> di_TFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> di_TFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> di_TFuncNoteDictCHT = new Dictionary<ushort, String>();

    private static string[] do_PFuncItemsCHT = null;

    private static Dictionary<String, ushort> do_PFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_PFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_PFuncNoteDictCHT = new Dictionary<ushort, String>();

    private static string[] do_SFuncItemsCHT = null;

    private static Dictionary<String, ushort> do_SFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_SFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_SFuncNoteDictCHT = new Dictionary<ushort, String>();

    private static string[] do_TFuncItemsCHT = null;

    private static Dictionary<String, ushort> do_TFuncCodeDictCHT = new Dictionary<string, ushort>();

    private static Dictionary<ushort, String> do_TFuncItemDictCHT = new Dictionary<ushort, String>();

    private static Dictionary<ushort, String> do_TFuncNoteDictCHT = new Dictionary<ushort, String>();

    /// <summary>
    /// CHT counterpart of the DI P getters. It reads the tables built from zh_tw_300 notes.
    /// </summary>
    private static string[] Get_DI_PFuncItemsCHT()
        {
            return di_PFuncItemsCHT;
        }

        private static UInt16 Get_DI_PFuncCodeCHT(String funcItem)
        {
            if(di_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_PFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DI_PFuncNoteCHT(UInt16 funcCode)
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
    /// DI S lookups for CHS, with the same fallbacks as the P group: 0, "--" and "".
    /// </summary>
    private static string[] Get_DI_SFuncItemsCHS()
        {
            return di_SFuncItemsCHS;
        }

        private static UInt16 Get_DI_SFuncCodeCHS(String funcItem)
        {
            if(di_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_SFuncItemCHS(UInt16 funcCode)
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

        private static String Get_DI_SFuncNoteCHS(UInt16 funcCode)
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

    private static string[] Get_DI_SFuncItemsENG()
        {
            return di_SFuncItemsENG;
        }

        private static UInt16 Get_DI_SFuncCodeENG(String funcItem)
        {
            if(di_SFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_SFuncItemENG(UInt16 funcCode)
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

        private static String Get_DI_SFuncNoteENG(UInt16 funcCode)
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

    private static string[] Get_DI_SFuncItemsCHT()
        {
            return di_SFuncItemsCHT;
        }

        private static UInt16 Get_DI_SFuncCodeCHT(String funcItem)
        {
            if(di_SFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_SFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DI_SFuncNoteCHT(UInt16 funcCode)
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
    /// DI T lookups for CHS, with the same fallbacks as the other groups.
    /// </summary>
    private static string[] Get_DI_TFuncItemsCHS()
        {
            return di_TFuncItemsCHS;
        }

        private static UInt16 Get_DI_TFuncCodeCHS(String funcItem)
        {
            if(di_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_TFuncItemCHS(UInt16 funcCode)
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

        private static String Get_DI_TFuncNoteCHS(UInt16 funcCode)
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

    private static string[] Get_DI_TFuncItemsENG()
        {
            return di_TFuncItemsENG;
        }

        private static UInt16 Get_DI_TFuncCodeENG(String funcItem)
        {
            if(di_TFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_TFuncItemENG(UInt16 funcCode)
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

        private static String Get_DI_TFuncNoteENG(UInt16 funcCode)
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

    private static string[] Get_DI_TFuncItemsCHT()
        {
            return di_TFuncItemsCHT;
        }

        private static UInt16 Get_DI_TFuncCodeCHT(String funcItem)
        {
            if(di_TFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DI_TFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DI_TFuncNoteCHT(UInt16 funcCode)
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
    /// DO P lookups for CHS. They read only the DO P tables, so DI texts and codes do not match
    /// here.
    /// </summary>
    private static string[] Get_DO_PFuncItemsCHS()
        {
            return do_PFuncItemsCHS;
        }

        private static UInt16 Get_DO_PFuncCodeCHS(String funcItem)
        {
            if(do_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_PFuncItemCHS(UInt16 funcCode)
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

        private static String Get_DO_PFuncNoteCHS(UInt16 funcCode)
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

    private static string[] Get_DO_PFuncItemsENG()
        {
            return do_PFuncItemsENG;
        }

        private static UInt16 Get_DO_PFuncCodeENG(String funcItem)
        {
            if(do_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_PFuncItemENG(UInt16 funcCode)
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

        private static String Get_DO_PFuncNoteENG(UInt16 funcCode)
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

    private static string[] Get_DO_PFuncItemsCHT()
        {
            return do_PFuncItemsCHT;
        }

        private static UInt16 Get_DO_PFuncCodeCHT(String funcItem)
        {
            if(do_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_PFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DO_PFuncNoteCHT(UInt16 funcCode)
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
    /// DO S lookups for CHS, with the same fallbacks as the other groups.
    /// </summary>
    private static string[] Get_DO_SFuncItemsCHS()
        {
            return do_SFuncItemsCHS;
        }

        private static UInt16 Get_DO_SFuncCodeCHS(String funcItem)
        {
            if(do_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_SFuncItemCHS(UInt16 funcCode)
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

        private static String Get_DO_SFuncNoteCHS(UInt16 funcCode)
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

    private static string[] Get_DO_SFuncItemsENG()
        {
            return do_SFuncItemsENG;
        }

        private static UInt16 Get_DO_SFuncCodeENG(String funcItem)
        {
            if(do_SFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_SFuncItemENG(UInt16 funcCode)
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

        private static String Get_DO_SFuncNoteENG(UInt16 funcCode)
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

    private static string[] Get_DO_SFuncItemsCHT()
        {
            return do_SFuncItemsCHT;
        }

        private static UInt16 Get_DO_SFuncCodeCHT(String funcItem)
        {
            if(do_SFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_SFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DO_SFuncNoteCHT(UInt16 funcCode)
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
    /// DO T lookups for CHS, with the same fallbacks as the other groups.
    /// </summary>
    private static string[] Get_DO_TFuncItemsCHS()
        {
            return do_TFuncItemsCHS;
        }

        private static UInt16 Get_DO_TFuncCodeCHS(String funcItem)
        {
            if(do_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_TFuncItemCHS(UInt16 funcCode)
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

        private static String Get_DO_TFuncNoteCHS(UInt16 funcCode)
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

    private static string[] Get_DO_TFuncItemsENG()
        {
            return do_TFuncItemsENG;
        }

        private static UInt16 Get_DO_TFuncCodeENG(String funcItem)
        {
            if(do_TFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_TFuncItemENG(UInt16 funcCode)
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

        private static String Get_DO_TFuncNoteENG(UInt16 funcCode)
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
    /// DO T lookups for CHT, the last set of per-language getters. Each is bound by
    /// LoadGetCHTMethod.
    /// </summary>
    private static string[] Get_DO_TFuncItemsCHT()
        {
            return do_TFuncItemsCHT;
        }

        private static UInt16 Get_DO_TFuncCodeCHT(String funcItem)
        {
            if(do_TFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static String Get_DO_TFuncItemCHT(UInt16 funcCode)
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

        private static String Get_DO_TFuncNoteCHT(UInt16 funcCode)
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

        #endregion get_功能

        #region 中心內容轉換


        /// <summary>
        /// Builds the text shown for one function. For example, name "X" with note "Y" gives "X
        /// (Y)". A null note, which ResourceManager returns for a missing key, gives "X ()" because
        /// string concatenation treats null as empty.
        /// </summary>
        private static string FormatPortFuncItem(string name, String note)
        {
            // An empty name with the "" note that the blank-name guard returns gives " ()".
            return name + " (" + note + ")";
        }

        /// <summary>
        /// Fills the Note, Item and Code tables for six groups in three languages. Each group
        /// repeats the same steps on its own PortFuncHelper lists.
        /// </summary>
        private static void LoadPort()
        {
            // These locals are shared by all six group sections. Each iteration overwrites them
            // before reading them, so their initial values are never used.
            ushort funcCode = 0;
            string funcName = "";
            string funcNote = "";
            string funcItem = "";

            // The code and name arrays are read by the same index, so the name array must be at
            // least as long as the code array, or the loop throws IndexOutOfRangeException.
            ushort[] funcCodeItems = PortFuncHelper.Get_DI_PFuncCodeItems();
            // Each list is fetched once and held only during its group's section. The tables keep
            // the strings, not these arrays.
            string[] funcNameItems = PortFuncHelper.Get_DI_PFuncNameItems();
            // This count sizes the item arrays built after the loop, not the number of distinct
            // codes.
            int funcCount = funcCodeItems.Length;

            #region DI供電功能初始化

            // With funcCount 0 the loop body is skipped, and the group's arrays are created with
            // length 0 rather than left null.
            for ( int dIndex = 0 ; dIndex < funcCount ; dIndex++ )
            {
                // Worked trace: with codes {5, 7, 5} and names {"A", "B", "C"}, index 0 stores 5
                // for "A" and index 1 stores 7 for "B". Index 2 finds 5 already present, so "C"
                // ends up in no table, and the item array gets length 3 with two texts.
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                // The note is the translated text for the function name, looked up in the language
                // for that table.
                funcNote = GetStringCHS(funcName);

                // The first entry for a repeated code keeps its note, and later duplicates are
                // skipped instead of making Add throw.
                if (!di_PFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    // The note is stored even if the Code dictionary Add further down throws,
                    // because this step comes first.
                    di_PFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                // The item is built even when the guard below skips it, so a repeated code still
                // costs one resource lookup and one string build per language.
                funcItem = FormatPortFuncItem(funcName, funcNote);

                // Guarded by the Item dictionary only. If two different codes produce the same
                // display text, the Add to the Code dictionary throws ArgumentException and the
                // static constructor fails.
                if (!di_PFuncItemDictCHS.ContainsKey(funcCode))
                {
                    // The Code dictionary is added first, so if it throws on duplicate text, the
                    // Item dictionary does not get the entry either.
                    di_PFuncCodeDictCHS.Add(funcItem, funcCode);
                    // After this Add, the code maps to the text and the text maps back to the
                    // code. This is the pairing the public getters rely on.
                    di_PFuncItemDictCHS.Add(funcCode, funcItem);
                }
                // The same funcNote variable is reused for each language, so each language's item
                // must be built before the next lookup overwrites it.
                funcNote = GetStringENG(funcName);

                // Each language's dictionaries see the same codes in the same order, so after the
                // loop all three hold the same keys even though their texts differ.
                if (!di_PFuncNoteDictENG.ContainsKey(funcCode))
                {
                    di_PFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_PFuncItemDictENG.ContainsKey(funcCode))
                {
                    // For name "A" and English note "Stop", the key is "A (Stop)", and
                    // Get_DI_PFuncCode("A (Stop)") returns this code while English is active.
                    di_PFuncCodeDictENG.Add(funcItem, funcCode);
                    di_PFuncItemDictENG.Add(funcCode, funcItem);
                }
                // The CHT note is looked up last in each iteration. The next iteration reassigns
                // funcNote, starting again with CHS.
                funcNote = GetStringCHT(funcName);

                if (!di_PFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    di_PFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_PFuncItemDictCHT.ContainsKey(funcCode))
                {
                    di_PFuncCodeDictCHT.Add(funcItem, funcCode);
                    // This completes the three languages for one source entry, before the loop
                    // moves to the next index.
                    di_PFuncItemDictCHT.Add(funcCode, funcItem);
                }
      

            }

            // The array has one slot per source entry. If codes repeat, the dictionary holds fewer
            // values and the trailing slots stay null.
            di_PFuncItemsCHS = new String[funcCount];
            // The entries are copied from the dictionary's Values collection, so the list order is
            // the order that collection enumerates, not the index order of PortFuncHelper's list.
            di_PFuncItemDictCHS.Values.CopyTo(di_PFuncItemsCHS, 0);

            // The ENG and CHT arrays use the same funcCount, so all three arrays have equal length
            // and the same number of filled slots.
            di_PFuncItemsENG = new String[funcCount];
            di_PFuncItemDictENG.Values.CopyTo(di_PFuncItemsENG, 0);

            // Copies the CHT texts into their own array. This is the last array for the DI P
            // group.
            di_PFuncItemsCHT = new String[funcCount];
            di_PFuncItemDictCHT.Values.CopyTo(di_PFuncItemsCHT, 0);

            #endregion DI供電功能初始化
            #region DI伺服狀態功能初始化

            // Each group reuses funcCodeItems, funcNameItems and funcCount, so they must be
            // reloaded before that group's loop and array sizing.
            funcCodeItems = PortFuncHelper.Get_DI_SFuncCodeItems();
            // If the S code list is empty, funcCount becomes 0, and the arrays below are empty,
            // not null.
            funcNameItems = PortFuncHelper.Get_DI_SFuncNameItems();
            funcCount = funcCodeItems.Length;

            for (int dIndex = 0; dIndex < funcCount; dIndex++)
            {
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                // Notes for the S group use the same resource keys as the P group, so a name that
                // appears in both groups gets the same note in each.
                funcNote = GetStringCHS(funcName);

                if (!di_SFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    di_SFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                // The S dictionaries are separate from the P ones, so the same code number can
                // mean different functions in the two groups.
                if (!di_SFuncItemDictCHS.ContainsKey(funcCode))
                {
                    di_SFuncCodeDictCHS.Add(funcItem, funcCode);
                    di_SFuncItemDictCHS.Add(funcCode, funcItem);
                }
                funcNote = GetStringENG(funcName);

                if (!di_SFuncNoteDictENG.ContainsKey(funcCode))
                {
                    di_SFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_SFuncItemDictENG.ContainsKey(funcCode))
                {
                    di_SFuncCodeDictENG.Add(funcItem, funcCode);
                    di_SFuncItemDictENG.Add(funcCode, funcItem);
                }
                funcNote = GetStringCHT(funcName);

                if (!di_SFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    di_SFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_SFuncItemDictCHT.ContainsKey(funcCode))
                {
                    di_SFuncCodeDictCHT.Add(funcItem, funcCode);
                    di_SFuncItemDictCHT.Add(funcCode, funcItem);
                }
                


            }

            // CopyTo writes the values from index 0 upward and needs room for all of them. That
            // room exists because the dictionary gains at most one entry per iteration and so
            // never holds more than funcCount values.
            di_SFuncItemsCHS = new String[funcCount];
            di_SFuncItemDictCHS.Values.CopyTo(di_SFuncItemsCHS, 0);

            di_SFuncItemsENG = new String[funcCount];
            di_SFuncItemDictENG.Values.CopyTo(di_SFuncItemsENG, 0);

            di_SFuncItemsCHT = new String[funcCount];
            di_SFuncItemDictCHT.Values.CopyTo(di_SFuncItemsCHT, 0);

            #endregion DI伺服狀態功能初始化
            #region DI發信功能初始化
            // Same rules as the first group: arrays are paired by index, repeated codes keep their
            // first entry, and the same text on different codes throws.
            funcCodeItems = PortFuncHelper.Get_DI_TFuncCodeItems();
            // The DI T names are paired with the DI T codes by index, just as in the P and S
            // groups.
            funcNameItems = PortFuncHelper.Get_DI_TFuncNameItems();
            funcCount = funcCodeItems.Length;

            for (int dIndex = 0; dIndex < funcCount; dIndex++)
            {
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                funcNote = GetStringCHS(funcName);

                if (!di_TFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    di_TFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_TFuncItemDictCHS.ContainsKey(funcCode))
                {
                    di_TFuncCodeDictCHS.Add(funcItem, funcCode);
                    di_TFuncItemDictCHS.Add(funcCode, funcItem);
                }
                funcNote = GetStringENG(funcName);

                if (!di_TFuncNoteDictENG.ContainsKey(funcCode))
                {
                    di_TFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_TFuncItemDictENG.ContainsKey(funcCode))
                {
                    di_TFuncCodeDictENG.Add(funcItem, funcCode);
                    di_TFuncItemDictENG.Add(funcCode, funcItem);
                }
                funcNote = GetStringCHT(funcName);

                if (!di_TFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    di_TFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!di_TFuncItemDictCHT.ContainsKey(funcCode))
                {
                    di_TFuncCodeDictCHT.Add(funcItem, funcCode);
                    di_TFuncItemDictCHT.Add(funcCode, funcItem);
                }
                

            }

            // Sized from the DI T funcCount, which is independent of the sizes of the earlier
            // groups.
            di_TFuncItemsCHS = new String[funcCount];
            di_TFuncItemDictCHS.Values.CopyTo(di_TFuncItemsCHS, 0);

            di_TFuncItemsENG = new String[funcCount];
            di_TFuncItemDictENG.Values.CopyTo(di_TFuncItemsENG, 0);

            di_TFuncItemsCHT = new String[funcCount];
            di_TFuncItemDictCHT.Values.CopyTo(di_TFuncItemsCHT, 0);
            #endregion DI發信功能初始化
            #region DO編碼器功能初始化
            // The DO groups follow the same pattern against their own tables. A group that used
            // another group's dictionary would mix functions between terminals.
            funcCodeItems = PortFuncHelper.Get_DO_PFuncCodeItems();
            // From here on, the DO lists replace the DI ones in the shared locals.
            funcNameItems = PortFuncHelper.Get_DO_PFuncNameItems();
            funcCount = funcCodeItems.Length;

            // Same loop body as the DI groups, aimed at the do_P tables.
            for (int dIndex = 0; dIndex < funcCount; dIndex++)
            {
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                funcNote = GetStringCHS(funcName);

                if (!do_PFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    do_PFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                // Guarded by the DO P Item dictionary, so codes that repeat in the DO P list keep
                // their first text.
                if (!do_PFuncItemDictCHS.ContainsKey(funcCode))
                {
                    do_PFuncCodeDictCHS.Add(funcItem, funcCode);
                    do_PFuncItemDictCHS.Add(funcCode, funcItem);
                }
                funcNote = GetStringENG(funcName);

                if (!do_PFuncNoteDictENG.ContainsKey(funcCode))
                {
                    do_PFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_PFuncItemDictENG.ContainsKey(funcCode))
                {
                    do_PFuncCodeDictENG.Add(funcItem, funcCode);
                    do_PFuncItemDictENG.Add(funcCode, funcItem);
                }
                funcNote = GetStringCHT(funcName);

                if (!do_PFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    do_PFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_PFuncItemDictCHT.ContainsKey(funcCode))
                {
                    do_PFuncCodeDictCHT.Add(funcItem, funcCode);
                    do_PFuncItemDictCHT.Add(funcCode, funcItem);
                }
                

            }
            // The DO P arrays are built only after every DO P entry has been processed, so they
            // include every stored text.
            do_PFuncItemsCHS = new String[funcCount];
            do_PFuncItemDictCHS.Values.CopyTo(do_PFuncItemsCHS, 0);

            do_PFuncItemsENG = new String[funcCount];
            do_PFuncItemDictENG.Values.CopyTo(do_PFuncItemsENG, 0);

            do_PFuncItemsCHT = new String[funcCount];
            do_PFuncItemDictCHT.Values.CopyTo(do_PFuncItemsCHT, 0);
            #endregion DO編碼器功能初始化
            #region DO伺服狀態功能初始化
            // The DO S lists are read into the same locals, replacing the DO P arrays.
            funcCodeItems = PortFuncHelper.Get_DO_SFuncCodeItems();
            funcNameItems = PortFuncHelper.Get_DO_SFuncNameItems();
            funcCount = funcCodeItems.Length;

            for (int dIndex = 0; dIndex < funcCount; dIndex++)
            {
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                funcNote = GetStringCHS(funcName);

                if (!do_SFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    do_SFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                // Uses the DO S dictionaries only. A code also used by DO P keeps separate text
                // here.
                if (!do_SFuncItemDictCHS.ContainsKey(funcCode))
                {
                    do_SFuncCodeDictCHS.Add(funcItem, funcCode);
                    do_SFuncItemDictCHS.Add(funcCode, funcItem);
                }
                funcNote = GetStringENG(funcName);

                if (!do_SFuncNoteDictENG.ContainsKey(funcCode))
                {
                    do_SFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_SFuncItemDictENG.ContainsKey(funcCode))
                {
                    do_SFuncCodeDictENG.Add(funcItem, funcCode);
                    do_SFuncItemDictENG.Add(funcCode, funcItem);
                }
                funcNote = GetStringCHT(funcName);

                if (!do_SFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    do_SFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_SFuncItemDictCHT.ContainsKey(funcCode))
                {
                    do_SFuncCodeDictCHT.Add(funcItem, funcCode);
                    do_SFuncItemDictCHT.Add(funcCode, funcItem);
                }
                

            }
            // Length equals the DO S source count, so trailing slots stay null when codes repeat.
            do_SFuncItemsCHS = new String[funcCount];
            do_SFuncItemDictCHS.Values.CopyTo(do_SFuncItemsCHS, 0);

            do_SFuncItemsENG = new String[funcCount];
            do_SFuncItemDictENG.Values.CopyTo(do_SFuncItemsENG, 0);

            do_SFuncItemsCHT = new String[funcCount];
            do_SFuncItemDictCHT.Values.CopyTo(do_SFuncItemsCHT, 0);
            #endregion DO伺服狀態功能初始化
            #region DO控制功能初始化
            // The DO T group is the last one loaded, and its lists are read into the shared locals
            // like the others.
            funcCodeItems = PortFuncHelper.Get_DO_TFuncCodeItems();
            funcNameItems = PortFuncHelper.Get_DO_TFuncNameItems();
            funcCount = funcCodeItems.Length;

            // Same per-entry steps as every earlier group, for the CHS, ENG and CHT tables in that
            // order.
            for (int dIndex = 0; dIndex < funcCount; dIndex++)
            {
                funcCode = funcCodeItems[dIndex];
                funcName = funcNameItems[dIndex];
                funcNote = GetStringCHS(funcName);

                if (!do_TFuncNoteDictCHS.ContainsKey(funcCode))
                {
                    do_TFuncNoteDictCHS.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                // The first text for each DO T code is kept, and later entries with that code are
                // skipped.
                if (!do_TFuncItemDictCHS.ContainsKey(funcCode))
                {
                    do_TFuncCodeDictCHS.Add(funcItem, funcCode);
                    do_TFuncItemDictCHS.Add(funcCode, funcItem);
                }
                funcNote = GetStringENG(funcName);

                if (!do_TFuncNoteDictENG.ContainsKey(funcCode))
                {
                    do_TFuncNoteDictENG.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_TFuncItemDictENG.ContainsKey(funcCode))
                {
                    do_TFuncCodeDictENG.Add(funcItem, funcCode);
                    do_TFuncItemDictENG.Add(funcCode, funcItem);
                }
                // The CHT note for DO T comes from zh_tw_300, like the other CHT notes.
                funcNote = GetStringCHT(funcName);

                if (!do_TFuncNoteDictCHT.ContainsKey(funcCode))
                {
                    do_TFuncNoteDictCHT.Add(funcCode, funcNote);
                }

                funcItem = FormatPortFuncItem(funcName, funcNote);

                if (!do_TFuncItemDictCHT.ContainsKey(funcCode))
                {
                    do_TFuncCodeDictCHT.Add(funcItem, funcCode);
                    do_TFuncItemDictCHT.Add(funcCode, funcItem);
                }
                
            }
            // This is the last group. After this point every Items array is non-null, though it
            // may hold null slots where codes repeated.
            do_TFuncItemsCHS = new String[funcCount];
            // Copies the DO T CHS texts. The CHS, ENG and CHT arrays of each group get their slots
            // filled in the same way.
            do_TFuncItemDictCHS.Values.CopyTo(do_TFuncItemsCHS, 0);

            do_TFuncItemsENG = new String[funcCount];
            do_TFuncItemDictENG.Values.CopyTo(do_TFuncItemsENG, 0);

            do_TFuncItemsCHT = new String[funcCount];
            // When this returns, the static constructor ends. No method in this class adds,
            // removes or replaces table entries afterward.
            do_TFuncItemDictCHT.Values.CopyTo(do_TFuncItemsCHT, 0);
            #endregion DO控制功能初始化
        }

        #endregion 中心內容轉換
    }
}
