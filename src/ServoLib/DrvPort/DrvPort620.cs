/*
 * Translates numeric port function codes into display texts and notes, and display texts back into
 * codes. It does this in simplified Chinese, English and traditional Chinese for eight port
 * groups: DI P, S and T, VDI, DO P, S and T, and VDO. The static constructor creates the
 * dictionaries, binds the simplified Chinese getters and runs LoadPort. LoadPort reads paired code
 * and name lists from PortFuncHelperX, looks each name up in three resource sets and fills the
 * tables of every language in one pass. Each public getter calls a private delegate field, and
 * SetLanguage points all of these fields at one language's private getters.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ServoLib.DrvPort
{
    /// <summary>
    /// Static lookup of port function codes and display texts in three languages. All tables are
    /// filled once by the static constructor, and only the delegate set changes when the language
    /// is switched.
    /// </summary>
    public static class DrvPort620
    {
        /// <summary>
        /// Being const, these values are copied into callers at compile time, so reading them does
        /// not run the static constructor. For example, passing "en-US" to SetLanguage matches none
        /// of these lowercase values and binds simplified Chinese, while "en-us" binds English.
        /// </summary>
        public const string SimplifiedChinese = "zh-cn";
        public const string English = "en-us";
        public const string traditionalChinese = "zh-tw";


        /// <summary>
        /// Each public getter calls through a delegate like this one, and SetLanguage rebinds them
        /// all together. The delegates are never null after the static constructor has run.
        /// </summary>
        private static GetStringMethod theGetStringMethod;
        /// <summary>
        /// 获取当前语言的字符串
        /// </summary>
        /// <param name="name">资源名称</param>
        /// <returns></returns>
        public static string GetString(string name)
        {
            // An empty or null name gives "". A name with no resource entry gives whatever the
            // resource manager returns for a missing key, which is null.
            return theGetStringMethod(name);
        }



        /// <summary>
        /// LoadGetCHSMethod, LoadGetENGMethod or LoadGetCHTMethod binds this to the DI P item-array
        /// getter of its language, which returns di_PFuncItemsCHS, di_PFuncItemsENG or
        /// di_PFuncItemsCHT.
        /// </summary>
        private static GetFuncItemsMethod get_DI_PFuncItemsMethod;
        /// <summary>
        /// 获取DI正向功能项目索引
        /// </summary>
        /// <returns>DI正向功能项目索引.</returns>
        public static string[] Get_DI_PFuncItems()
        {
            // The array returned is the stored field itself, so changes the caller makes to it
            // show up in later calls.
            return get_DI_PFuncItemsMethod();
        }

        /// <summary>
        /// Bound to the DI P text-to-code getter of the current language. An unknown text also
        /// returns 0, so a result of 0 cannot be told apart from a real code 0 if the DI P code
        /// list contains one.
        /// </summary>
        private static GetFuncCodeMethod get_DI_PFuncCodeMethod;
        /// <summary>
        /// 获取DI正向功能项目代码
        /// </summary>
        /// <param name="funcItem">DI正向功能项目</param>
        /// <returns></returns>
        public static UInt16 Get_DI_PFuncCode(string funcItem)
        {
            // The text must match a display item of the current language exactly. Text taken from
            // another language's list gives 0, and null text throws from the dictionary lookup.
            return get_DI_PFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DI P code-to-text getter. For a known code, the returned text is a key of
        /// the same language's code table, so passing it back to Get_DI_PFuncCode gives the code
        /// again as long as the language stays the same.
        /// </summary>
        private static GetFuncItemMethod get_DI_PFuncItemMethod;
        /// <summary>
        /// 获取DI正向功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DI_PFuncItem(UInt16 funcCode)
        {
            // An unknown code gives "--", not null.
            return get_DI_PFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DI P note getter. The note is only the translated resource string, without
        /// the function name and parentheses that the display item carries.
        /// </summary>
        private static GetFuncNoteMethod get_DI_PFuncNoteMethod;
        /// <summary>
        /// 获取功能说明
        /// </summary>
        /// <param name="alCode">功能代码</param>
        /// <returns></returns>
        public static string Get_DI_PFuncNote(UInt16 alCode)
        {
            // An unknown code gives "", not null.
            return get_DI_PFuncNoteMethod(alCode);
        }


        /// <summary>
        /// The DI S group repeats the four-getter pattern of DI P over its own tables, which
        /// LoadPort fills from PortFuncHelperX.Get_DI_SFuncCodeItems and Get_DI_SFuncNameItems.
        /// </summary>
        private static GetFuncItemsMethod get_DI_SFuncItemsMethod;
        /// <summary>
        /// 获取DI方向功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_DI_SFuncItems()
        {
            // As with the DI P list, the stored array is handed out, and it ends in null slots
            // when the DI S code list repeats a code.
            return get_DI_SFuncItemsMethod();
        }

        /// <summary>
        /// Bound to Get_DI_SFuncCodeCHS, Get_DI_SFuncCodeENG or Get_DI_SFuncCodeCHT. Each one
        /// checks ContainsKey before reading, so an unknown text returns 0 without an exception.
        /// </summary>
        private static GetFuncCodeMethod get_DI_SFuncCodeMethod;
        /// <summary>
        /// 获取DI方向功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_DI_SFuncCode(string funcItem)
        {
            // Only texts from the DI S tables resolve here. A DI P or DI T text gives 0 even if it
            // stands for the same code, because each group keeps its own dictionaries.
            return get_DI_SFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DI S code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_DI_SFuncItemMethod;
        /// <summary>
        /// 获取DI方向功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DI_SFuncItem(UInt16 funcCode)
        {
            // An unknown code gives "--", and a known code gives the same text that appears in the
            // DI S item array of the bound language.
            return get_DI_SFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DI S note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_DI_SFuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_DI_SFuncNote(UInt16 alCode)
        {
            // A known code whose name had no resource entry returns a null note, while a code
            // absent from the DI S list returns "".
            return get_DI_SFuncNoteMethod(alCode);
        }


        /// <summary>
        /// The DI T group reads its tables from Get_DI_TFuncCodeItems and Get_DI_TFuncNameItems and
        /// uses the same four getters as the other DI groups.
        /// </summary>
        private static GetFuncItemsMethod get_DI_TFuncItemsMethod;
        /// <summary>
        /// 获取DI T功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_DI_TFuncItems()
        {
            // Returns the DI T array of the bound language. A later language switch changes which
            // array later calls get, not the array already handed out.
            return get_DI_TFuncItemsMethod();
        }

        /// <summary>
        /// Bound to the DI T text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_DI_TFuncCodeMethod;
        /// <summary>
        /// 获取DI T功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_DI_TFuncCode(string funcItem)
        {
            // The text must match a DI T display item of the bound language character for
            // character, including the space and parentheses that FormatPortFuncItem adds.
            return get_DI_TFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DI T code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_DI_TFuncItemMethod;
        /// <summary>
        /// 获取DI T功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DI_TFuncItem(UInt16 funcCode)
        {
            // Never null: stored texts come from string concatenation, and unknown codes give
            // "--".
            return get_DI_TFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DI T note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_DI_TFuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_DI_TFuncNote(UInt16 alCode)
        {
            // Reads the di_TFuncNoteDict of the bound language and gives "" for codes absent from
            // the DI T list.
            return get_DI_TFuncNoteMethod(alCode);
        }



        /// <summary>
        /// VDI is a single group with no P, S or T split. Its tables come from
        /// Get_VDI_FuncCodeItems and Get_VDI_FuncNameItems.
        /// </summary>
        private static GetFuncItemsMethod get_VDI_FuncItemsMethod;
        /// <summary>
        /// 获取VDI功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_VDI_FuncItems()
        {
            // The array length equals the number of VDI codes given to LoadPort, repeats included.
            return get_VDI_FuncItemsMethod();
        }

        /// <summary>
        /// Bound to the VDI text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_VDI_FuncCodeMethod;
        /// <summary>
        /// 获取VDI功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_VDI_FuncCode(string funcItem)
        {
            // Texts from another language or another port group give 0 here.
            return get_VDI_FuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the VDI code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_VDI_FuncItemMethod;
        /// <summary>
        /// 获取VDI功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_VDI_FuncItem(UInt16 funcCode)
        {
            return get_VDI_FuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the VDI note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_VDI_FuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_VDI_FuncNote(UInt16 alCode)
        {
            return get_VDI_FuncNoteMethod(alCode);
        }





        /// <summary>
        /// The DO P tables are built from the _620 lists, Get_DO_PFuncCodeItems_620 and
        /// Get_DO_PFuncNameItems_620, unlike the DI groups.
        /// </summary>
        private static GetFuncItemsMethod get_DO_PFuncItemsMethod;
        /// <summary>
        /// 获取DO正向功能项目索引
        /// </summary>
        /// <returns>DO正向功能项目索引.</returns>
        public static string[] Get_DO_PFuncItems()
        {
            // Hands out the stored DO P array of the bound language, shared in the same way as the
            // DI arrays.
            return get_DO_PFuncItemsMethod();
        }

        /// <summary>
        /// Bound to the DO P text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_DO_PFuncCodeMethod;
        /// <summary>
        /// 获取DO正向功能项目代码
        /// </summary>
        /// <param name="funcItem">DO正向功能项目</param>
        /// <returns></returns>
        public static UInt16 Get_DO_PFuncCode(string funcItem)
        {
            // A DI text with the same wording still resolves only against the DO P dictionary of
            // the bound language.
            return get_DO_PFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DO P code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_DO_PFuncItemMethod;
        /// <summary>
        /// 获取DO正向功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DO_PFuncItem(UInt16 funcCode)
        {
            return get_DO_PFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DO P note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_DO_PFuncNoteMethod;
        /// <summary>
        /// 获取功能说明
        /// </summary>
        /// <param name="alCode">功能代码</param>
        /// <returns></returns>
        public static string Get_DO_PFuncNote(UInt16 alCode)
        {
            return get_DO_PFuncNoteMethod(alCode);
        }


        /// <summary>
        /// The DO S group is built from Get_DO_SFuncCodeItems_620 and Get_DO_SFuncNameItems_620.
        /// </summary>
        private static GetFuncItemsMethod get_DO_SFuncItemsMethod;
        /// <summary>
        /// 获取DO方向功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_DO_SFuncItems()
        {
            return get_DO_SFuncItemsMethod();
        }

        /// <summary>
        /// Bound to the DO S text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_DO_SFuncCodeMethod;
        /// <summary>
        /// 获取DO方向功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_DO_SFuncCode(string funcItem)
        {
            return get_DO_SFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DO S code-to-text getter, which falls back to "--".
        /// </summary>
        private static GetFuncItemMethod get_DO_SFuncItemMethod;
        /// <summary>
        /// 获取DO方向功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DO_SFuncItem(UInt16 funcCode)
        {
            return get_DO_SFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DO S note getter, which falls back to "".
        /// </summary>
        private static GetFuncNoteMethod get_DO_SFuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_DO_SFuncNote(UInt16 alCode)
        {
            return get_DO_SFuncNoteMethod(alCode);
        }


        /// <summary>
        /// The DO T group is built from Get_DO_TFuncCodeItems_620 and Get_DO_TFuncNameItems_620.
        /// </summary>
        private static GetFuncItemsMethod get_DO_TFuncItemsMethod;
        /// <summary>
        /// 获取DO T功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_DO_TFuncItems()
        {
            return get_DO_TFuncItemsMethod();
        }

        /// <summary>
        /// Bound to the DO T text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_DO_TFuncCodeMethod;
        /// <summary>
        /// 获取DO T功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_DO_TFuncCode(string funcItem)
        {
            return get_DO_TFuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the DO T code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_DO_TFuncItemMethod;
        /// <summary>
        /// 获取DO T功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_DO_TFuncItem(UInt16 funcCode)
        {
            return get_DO_TFuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the DO T note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_DO_TFuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_DO_TFuncNote(UInt16 alCode)
        {
            return get_DO_TFuncNoteMethod(alCode);
        }



        /// <summary>
        /// VDO is a single group whose tables come from Get_VDO_FuncCodeItems and
        /// Get_VDO_FuncNameItems.
        /// </summary>
        private static GetFuncItemsMethod get_VDO_FuncItemsMethod;
        /// <summary>
        /// 获取VDO功能项目
        /// </summary>
        /// <returns></returns>
        public static string[] Get_VDO_FuncItems()
        {
            return get_VDO_FuncItemsMethod();
        }

        /// <summary>
        /// Bound to the VDO text-to-code getter of the current language.
        /// </summary>
        private static GetFuncCodeMethod get_VDO_FuncCodeMethod;
        /// <summary>
        /// 获取VDO功能项目代码.
        /// </summary>
        /// <param name="funcItem"></param>
        /// <returns></returns>
        public static UInt16 Get_VDO_FuncCode(string funcItem)
        {
            return get_VDO_FuncCodeMethod(funcItem);
        }

        /// <summary>
        /// Bound to the VDO code-to-text getter of the current language.
        /// </summary>
        private static GetFuncItemMethod get_VDO_FuncItemMethod;
        /// <summary>
        /// 获取VDO功能项目
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        public static string Get_VDO_FuncItem(UInt16 funcCode)
        {
            return get_VDO_FuncItemMethod(funcCode);
        }

        /// <summary>
        /// Bound to the VDO note getter of the current language.
        /// </summary>
        private static GetFuncNoteMethod get_VDO_FuncNoteMethod;
        /// <summary>
        /// 获取功能说明.
        /// </summary>
        /// <param name="alCode"></param>
        /// <returns></returns>
        public static string Get_VDO_FuncNote(UInt16 alCode)
        {
            return get_VDO_FuncNoteMethod(alCode);
        }




        /// <summary>
        /// The five delegate types cover the five shapes of getter: resource key to text, no
        /// argument to item array, text to code, and code to text for items and for notes.
        /// </summary>
        private delegate string GetStringMethod(string name);
        private delegate string[] GetFuncItemsMethod();
        /// <summary>
        /// Every implementation returns 0 for a text its dictionary lacks.
        /// </summary>
        private delegate UInt16 GetFuncCodeMethod(string funcItem);
        /// <summary>
        /// Every implementation returns "--" for an unknown code.
        /// </summary>
        private delegate string GetFuncItemMethod(UInt16 funcCode);
        /// <summary>
        /// Same signature as GetFuncItemMethod, but every implementation returns "" for an unknown
        /// code instead.
        /// </summary>
        private delegate string GetFuncNoteMethod(UInt16 funcCode);





        #region Init

        /// <summary>
        /// Every dictionary has to exist before LoadPort, because LoadPort adds to them for all
        /// three languages at once. The CHS delegates are bound here, so simplified Chinese is the
        /// language until SetLanguage is called.
        /// </summary>
        static DrvPort620()
        {

            // Across the three languages, this constructor sets up 8 port groups, each with one
            // item array and three dictionaries, for 24 arrays and 72 dictionaries in all. If
            // anything here throws, the runtime reports it as TypeInitializationException, and
            // every later use of the class throws again.
            di_PFuncItemsCHS = null;
            di_PFuncCodeDictCHS = new Dictionary<string, ushort>();
            di_PFuncItemDictCHS = new Dictionary<ushort, string>();
            di_PFuncNoteDictCHS = new Dictionary<ushort, string>();

            // These stay empty until the DI S block of LoadPort runs.
            di_SFuncItemsCHS = null;
            di_SFuncCodeDictCHS = new Dictionary<string, ushort>();
            di_SFuncItemDictCHS = new Dictionary<ushort, string>();
            di_SFuncNoteDictCHS = new Dictionary<ushort, string>();

            di_TFuncItemsCHS = null;
            di_TFuncCodeDictCHS = new Dictionary<string, ushort>();
            di_TFuncItemDictCHS = new Dictionary<ushort, string>();
            di_TFuncNoteDictCHS = new Dictionary<ushort, string>();

            vdi_FuncItemsCHS = null;
            vdi_FuncCodeDictCHS = new Dictionary<string, ushort>();
            vdi_FuncItemDictCHS = new Dictionary<ushort, string>();
            vdi_FuncNoteDictCHS = new Dictionary<ushort, string>();


            // The DO tables are set up the same way as the DI ones, but their contents come from
            // the _620 lists.
            do_PFuncItemsCHS = null;
            do_PFuncCodeDictCHS = new Dictionary<string, ushort>();
            do_PFuncItemDictCHS = new Dictionary<ushort, string>();
            do_PFuncNoteDictCHS = new Dictionary<ushort, string>();

            do_SFuncItemsCHS = null;
            do_SFuncCodeDictCHS = new Dictionary<string, ushort>();
            do_SFuncItemDictCHS = new Dictionary<ushort, string>();
            do_SFuncNoteDictCHS = new Dictionary<ushort, string>();

            do_TFuncItemsCHS = null;
            do_TFuncCodeDictCHS = new Dictionary<string, ushort>();
            do_TFuncItemDictCHS = new Dictionary<ushort, string>();
            do_TFuncNoteDictCHS = new Dictionary<ushort, string>();

            vdo_FuncItemsCHS = null;
            vdo_FuncCodeDictCHS = new Dictionary<string, ushort>();
            vdo_FuncItemDictCHS = new Dictionary<ushort, string>();
            vdo_FuncNoteDictCHS = new Dictionary<ushort, string>();




            // The English set mirrors the simplified Chinese set field for field. LoadPort adds to
            // both for the same codes in the same order, so each English dictionary ends with the
            // same entry count as its CHS counterpart.
            di_PFuncItemsENG = null;
            di_PFuncCodeDictENG = new Dictionary<string, ushort>();
            di_PFuncItemDictENG = new Dictionary<ushort, string>();
            di_PFuncNoteDictENG = new Dictionary<ushort, string>();

            di_SFuncItemsENG = null;
            di_SFuncCodeDictENG = new Dictionary<string, ushort>();
            di_SFuncItemDictENG = new Dictionary<ushort, string>();
            di_SFuncNoteDictENG = new Dictionary<ushort, string>();

            di_TFuncItemsENG = null;
            di_TFuncCodeDictENG = new Dictionary<string, ushort>();
            di_TFuncItemDictENG = new Dictionary<ushort, string>();
            di_TFuncNoteDictENG = new Dictionary<ushort, string>();

            vdi_FuncItemsENG = null;
            vdi_FuncCodeDictENG = new Dictionary<string, ushort>();
            vdi_FuncItemDictENG = new Dictionary<ushort, string>();
            vdi_FuncNoteDictENG = new Dictionary<ushort, string>();


            do_PFuncItemsENG = null;
            do_PFuncCodeDictENG = new Dictionary<string, ushort>();
            do_PFuncItemDictENG = new Dictionary<ushort, string>();
            do_PFuncNoteDictENG = new Dictionary<ushort, string>();

            do_SFuncItemsENG = null;
            do_SFuncCodeDictENG = new Dictionary<string, ushort>();
            do_SFuncItemDictENG = new Dictionary<ushort, string>();
            do_SFuncNoteDictENG = new Dictionary<ushort, string>();

            do_TFuncItemsENG = null;
            do_TFuncCodeDictENG = new Dictionary<string, ushort>();
            do_TFuncItemDictENG = new Dictionary<ushort, string>();
            do_TFuncNoteDictENG = new Dictionary<ushort, string>();

            vdo_FuncItemsENG = null;
            vdo_FuncCodeDictENG = new Dictionary<string, ushort>();
            vdo_FuncItemDictENG = new Dictionary<ushort, string>();
            vdo_FuncNoteDictENG = new Dictionary<ushort, string>();





            // The traditional Chinese set is the third copy. A further language would need fields
            // like these, a GetString variant, a loader with all 33 assignments, a case in
            // SetLanguage and a pass in every LoadPort loop.
            di_PFuncItemsCHT = null;
            di_PFuncCodeDictCHT = new Dictionary<string, ushort>();
            di_PFuncItemDictCHT = new Dictionary<ushort, string>();
            di_PFuncNoteDictCHT = new Dictionary<ushort, string>();

            di_SFuncItemsCHT = null;
            di_SFuncCodeDictCHT = new Dictionary<string, ushort>();
            di_SFuncItemDictCHT = new Dictionary<ushort, string>();
            di_SFuncNoteDictCHT = new Dictionary<ushort, string>();

            di_TFuncItemsCHT = null;
            di_TFuncCodeDictCHT = new Dictionary<string, ushort>();
            di_TFuncItemDictCHT = new Dictionary<ushort, string>();
            di_TFuncNoteDictCHT = new Dictionary<ushort, string>();

            vdi_FuncItemsCHT = null;
            vdi_FuncCodeDictCHT = new Dictionary<string, ushort>();
            vdi_FuncItemDictCHT = new Dictionary<ushort, string>();
            vdi_FuncNoteDictCHT = new Dictionary<ushort, string>();


            do_PFuncItemsCHT = null;
            do_PFuncCodeDictCHT = new Dictionary<string, ushort>();
            do_PFuncItemDictCHT = new Dictionary<ushort, string>();
            do_PFuncNoteDictCHT = new Dictionary<ushort, string>();

            do_SFuncItemsCHT = null;
            do_SFuncCodeDictCHT = new Dictionary<string, ushort>();
            do_SFuncItemDictCHT = new Dictionary<ushort, string>();
            do_SFuncNoteDictCHT = new Dictionary<ushort, string>();

            do_TFuncItemsCHT = null;
            do_TFuncCodeDictCHT = new Dictionary<string, ushort>();
            do_TFuncItemDictCHT = new Dictionary<ushort, string>();
            do_TFuncNoteDictCHT = new Dictionary<ushort, string>();

            vdo_FuncItemsCHT = null;
            vdo_FuncCodeDictCHT = new Dictionary<string, ushort>();
            vdo_FuncItemDictCHT = new Dictionary<ushort, string>();
            vdo_FuncNoteDictCHT = new Dictionary<ushort, string>();

            // This has to run before any public getter is called, or the delegate fields are still
            // null.
            LoadGetCHSMethod();

            // This builds all tables and item arrays for the three languages in one pass. The
            // language in use only decides which set is read later.
            LoadPort();
        }

        #endregion

        #region 各种语言的Get方法

        /// <summary>
        /// The match against the three constants is exact and case-sensitive. Any other value, null
        /// included, falls back to simplified Chinese. Display texts the caller got under the
        /// previous language no longer resolve to codes afterwards (the code getters return 0), so
        /// lists shown to the user need to be fetched again.
        /// </summary>
        public static void SetLanguage(string lanuageName)
        {
            // Only the delegate fields change. The tables built by LoadPort stay as they are.
            switch (lanuageName)
            {
                case SimplifiedChinese:
                    // Rebinds 33 delegate fields: theGetStringMethod plus four getters for each of
                    // the 8 port groups.
                    LoadGetCHSMethod();
                    break;
                case English:
                    // After this, GetString reads the English resource set as well.
                    LoadGetENGMethod();
                    break;
                case traditionalChinese:
                    // Traditional Chinese binding for the tables and for GetString.
                    LoadGetCHTMethod();
                    break;
                // An unmatched name such as "zh-CN" or "" lands here and gets the same binding the
                // static constructor made.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }


        /// <summary>
        /// Each of the three loaders must set every field. A field left out would keep the previous
        /// language's getter after a switch, so one call would answer in a different language from
        /// the others.
        /// </summary>
        private static void LoadGetCHSMethod()
        {
            // GetString follows the selected language too, so any resource text a caller fetches
            // switches along with the tables.
            theGetStringMethod = new GetStringMethod(GetStringCHS);

            // Each group binds its item array, text-to-code, code-to-text and note getters in that
            // order, matching the public getters above.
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

            // The DO groups bind to getters that read the tables built from the _620 lists.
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
        /// English loader. Its field list must stay identical to that of LoadGetCHSMethod.
        /// </summary>
        private static void LoadGetENGMethod()
        {
            // Binds GetStringENG, which reads from en_us_700.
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
        /// Traditional Chinese loader with the same 33 assignments.
        /// </summary>
        private static void LoadGetCHTMethod()
        {
            // Binds GetStringCHT, which reads from zh_tw_700.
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


        #region 获取字符串
        #region 获取简体字符串
        /// <summary>
        /// The resource key is the function name as given in the name list from PortFuncHelperX.
        /// </summary>
        private static string GetStringCHS(string name)
        {
            // ResourceManager.GetString throws on a null name, so this check keeps null from
            // reaching it. An empty name also returns "" without a lookup.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            // LoadPort calls this directly rather than through theGetStringMethod, so the
            // simplified Chinese notes are built whichever language is bound.
            return zh_cn_700.ResourceManager.GetString(name);
        }
        #endregion

        #region 获取英文字符串
        private static string GetStringENG(string name)
        {
            // Same guard as GetStringCHS, for the same reason.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            // A name missing from this set yields null. LoadPort stores that null as the English
            // note and formats it as empty parentheses.
            return en_us_700.ResourceManager.GetString(name);
        }
        #endregion

        #region 获取繁体中文字符串
        private static string GetStringCHT(string name)
        {
            // Same guard as the other two variants.
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            // The key is the raw name from PortFuncHelperX, so a name has to exist in all three
            // resource sets for every language to show a note.
            return zh_tw_700.ResourceManager.GetString(name);
        }
        #endregion
        #endregion



        #region 获取DI端口正向功能

        private static string[] Get_DI_PFuncItemsCHS()
        {
            // Returns the field itself. LoadPort assigns it before the static constructor ends, so
            // once type initialization succeeds it is not null, though trailing slots can be.
            return di_PFuncItemsCHS;
        }

        /// <summary>
        /// The same fallback pattern repeats in every language and port group: an unknown text
        /// gives 0, an unknown code gives "--" as the item and "" as the note.
        /// </summary>
        private static UInt16 Get_DI_PFuncCodeCHS(string funcItem)
        {
            // Makes two lookups, ContainsKey and then the indexer. The key is the full display
            // text, such as "A (B)", not the bare name "A", so the name alone returns 0.
            if (di_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_PFuncItemCHS(UInt16 funcCode)
        {
            // The stored text comes from string concatenation and so is never null. With the "--"
            // fallback, this getter never returns null.
            if (di_PFuncItemDictCHS.ContainsKey(funcCode))
            {
                return di_PFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }

        private static string Get_DI_PFuncNoteCHS(UInt16 funcCode)
        {
            // A stored note is null when the name had no simplified Chinese entry, so a known code
            // can return null here while an unknown code returns "".
            if (di_PFuncNoteDictCHS.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictCHS[funcCode];
            }
            else
            {
                return "";
            }
        }


        private static string[] Get_DI_PFuncItemsENG()
        {
            // English DI P array, copied from di_PFuncItemDictENG, which received the same codes
            // in the same sequence as the CHS dictionary.
            return di_PFuncItemsENG;
        }

        private static UInt16 Get_DI_PFuncCodeENG(string funcItem)
        {
            // The English text must include the English note, for example "A (B)" where B is the
            // English resource string. The CHS text for the same code gives 0 here.
            if (di_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_PFuncItemENG(UInt16 funcCode)
        {
            // The "--" placeholder is the same in every language and is not translated.
            if (di_PFuncItemDictENG.ContainsKey(funcCode))
            {
                return di_PFuncItemDictENG[funcCode];
            }
            else
            {
                return "--";
            }
        }

        private static string Get_DI_PFuncNoteENG(UInt16 funcCode)
        {
            // Returns null for a known code whose name had no English entry at load time.
            if (di_PFuncNoteDictENG.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictENG[funcCode];
            }
            else
            {
                return "";
            }
        }



        private static string[] Get_DI_PFuncItemsCHT()
        {
            // Traditional Chinese DI P array, shared like the other item arrays.
            return di_PFuncItemsCHT;
        }

        private static UInt16 Get_DI_PFuncCodeCHT(string funcItem)
        {
            // The keys carry the traditional Chinese note, so a text built with the simplified
            // note of the same name matches only where both resource strings are identical.
            if (di_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_PFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DI_PFuncNoteCHT(UInt16 funcCode)
        {
            // Returns the traditional Chinese note as stored, null included.
            if (di_PFuncNoteDictCHT.ContainsKey(funcCode))
            {
                return di_PFuncNoteDictCHT[funcCode];
            }
            else
            {
                return "";
            }
        }

        #endregion


        #region 获取DI端口方向功能

        private static string[] Get_DI_SFuncItemsCHS()
        {
            // Array built at the end of the DI S block of LoadPort.
            return di_SFuncItemsCHS;
        }

        private static UInt16 Get_DI_SFuncCodeCHS(string funcItem)
        {
            // Each code is entered once, so a text maps back to the code that first produced it in
            // the DI S list.
            if (di_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_SFuncItemCHS(UInt16 funcCode)
        {
            // Codes resolve only within the DI S tables, because the DI P and DI T tables are
            // separate dictionaries.
            if (di_SFuncItemDictCHS.ContainsKey(funcCode))
            {
                return di_SFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }

        private static string Get_DI_SFuncNoteCHS(UInt16 funcCode)
        {
            // Follows the same note rules as the DI P getters: null is possible for a known code,
            // and "" is returned for an unknown one.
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
            // English DI S array.
            return di_SFuncItemsENG;
        }

        private static UInt16 Get_DI_SFuncCodeENG(string funcItem)
        {
            // English DI S lookup. The text must carry the English note.
            if (di_SFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_SFuncItemENG(UInt16 funcCode)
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

        private static string Get_DI_SFuncNoteENG(UInt16 funcCode)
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
            // Traditional Chinese DI S array.
            return di_SFuncItemsCHT;
        }

        private static UInt16 Get_DI_SFuncCodeCHT(string funcItem)
        {
            // Traditional Chinese DI S lookup. The text must carry the traditional Chinese note.
            if (di_SFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_SFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_SFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DI_SFuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #region 获取DI端口T功能

        private static string[] Get_DI_TFuncItemsCHS()
        {
            // Array from the DI T block of LoadPort.
            return di_TFuncItemsCHS;
        }

        private static UInt16 Get_DI_TFuncCodeCHS(string funcItem)
        {
            // Simplified Chinese DI T lookup, returning 0 when the text is absent.
            if (di_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_TFuncItemCHS(UInt16 funcCode)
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

        private static string Get_DI_TFuncNoteCHS(UInt16 funcCode)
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
            // English DI T array.
            return di_TFuncItemsENG;
        }

        private static UInt16 Get_DI_TFuncCodeENG(string funcItem)
        {
            // English DI T lookup. CHS or CHT texts give 0.
            if (di_TFuncCodeDictENG.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_TFuncItemENG(UInt16 funcCode)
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

        private static string Get_DI_TFuncNoteENG(UInt16 funcCode)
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
            // Traditional Chinese DI T array.
            return di_TFuncItemsCHT;
        }

        private static UInt16 Get_DI_TFuncCodeCHT(string funcItem)
        {
            // Traditional Chinese DI T lookup.
            if (di_TFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return di_TFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DI_TFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DI_TFuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #region 获取VDI端口功能

        private static string[] Get_VDI_FuncItemsCHS()
        {
            // Array from the VDI block of LoadPort.
            return vdi_FuncItemsCHS;
        }

        private static UInt16 Get_VDI_FuncCodeCHS(string funcItem)
        {
            // Simplified Chinese VDI lookup. DI texts never match here.
            if (vdi_FuncCodeDictCHS.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_VDI_FuncItemCHS(UInt16 funcCode)
        {
            // Codes resolve only within the VDI tables.
            if (vdi_FuncItemDictCHS.ContainsKey(funcCode))
            {
                return vdi_FuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }

        private static string Get_VDI_FuncNoteCHS(UInt16 funcCode)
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

        private static string[] Get_VDI_FuncItemsENG()
        {
            // English VDI array.
            return vdi_FuncItemsENG;
        }

        private static UInt16 Get_VDI_FuncCodeENG(string funcItem)
        {
            // English VDI lookup.
            if (vdi_FuncCodeDictENG.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_VDI_FuncItemENG(UInt16 funcCode)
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

        private static string Get_VDI_FuncNoteENG(UInt16 funcCode)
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



        private static string[] Get_VDI_FuncItemsCHT()
        {
            // Traditional Chinese VDI array.
            return vdi_FuncItemsCHT;
        }

        private static UInt16 Get_VDI_FuncCodeCHT(string funcItem)
        {
            // Traditional Chinese VDI lookup.
            if (vdi_FuncCodeDictCHT.ContainsKey(funcItem))
            {
                return vdi_FuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_VDI_FuncItemCHT(UInt16 funcCode)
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

        private static string Get_VDI_FuncNoteCHT(UInt16 funcCode)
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

        #endregion





        #region 获取DO端口正向功能

        private static string[] Get_DO_PFuncItemsCHS()
        {
            // Array from the DO P block of LoadPort, built from the _620 lists.
            return do_PFuncItemsCHS;
        }

        private static UInt16 Get_DO_PFuncCodeCHS(string funcItem)
        {
            // Simplified Chinese DO P lookup, returning 0 when the text is absent.
            if (do_PFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DO_PFuncItemCHS(UInt16 funcCode)
        {
            // Codes resolve only within the DO P tables.
            if (do_PFuncItemDictCHS.ContainsKey(funcCode))
            {
                return do_PFuncItemDictCHS[funcCode];
            }
            else
            {
                return "--";
            }
        }

        private static string Get_DO_PFuncNoteCHS(UInt16 funcCode)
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
            // English DO P array.
            return do_PFuncItemsENG;
        }

        private static UInt16 Get_DO_PFuncCodeENG(string funcItem)
        {
            // English DO P lookup.
            if (do_PFuncCodeDictENG.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictENG[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DO_PFuncItemENG(UInt16 funcCode)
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

        private static string Get_DO_PFuncNoteENG(UInt16 funcCode)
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
            // Traditional Chinese DO P array.
            return do_PFuncItemsCHT;
        }

        private static UInt16 Get_DO_PFuncCodeCHT(string funcItem)
        {
            // Traditional Chinese DO P lookup.
            if (do_PFuncCodeDictCHT.ContainsKey(funcItem))
            {
                return do_PFuncCodeDictCHT[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DO_PFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DO_PFuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #region 获取DO端口方向功能

        private static string[] Get_DO_SFuncItemsCHS()
        {
            // Array from the DO S block of LoadPort.
            return do_SFuncItemsCHS;
        }

        private static UInt16 Get_DO_SFuncCodeCHS(string funcItem)
        {
            // Simplified Chinese DO S lookup.
            if (do_SFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_SFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DO_SFuncItemCHS(UInt16 funcCode)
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

        private static string Get_DO_SFuncNoteCHS(UInt16 funcCode)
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
            // English DO S array.
            return do_SFuncItemsENG;
        }

        private static UInt16 Get_DO_SFuncCodeENG(string funcItem)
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

        private static string Get_DO_SFuncItemENG(UInt16 funcCode)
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

        private static string Get_DO_SFuncNoteENG(UInt16 funcCode)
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
            // Traditional Chinese DO S array.
            return do_SFuncItemsCHT;
        }

        private static UInt16 Get_DO_SFuncCodeCHT(string funcItem)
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

        private static string Get_DO_SFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DO_SFuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #region 获取DO端口T功能

        private static string[] Get_DO_TFuncItemsCHS()
        {
            // Array from the DO T block of LoadPort.
            return do_TFuncItemsCHS;
        }

        private static UInt16 Get_DO_TFuncCodeCHS(string funcItem)
        {
            // Simplified Chinese DO T lookup.
            if (do_TFuncCodeDictCHS.ContainsKey(funcItem))
            {
                return do_TFuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_DO_TFuncItemCHS(UInt16 funcCode)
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

        private static string Get_DO_TFuncNoteCHS(UInt16 funcCode)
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
            // English DO T array.
            return do_TFuncItemsENG;
        }

        private static UInt16 Get_DO_TFuncCodeENG(string funcItem)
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

        private static string Get_DO_TFuncItemENG(UInt16 funcCode)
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

        private static string Get_DO_TFuncNoteENG(UInt16 funcCode)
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



        private static string[] Get_DO_TFuncItemsCHT()
        {
            // Traditional Chinese DO T array.
            return do_TFuncItemsCHT;
        }

        private static UInt16 Get_DO_TFuncCodeCHT(string funcItem)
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

        private static string Get_DO_TFuncItemCHT(UInt16 funcCode)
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

        private static string Get_DO_TFuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #region 获取VDO端口功能

        private static string[] Get_VDO_FuncItemsCHS()
        {
            // Array from the VDO block of LoadPort.
            return vdo_FuncItemsCHS;
        }

        private static UInt16 Get_VDO_FuncCodeCHS(string funcItem)
        {
            // Simplified Chinese VDO lookup.
            if (vdo_FuncCodeDictCHS.ContainsKey(funcItem))
            {
                return vdo_FuncCodeDictCHS[funcItem];
            }
            else
            {
                return 0;
            }
        }

        private static string Get_VDO_FuncItemCHS(UInt16 funcCode)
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

        private static string Get_VDO_FuncNoteCHS(UInt16 funcCode)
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

        private static string[] Get_VDO_FuncItemsENG()
        {
            // English VDO array.
            return vdo_FuncItemsENG;
        }

        private static UInt16 Get_VDO_FuncCodeENG(string funcItem)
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

        private static string Get_VDO_FuncItemENG(UInt16 funcCode)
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

        private static string Get_VDO_FuncNoteENG(UInt16 funcCode)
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



        private static string[] Get_VDO_FuncItemsCHT()
        {
            // Traditional Chinese VDO array.
            return vdo_FuncItemsCHT;
        }

        private static UInt16 Get_VDO_FuncCodeCHT(string funcItem)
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

        private static string Get_VDO_FuncItemCHT(UInt16 funcCode)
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

        private static string Get_VDO_FuncNoteCHT(UInt16 funcCode)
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

        #endregion


        #endregion

        #region Port端子数据

        /// <summary>
        /// Builds the display item from the raw name plus the translated note. For example, name
        /// "A" and note "B" give "A (B)". A null note adds nothing between the parentheses, so the
        /// result is "A ()".
        /// </summary>
        private static string FormatPortFuncItem(string name, string note)
        {
            // A null name concatenates as empty, so a null name with note "B" gives " (B)". The
            // result is never null, which is why the item getters never return null for a known
            // code.
            return name + " (" + note + ")";
        }

        // LoadPort
        private static void LoadPort()
        {
            // DI Port P Function
            UInt16 c;
            // name is the resource key, wzs is the note of the language being processed, and item
            // is the formatted display text. All three are overwritten for each language within
            // one iteration.
            string name;
            string wzs;
            string item;

            // Codes and names are paired by index. The name array must be at least as long as the
            // code array, or the loop throws IndexOutOfRangeException.
            UInt16[] codeItems = PortFuncHelperX.Get_DI_PFuncCodeItems();
            // Only the length of the code list drives the loop, so any names beyond the last code
            // are ignored.
            string[] nameItems = PortFuncHelperX.Get_DI_PFuncNameItems();
            int len = codeItems.Length;
            // An empty code list runs no iterations, leaves the group's dictionaries empty and
            // gives zero-length item arrays, so every lookup in that group falls back.
            for (int i = 0; i < len; i++)
            {
                // One index gives one code and one name, and the pair is processed for all three
                // languages before the next index.
                c = codeItems[i];
                name = nameItems[i];

                // Simplified Chinese note, or null if the resource set has no entry for this name.
                wzs = GetStringCHS(name);
                // The note table and the item table are each guarded on the code. If a code
                // repeats, the first name wins and later pairs are skipped.
                if (!di_PFuncNoteDictCHS.ContainsKey(c))
                {
                    // Stored even when wzs is null, so a known code can carry a null note.
                    di_PFuncNoteDictCHS.Add(c, wzs);
                }
                // The item text doubles as the key of the reverse table. Two different codes that
                // produce the same text would make the Add into di_PFuncCodeDictCHS throw
                // ArgumentException, and that would fail the static constructor.
                item = FormatPortFuncItem(name, wzs);
                // The text-to-code and code-to-text tables are only added to together, which keeps
                // them the same size and inverse to each other.
                if (!di_PFuncItemDictCHS.ContainsKey(c))
                {
                    di_PFuncCodeDictCHS.Add(item, c);
                    di_PFuncItemDictCHS.Add(c, item);
                }

                // English pass. Its guards test the English dictionaries, which have received
                // exactly the same codes as the CHS ones, so a repeated code is skipped here too.
                wzs = GetStringENG(name);
                if (!di_PFuncNoteDictENG.ContainsKey(c))
                {
                    di_PFuncNoteDictENG.Add(c, wzs);
                }
                // Uses the same name with the English note, so for one code the CHS and English
                // items differ only inside the parentheses.
                item = FormatPortFuncItem(name, wzs);
                if (!di_PFuncItemDictENG.ContainsKey(c))
                {
                    di_PFuncCodeDictENG.Add(item, c);
                    di_PFuncItemDictENG.Add(c, item);
                }

                // Traditional Chinese pass, the same shape as the two passes above.
                wzs = GetStringCHT(name);
                if (!di_PFuncNoteDictCHT.ContainsKey(c))
                {
                    di_PFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_PFuncItemDictCHT.ContainsKey(c))
                {
                    di_PFuncCodeDictCHT.Add(item, c);
                    di_PFuncItemDictCHT.Add(c, item);
                }
            }
            // The array is sized by the number of input pairs, not by the number of dictionary
            // entries. With a repeated code the dictionary holds fewer values, and the slots after
            // them stay null. For example, 5 codes with one repeat give 4 texts followed by one
            // null.
            di_PFuncItemsCHS = new string[len];
            // The array order is the dictionary's enumeration order.
            di_PFuncItemDictCHS.Values.CopyTo(di_PFuncItemsCHS, 0);
            // The English and traditional Chinese arrays are also sized by len, and each is copied
            // from its own item dictionary.
            di_PFuncItemsENG = new string[len];
            di_PFuncItemDictENG.Values.CopyTo(di_PFuncItemsENG, 0);
            di_PFuncItemsCHT = new string[len];
            di_PFuncItemDictCHT.Values.CopyTo(di_PFuncItemsCHT, 0);



            // DI Port S Function
            codeItems = PortFuncHelperX.Get_DI_SFuncCodeItems();
            // The DI S lists replace the DI P ones in the same locals, and len is recomputed, so
            // each block uses only its own lists.
            nameItems = PortFuncHelperX.Get_DI_SFuncNameItems();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                // Same three-language pass as for DI P, writing into the di_S tables.
                wzs = GetStringCHS(name);
                if (!di_SFuncNoteDictCHS.ContainsKey(c))
                {
                    di_SFuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_SFuncItemDictCHS.ContainsKey(c))
                {
                    di_SFuncCodeDictCHS.Add(item, c);
                    di_SFuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!di_SFuncNoteDictENG.ContainsKey(c))
                {
                    di_SFuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_SFuncItemDictENG.ContainsKey(c))
                {
                    di_SFuncCodeDictENG.Add(item, c);
                    di_SFuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!di_SFuncNoteDictCHT.ContainsKey(c))
                {
                    di_SFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_SFuncItemDictCHT.ContainsKey(c))
                {
                    di_SFuncCodeDictCHT.Add(item, c);
                    di_SFuncItemDictCHT.Add(c, item);
                }
            }
            // DI S arrays, sized by the DI S code count with repeats included.
            di_SFuncItemsCHS = new string[len];
            di_SFuncItemDictCHS.Values.CopyTo(di_SFuncItemsCHS, 0);
            di_SFuncItemsENG = new string[len];
            di_SFuncItemDictENG.Values.CopyTo(di_SFuncItemsENG, 0);
            di_SFuncItemsCHT = new string[len];
            di_SFuncItemDictCHT.Values.CopyTo(di_SFuncItemsCHT, 0);



            // DI Port T Function
            codeItems = PortFuncHelperX.Get_DI_TFuncCodeItems();
            // DI T lists, processed the same way into the di_T tables.
            nameItems = PortFuncHelperX.Get_DI_TFuncNameItems();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!di_TFuncNoteDictCHS.ContainsKey(c))
                {
                    di_TFuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_TFuncItemDictCHS.ContainsKey(c))
                {
                    di_TFuncCodeDictCHS.Add(item, c);
                    di_TFuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!di_TFuncNoteDictENG.ContainsKey(c))
                {
                    di_TFuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_TFuncItemDictENG.ContainsKey(c))
                {
                    di_TFuncCodeDictENG.Add(item, c);
                    di_TFuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!di_TFuncNoteDictCHT.ContainsKey(c))
                {
                    di_TFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!di_TFuncItemDictCHT.ContainsKey(c))
                {
                    di_TFuncCodeDictCHT.Add(item, c);
                    di_TFuncItemDictCHT.Add(c, item);
                }
            }
            di_TFuncItemsCHS = new string[len];
            di_TFuncItemDictCHS.Values.CopyTo(di_TFuncItemsCHS, 0);
            di_TFuncItemsENG = new string[len];
            di_TFuncItemDictENG.Values.CopyTo(di_TFuncItemsENG, 0);
            di_TFuncItemsCHT = new string[len];
            di_TFuncItemDictCHT.Values.CopyTo(di_TFuncItemsCHT, 0);





            // VDI Port Function
            codeItems = PortFuncHelperX.Get_VDI_FuncCodeItems();
            // VDI lists, processed the same way into the vdi tables.
            nameItems = PortFuncHelperX.Get_VDI_FuncNameItems();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!vdi_FuncNoteDictCHS.ContainsKey(c))
                {
                    vdi_FuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdi_FuncItemDictCHS.ContainsKey(c))
                {
                    vdi_FuncCodeDictCHS.Add(item, c);
                    vdi_FuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!vdi_FuncNoteDictENG.ContainsKey(c))
                {
                    vdi_FuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdi_FuncItemDictENG.ContainsKey(c))
                {
                    vdi_FuncCodeDictENG.Add(item, c);
                    vdi_FuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!vdi_FuncNoteDictCHT.ContainsKey(c))
                {
                    vdi_FuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdi_FuncItemDictCHT.ContainsKey(c))
                {
                    vdi_FuncCodeDictCHT.Add(item, c);
                    vdi_FuncItemDictCHT.Add(c, item);
                }
            }
            vdi_FuncItemsCHS = new string[len];
            vdi_FuncItemDictCHS.Values.CopyTo(vdi_FuncItemsCHS, 0);
            vdi_FuncItemsENG = new string[len];
            vdi_FuncItemDictENG.Values.CopyTo(vdi_FuncItemsENG, 0);
            vdi_FuncItemsCHT = new string[len];
            vdi_FuncItemDictCHT.Values.CopyTo(vdi_FuncItemsCHT, 0);







            // DO Port P Function
            codeItems = PortFuncHelperX.Get_DO_PFuncCodeItems_620();
            // The DO groups read the _620 variants from PortFuncHelperX, while the DI, VDI and VDO
            // blocks of this method read the variants without that suffix.
            nameItems = PortFuncHelperX.Get_DO_PFuncNameItems_620();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!do_PFuncNoteDictCHS.ContainsKey(c))
                {
                    do_PFuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_PFuncItemDictCHS.ContainsKey(c))
                {
                    do_PFuncCodeDictCHS.Add(item, c);
                    do_PFuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!do_PFuncNoteDictENG.ContainsKey(c))
                {
                    do_PFuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_PFuncItemDictENG.ContainsKey(c))
                {
                    do_PFuncCodeDictENG.Add(item, c);
                    do_PFuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!do_PFuncNoteDictCHT.ContainsKey(c))
                {
                    do_PFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_PFuncItemDictCHT.ContainsKey(c))
                {
                    do_PFuncCodeDictCHT.Add(item, c);
                    do_PFuncItemDictCHT.Add(c, item);
                }
            }
            do_PFuncItemsCHS = new string[len];
            do_PFuncItemDictCHS.Values.CopyTo(do_PFuncItemsCHS, 0);
            do_PFuncItemsENG = new string[len];
            do_PFuncItemDictENG.Values.CopyTo(do_PFuncItemsENG, 0);
            do_PFuncItemsCHT = new string[len];
            do_PFuncItemDictCHT.Values.CopyTo(do_PFuncItemsCHT, 0);


            // DO Port S Function
            codeItems = PortFuncHelperX.Get_DO_SFuncCodeItems_620();
            // DO S lists, also the _620 variants.
            nameItems = PortFuncHelperX.Get_DO_SFuncNameItems_620();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!do_SFuncNoteDictCHS.ContainsKey(c))
                {
                    do_SFuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_SFuncItemDictCHS.ContainsKey(c))
                {
                    do_SFuncCodeDictCHS.Add(item, c);
                    do_SFuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!do_SFuncNoteDictENG.ContainsKey(c))
                {
                    do_SFuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_SFuncItemDictENG.ContainsKey(c))
                {
                    do_SFuncCodeDictENG.Add(item, c);
                    do_SFuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!do_SFuncNoteDictCHT.ContainsKey(c))
                {
                    do_SFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_SFuncItemDictCHT.ContainsKey(c))
                {
                    do_SFuncCodeDictCHT.Add(item, c);
                    do_SFuncItemDictCHT.Add(c, item);
                }
            }
            do_SFuncItemsCHS = new string[len];
            do_SFuncItemDictCHS.Values.CopyTo(do_SFuncItemsCHS, 0);
            do_SFuncItemsENG = new string[len];
            do_SFuncItemDictENG.Values.CopyTo(do_SFuncItemsENG, 0);
            do_SFuncItemsCHT = new string[len];
            do_SFuncItemDictCHT.Values.CopyTo(do_SFuncItemsCHT, 0);


            // DO Port T Function
            codeItems = PortFuncHelperX.Get_DO_TFuncCodeItems_620();
            // DO T lists, also the _620 variants.
            nameItems = PortFuncHelperX.Get_DO_TFuncNameItems_620();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!do_TFuncNoteDictCHS.ContainsKey(c))
                {
                    do_TFuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_TFuncItemDictCHS.ContainsKey(c))
                {
                    do_TFuncCodeDictCHS.Add(item, c);
                    do_TFuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!do_TFuncNoteDictENG.ContainsKey(c))
                {
                    do_TFuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_TFuncItemDictENG.ContainsKey(c))
                {
                    do_TFuncCodeDictENG.Add(item, c);
                    do_TFuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!do_TFuncNoteDictCHT.ContainsKey(c))
                {
                    do_TFuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!do_TFuncItemDictCHT.ContainsKey(c))
                {
                    do_TFuncCodeDictCHT.Add(item, c);
                    do_TFuncItemDictCHT.Add(c, item);
                }
            }
            do_TFuncItemsCHS = new string[len];
            do_TFuncItemDictCHS.Values.CopyTo(do_TFuncItemsCHS, 0);
            do_TFuncItemsENG = new string[len];
            do_TFuncItemDictENG.Values.CopyTo(do_TFuncItemsENG, 0);
            do_TFuncItemsCHT = new string[len];
            do_TFuncItemDictCHT.Values.CopyTo(do_TFuncItemsCHT, 0);





            // VDO Port Function
            codeItems = PortFuncHelperX.Get_VDO_FuncCodeItems();
            // VDO lists, the last group to be loaded.
            nameItems = PortFuncHelperX.Get_VDO_FuncNameItems();
            len = codeItems.Length;
            for (int i = 0; i < len; i++)
            {
                c = codeItems[i];
                name = nameItems[i];

                wzs = GetStringCHS(name);
                if (!vdo_FuncNoteDictCHS.ContainsKey(c))
                {
                    vdo_FuncNoteDictCHS.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdo_FuncItemDictCHS.ContainsKey(c))
                {
                    vdo_FuncCodeDictCHS.Add(item, c);
                    vdo_FuncItemDictCHS.Add(c, item);
                }

                wzs = GetStringENG(name);
                if (!vdo_FuncNoteDictENG.ContainsKey(c))
                {
                    vdo_FuncNoteDictENG.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdo_FuncItemDictENG.ContainsKey(c))
                {
                    vdo_FuncCodeDictENG.Add(item, c);
                    vdo_FuncItemDictENG.Add(c, item);
                }

                wzs = GetStringCHT(name);
                if (!vdo_FuncNoteDictCHT.ContainsKey(c))
                {
                    vdo_FuncNoteDictCHT.Add(c, wzs);
                }
                item = FormatPortFuncItem(name, wzs);
                if (!vdo_FuncItemDictCHT.ContainsKey(c))
                {
                    vdo_FuncCodeDictCHT.Add(item, c);
                    vdo_FuncItemDictCHT.Add(c, item);
                }
            }
            // Once these arrays are set, every item array field holds an array and the constructor
            // can finish.
            vdo_FuncItemsCHS = new string[len];
            vdo_FuncItemDictCHS.Values.CopyTo(vdo_FuncItemsCHS, 0);
            vdo_FuncItemsENG = new string[len];
            vdo_FuncItemDictENG.Values.CopyTo(vdo_FuncItemsENG, 0);
            vdo_FuncItemsCHT = new string[len];
            vdo_FuncItemDictCHT.Values.CopyTo(vdo_FuncItemsCHT, 0);
        }
        #region DI端子正向功能数据

        /// <summary>
        /// The item array is what a list control shows. The three dictionaries map display text to
        /// code, code to display text, and code to translated note without the name.
        /// </summary>
        private static string[] di_PFuncItemsCHS;

        /// <summary>
        /// Uses the default string comparer, so lookups are ordinal and case-sensitive, and the
        /// text must include the space, parentheses and note.
        /// </summary>
        private static Dictionary<string, UInt16> di_PFuncCodeDictCHS;
        /// <summary>
        /// Values are never null because they are built by FormatPortFuncItem.
        /// </summary>
        private static Dictionary<UInt16, string> di_PFuncItemDictCHS;
        /// <summary>
        /// Values can be null where a name had no simplified Chinese resource entry.
        /// </summary>
        private static Dictionary<UInt16, string> di_PFuncNoteDictCHS;




        /// <summary>
        /// English counterparts of the DI P fields, filled in the same loop iteration.
        /// </summary>
        private static string[] di_PFuncItemsENG;

        private static Dictionary<string, UInt16> di_PFuncCodeDictENG;
        private static Dictionary<UInt16, string> di_PFuncItemDictENG;
        private static Dictionary<UInt16, string> di_PFuncNoteDictENG;



        /// <summary>
        /// Traditional Chinese counterparts of the DI P fields.
        /// </summary>
        private static string[] di_PFuncItemsCHT;

        private static Dictionary<string, UInt16> di_PFuncCodeDictCHT;
        private static Dictionary<UInt16, string> di_PFuncItemDictCHT;
        private static Dictionary<UInt16, string> di_PFuncNoteDictCHT;
        #endregion


        #region DI端子方向功能数据

        /// <summary>
        /// DI S tables, with the same layout as DI P, filled from the DI S lists.
        /// </summary>
        private static string[] di_SFuncItemsCHS;

        private static Dictionary<string, UInt16> di_SFuncCodeDictCHS;
        private static Dictionary<UInt16, string> di_SFuncItemDictCHS;
        private static Dictionary<UInt16, string> di_SFuncNoteDictCHS;




        private static string[] di_SFuncItemsENG;

        private static Dictionary<string, UInt16> di_SFuncCodeDictENG;
        private static Dictionary<UInt16, string> di_SFuncItemDictENG;
        private static Dictionary<UInt16, string> di_SFuncNoteDictENG;



        private static string[] di_SFuncItemsCHT;

        private static Dictionary<string, UInt16> di_SFuncCodeDictCHT;
        private static Dictionary<UInt16, string> di_SFuncItemDictCHT;
        private static Dictionary<UInt16, string> di_SFuncNoteDictCHT;
        #endregion

        #region DI端子T功能数据

        /// <summary>
        /// DI T tables, filled from the DI T lists.
        /// </summary>
        private static string[] di_TFuncItemsCHS;

        private static Dictionary<string, UInt16> di_TFuncCodeDictCHS;
        private static Dictionary<UInt16, string> di_TFuncItemDictCHS;
        private static Dictionary<UInt16, string> di_TFuncNoteDictCHS;




        private static string[] di_TFuncItemsENG;

        private static Dictionary<string, UInt16> di_TFuncCodeDictENG;
        private static Dictionary<UInt16, string> di_TFuncItemDictENG;
        private static Dictionary<UInt16, string> di_TFuncNoteDictENG;



        private static string[] di_TFuncItemsCHT;

        private static Dictionary<string, UInt16> di_TFuncCodeDictCHT;
        private static Dictionary<UInt16, string> di_TFuncItemDictCHT;
        private static Dictionary<UInt16, string> di_TFuncNoteDictCHT;
        #endregion

        #region VDI端子功能数据

        /// <summary>
        /// VDI tables, filled from the VDI lists.
        /// </summary>
        private static string[] vdi_FuncItemsCHS;

        private static Dictionary<string, UInt16> vdi_FuncCodeDictCHS;
        private static Dictionary<UInt16, string> vdi_FuncItemDictCHS;
        private static Dictionary<UInt16, string> vdi_FuncNoteDictCHS;




        private static string[] vdi_FuncItemsENG;

        private static Dictionary<string, UInt16> vdi_FuncCodeDictENG;
        private static Dictionary<UInt16, string> vdi_FuncItemDictENG;
        private static Dictionary<UInt16, string> vdi_FuncNoteDictENG;



        private static string[] vdi_FuncItemsCHT;

        private static Dictionary<string, UInt16> vdi_FuncCodeDictCHT;
        private static Dictionary<UInt16, string> vdi_FuncItemDictCHT;
        private static Dictionary<UInt16, string> vdi_FuncNoteDictCHT;
        #endregion





        #region DO端子正向功能数据

        /// <summary>
        /// DO P tables, filled from the _620 lists.
        /// </summary>
        private static string[] do_PFuncItemsCHS;

        private static Dictionary<string, UInt16> do_PFuncCodeDictCHS;
        private static Dictionary<UInt16, string> do_PFuncItemDictCHS;
        private static Dictionary<UInt16, string> do_PFuncNoteDictCHS;




        private static string[] do_PFuncItemsENG;

        private static Dictionary<string, UInt16> do_PFuncCodeDictENG;
        private static Dictionary<UInt16, string> do_PFuncItemDictENG;
        private static Dictionary<UInt16, string> do_PFuncNoteDictENG;



        private static string[] do_PFuncItemsCHT;

        private static Dictionary<string, UInt16> do_PFuncCodeDictCHT;
        private static Dictionary<UInt16, string> do_PFuncItemDictCHT;
        private static Dictionary<UInt16, string> do_PFuncNoteDictCHT;
        #endregion


        #region DO端子方向功能数据

        /// <summary>
        /// DO S tables, filled from the _620 lists.
        /// </summary>
        private static string[] do_SFuncItemsCHS;

        private static Dictionary<string, UInt16> do_SFuncCodeDictCHS;
        private static Dictionary<UInt16, string> do_SFuncItemDictCHS;
        private static Dictionary<UInt16, string> do_SFuncNoteDictCHS;




        private static string[] do_SFuncItemsENG;

        private static Dictionary<string, UInt16> do_SFuncCodeDictENG;
        private static Dictionary<UInt16, string> do_SFuncItemDictENG;
        private static Dictionary<UInt16, string> do_SFuncNoteDictENG;



        private static string[] do_SFuncItemsCHT;

        private static Dictionary<string, UInt16> do_SFuncCodeDictCHT;
        private static Dictionary<UInt16, string> do_SFuncItemDictCHT;
        private static Dictionary<UInt16, string> do_SFuncNoteDictCHT;
        #endregion

        #region DO端子T功能数据

        /// <summary>
        /// DO T tables, filled from the _620 lists.
        /// </summary>
        private static string[] do_TFuncItemsCHS;

        private static Dictionary<string, UInt16> do_TFuncCodeDictCHS;
        private static Dictionary<UInt16, string> do_TFuncItemDictCHS;
        private static Dictionary<UInt16, string> do_TFuncNoteDictCHS;




        private static string[] do_TFuncItemsENG;

        private static Dictionary<string, UInt16> do_TFuncCodeDictENG;
        private static Dictionary<UInt16, string> do_TFuncItemDictENG;
        private static Dictionary<UInt16, string> do_TFuncNoteDictENG;



        private static string[] do_TFuncItemsCHT;

        private static Dictionary<string, UInt16> do_TFuncCodeDictCHT;
        private static Dictionary<UInt16, string> do_TFuncItemDictCHT;
        private static Dictionary<UInt16, string> do_TFuncNoteDictCHT;
        #endregion

        #region VDO端子功能数据

        /// <summary>
        /// VDO tables, filled from the VDO lists.
        /// </summary>
        private static string[] vdo_FuncItemsCHS;

        private static Dictionary<string, UInt16> vdo_FuncCodeDictCHS;
        private static Dictionary<UInt16, string> vdo_FuncItemDictCHS;
        private static Dictionary<UInt16, string> vdo_FuncNoteDictCHS;




        private static string[] vdo_FuncItemsENG;

        private static Dictionary<string, UInt16> vdo_FuncCodeDictENG;
        private static Dictionary<UInt16, string> vdo_FuncItemDictENG;
        private static Dictionary<UInt16, string> vdo_FuncNoteDictENG;



        private static string[] vdo_FuncItemsCHT;

        private static Dictionary<string, UInt16> vdo_FuncCodeDictCHT;
        private static Dictionary<UInt16, string> vdo_FuncItemDictCHT;
        private static Dictionary<UInt16, string> vdo_FuncNoteDictCHT;
        #endregion
        #endregion
    }
}
