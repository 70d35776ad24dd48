/*
 * Looks up localized text for servo drive alarm codes and for named strings, in one of three
 * languages chosen at run time. The static constructor fills six dictionaries, a note table and an
 * info table for each language, all keyed by the same 28 alarm codes. It then points three static
 * delegates at the simplified Chinese lookups. SetLanguage repoints all three delegates to one
 * language's lookup methods at once, and the public GetString, GetAlarmNote and GetAlarmInfo calls
 * just invoke whichever delegate is current. Alarm lookups read the dictionaries at call time and
 * return an empty string for unknown codes, while named strings come from a per-language resource
 * class.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.DrvAlarm
{
    /// <summary>
    /// The class is static, so the language choice and the alarm tables are shared by the whole
    /// process. A SetLanguage call made by one caller changes the text that every other caller
    /// receives from then on, until the next SetLanguage call.
    /// </summary>
    public static class DrvAlarm300
    {
        /// <summary>
        /// These are the language tags SetLanguage accepts. The switch compares strings with
        /// ordinary case-sensitive equality, so a tag must match this exact lowercase text. For
        /// example, "zh-CN" or "EN-US" matches no case and falls to the default branch, which
        /// selects simplified Chinese.
        /// </summary>
        public const String SimplifiedChinese = "zh-cn";      //简体中文
        /// <summary>
        /// Selecting this tag routes named strings to en_us_300 and alarm lookups to the two ENG
        /// dictionaries.
        /// </summary>
        public const String English = "en-us";                  //English
        /// <summary>
        /// Selecting this tag routes named strings to zh_tw_300 and alarm lookups to the two CHT
        /// dictionaries.
        /// </summary>
        public const String traditionalChinese = "zh-tw";     //繁体中文
        
        /// <summary>
        /// Holds the current named-string lookup. Only the three Load...Method routines assign it,
        /// and the static constructor calls one of them first, so it is already set when any public
        /// method runs.
        /// </summary>
        static GetStringMethod theGetStringMethod;
        /// <summary>
        /// Holds the current alarm-note lookup. It is always reassigned together with the other two
        /// delegates, so notes, infos and named strings come from the same language.
        /// </summary>
        static GetAlarmNoteMethod theGetAlarmNoteMethod;
        /// <summary>
        /// Holds the current alarm-info lookup, which is swapped in step with theGetAlarmNoteMethod
        /// by the same Load...Method routines.
        /// </summary>
        static GetAlarmInfoMethod theGetAlarmInfoMethod;

        /// <summary>
        /// Maps each alarm code to a short one-line description in simplified Chinese. LoadAlarms
        /// fills it once inside the static constructor, and afterward only GetAlarmNoteCHS reads
        /// it.
        /// </summary>
        static Dictionary<UInt16, String> theAlarmNoteDictCHS = new Dictionary<UInt16, String>();
        /// <summary>
        /// Maps each alarm code to the full alarm text in simplified Chinese. Each value starts
        /// with "AL", the two-digit code and a newline, then gives the description and numbered
        /// causes and treatments, with lines separated by "\n".
        /// </summary>
        static Dictionary<UInt16, String> theAlarmInfoDictCHS = new Dictionary<UInt16, String>();
        /// <summary>
        /// Holds the English one-line notes, using exactly the same 28 keys as the Chinese note
        /// tables.
        /// </summary>
        static Dictionary<UInt16, String> theAlarmNoteDictENG = new Dictionary<UInt16, String>();
        /// <summary>
        /// Holds the English full texts in the same "ALnn\n..." layout as the Chinese info tables.
        /// Long items are wrapped onto continuation lines that start with three spaces.
        /// </summary>
        static Dictionary<UInt16, String> theAlarmInfoDictENG = new Dictionary<UInt16, String>();
        /// <summary>
        /// Holds the traditional Chinese one-line notes, using the same keys as the other five
        /// tables.
        /// </summary>
        static Dictionary<UInt16, String> theAlarmNoteDictCHT = new Dictionary<UInt16, String>();
        /// <summary>
        /// Holds the traditional Chinese full texts, using the same key set and the same
        /// "ALnn\n..." layout as the other info tables.
        /// </summary>
        static Dictionary<UInt16, String> theAlarmInfoDictCHT = new Dictionary<UInt16, String>();

        /// <summary>
        /// The info and note delegate types have the same signature, taking an alarm code and
        /// returning text. The method-group conversions in the Load...Method routines would compile
        /// for either type, so the separate types only keep the two fields distinct.
        /// </summary>
        delegate String GetAlarmInfoMethod(UInt16 alCode);   
        delegate String GetAlarmNoteMethod(UInt16 alCode); 

        /// <summary>
        /// This signature is for the resource-string lookups, which take a resource name rather
        /// than an alarm code.
        /// </summary>
        delegate String GetStringMethod(String name);


        /// <summary>
        /// Switches every later lookup to the given language by reassigning all three delegates.
        /// Any unrecognized value, including null, selects simplified Chinese, the same language
        /// the static constructor starts with. So this call never throws and never leaves a
        /// delegate unset. The alarm tables themselves are not touched; only the choice of which
        /// tables to read changes.
        /// </summary>
        public static void SetLanguage(String lanuageName)
        {
            // A C# switch on a string matches case labels by value equality. A null argument
            // matches no label and goes to the default branch, so it does not throw.
            switch (lanuageName)
            {
                // Matching "zh-cn" explicitly gives the same result as the default branch, so
                // removing this case would not change behavior.
                case SimplifiedChinese:
                    LoadGetCHSMethod();
                    break;
                // "en-us" is the only value that selects the English resources and dictionaries.
                case English:
                    LoadGetENGMethod();
                    break;
                // "zh-tw" is the only value that selects the traditional Chinese resources and
                // dictionaries.
                case traditionalChinese:
                    LoadGetCHTMethod();
                    break;
                // Any other tag falls back to simplified Chinese. For example,
                // SetLanguage("fr-fr") behaves exactly like SetLanguage(SimplifiedChinese).
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }

        /// <summary>
        /// Returns the named resource string in the current language. A null or empty name returns
        /// "" before any resource lookup takes place. A name that the language's resource set lacks
        /// returns null, because that is what ResourceManager.GetString does for unknown names.
        /// </summary>
        public static String GetString(String name)
        {
            // The static constructor has already assigned this delegate, so the call goes straight
            // to GetStringCHS, GetStringENG or GetStringCHT.
            return theGetStringMethod(name);
        }

        /// <summary>
        /// Returns the one-line description for alCode in the current language, or "" if the code
        /// is not loaded. For example, after SetLanguage(English), GetAlarmNote(22) returns "Over
        /// Current". GetAlarmNote(11) returns "" in every language, because code 11 is never added.
        /// </summary>
        public static String GetAlarmNote(UInt16 alCode)
        {
            return theGetAlarmNoteMethod(alCode);
        }

        /// <summary>
        /// Returns the multi-line alarm text for alCode in the current language, or "" for an
        /// unknown code. For example, with the default language, GetAlarmInfo(1) returns text whose
        /// first line is "AL01". Callers can split the result on "\n" to get the separate lines.
        /// </summary>
        public static String GetAlarmInfo(UInt16 alCode)
        {
            return theGetAlarmInfoMethod(alCode);
        }
        /// <summary>
        /// The runtime runs this once, before the first access to any member of the class. The
        /// field initializers have already created the six empty dictionaries, so LoadAlarms has
        /// tables to add into.
        /// </summary>
        static DrvAlarm300()
        {
            // Makes simplified Chinese the starting language, so the public lookups work even if
            // SetLanguage is never called.
            LoadGetCHSMethod();
            // If any code were added twice to one table, Dictionary.Add would throw
            // ArgumentException. That would make the type initializer fail, and every later use of
            // the class would throw TypeInitializationException. Running this after the delegate
            // setup causes no problem, because the lookup methods read the dictionaries only when
            // they are called.
            LoadAlarms();
           
        }
        /// <summary>
        /// Assigns all three delegates together, so no mix of languages can be observed between
        /// them once this method returns.
        /// </summary>
        static void LoadGetCHSMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHS);
            theGetAlarmNoteMethod = new GetAlarmNoteMethod(GetAlarmNoteCHS);
            theGetAlarmInfoMethod = new GetAlarmInfoMethod(GetAlarmInfoCHS);
        }
        /// <summary>
        /// Points all three lookups at the English resource class and the two ENG dictionaries.
        /// </summary>
        static void LoadGetENGMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringENG);
            theGetAlarmNoteMethod = new GetAlarmNoteMethod(GetAlarmNoteENG);
            theGetAlarmInfoMethod = new GetAlarmInfoMethod(GetAlarmInfoENG);
        }
        /// <summary>
        /// Points all three lookups at the traditional Chinese resource class and the two CHT
        /// dictionaries.
        /// </summary>
        static void LoadGetCHTMethod()
        {
            theGetStringMethod = new GetStringMethod(GetStringCHT);
            theGetAlarmNoteMethod = new GetAlarmNoteMethod(GetAlarmNoteCHT);
            theGetAlarmInfoMethod = new GetAlarmInfoMethod(GetAlarmInfoCHT);
        }
        /// <summary>
        /// Looks up a named string in the simplified Chinese resources. The guard returns "" for
        /// null or empty names, because ResourceManager.GetString throws ArgumentNullException when
        /// given null. Callers can therefore get "" for an empty name but null for a name that no
        /// resource defines.
        /// </summary>
        static String GetStringCHS(String name)
        {
            // Both null and "" take this branch. For example, GetString(null) and GetString("")
            // both return "".
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // The one-argument overload resolves the name against the current thread's UI culture
            // and falls back to the neutral resources managed by zh_cn_300.
            return zh_cn_300.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Works like GetStringCHS, with the same handling of null and empty names, but reads from
        /// the en_us_300 resources.
        /// </summary>
        static String GetStringENG(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // Returns null when the English resources define no string with this name.
            return en_us_300.ResourceManager.GetString(name);
        }
        /// <summary>
        /// Works like GetStringCHS, with the same handling of null and empty names, but reads from
        /// the zh_tw_300 resources.
        /// </summary>
        static String GetStringCHT(String name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return "";
            }
            // Returns null when the traditional Chinese resources define no string with this name.
            return zh_tw_300.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Checks for the key before indexing, because the dictionary indexer throws
        /// KeyNotFoundException for an absent key. Each alarm lookup method follows this pattern,
        /// so an unknown code yields "" instead of an exception.
        /// </summary>
        static String GetAlarmNoteCHS(UInt16 alCode) 
        {
            // Every UInt16 value is a valid key to test. Only the 28 codes added by LoadAlarms
            // return text; all others, such as 0 or 65535, go to the else branch.
            if (theAlarmNoteDictCHS.ContainsKey(alCode))
            {
                return theAlarmNoteDictCHS[alCode];
            }
            else
            {
                // Returning "" rather than null lets callers display or concatenate the result
                // without a null check.
                return "";
            }
        }

        /// <summary>
        /// Works like GetAlarmNoteCHS but returns the full multi-line text from the simplified
        /// Chinese info table.
        /// </summary>
        static String GetAlarmInfoCHS(UInt16 alCode)
        {
            if (theAlarmInfoDictCHS.ContainsKey(alCode))
            {
                return theAlarmInfoDictCHS[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the English one-line note, or "" for a code that is not loaded.
        /// </summary>
        static String GetAlarmNoteENG(UInt16 alCode)
        {
            if (theAlarmNoteDictENG.ContainsKey(alCode))
            {
                return theAlarmNoteDictENG[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the English full text, or "" for a code that is not loaded.
        /// </summary>
        static String GetAlarmInfoENG(UInt16 alCode)
        {
            if (theAlarmInfoDictENG.ContainsKey(alCode))
            {
                return theAlarmInfoDictENG[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the traditional Chinese one-line note, or "" for a code that is not loaded.
        /// </summary>
        static String GetAlarmNoteCHT(UInt16 alCode)
        {
            if (theAlarmNoteDictCHT.ContainsKey(alCode))
            {
                return theAlarmNoteDictCHT[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the traditional Chinese full text, or "" for a code that is not loaded.
        /// </summary>
        static String GetAlarmInfoCHT(UInt16 alCode)
        {
            if (theAlarmInfoDictCHT.ContainsKey(alCode))
            {
                return theAlarmInfoDictCHT[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Fills all six tables with 28 alarm codes: 1 to 10, 20 to 24, 26 to 29, 32, 33, 36, 50,
        /// 51, 52, 55, 56 and 99. Each code gets exactly six Add calls, a note and an info for each
        /// language, so every table holds the same key set. As a result, switching language never
        /// turns a known code into "". Codes that are not listed, such as 25 or 30, return "" from
        /// every lookup.
        /// </summary>
        static void LoadAlarms()
        {
            // Each alarm block reuses this one variable as its key, reassigning it before its six
            // Add calls. If a block left out the reassignment, its Adds would reuse the previous
            // key and throw, which would stop the static constructor.
            UInt16 code;
            //1
            code = 1;
            // Each block adds in the same order: simplified Chinese note and info, then English,
            // then traditional Chinese. Keeping this order makes it easier to check that every
            // language has both entries.
            theAlarmNoteDictCHS.Add(code, "存储器异常1，SRAM数据校验错误");
            // Each info value is built by concatenating literals. The "AL01" prefix is typed by
            // hand rather than derived from code, so a new block must write its own two-digit
            // prefix to match its key.
            theAlarmInfoDictCHS.Add(code, "AL01\n" + "存储器异常1，SRAM数据校验错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            // The English note is shorter than the Chinese one, but it is still stored under the
            // same key.
            theAlarmNoteDictENG.Add(code, "Memory fault 1 (SRAM)");
            theAlarmInfoDictENG.Add(code, "AL01\n" + "Memory fault (SRAM)\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo internal components fault, replace the servo drive.");

            // The traditional Chinese note for the same code completes the six entries for code 1.
            theAlarmNoteDictCHT.Add(code, "存儲器異常1，SRAM數據校騐錯誤");
            // The traditional Chinese info follows the same three-part layout as the Chinese info
            // above: the "AL01" line, the description line, and the cause and treatment lines.
            theAlarmInfoDictCHT.Add(code, "AL01\n" + "存儲器異常1，SRAM數據校騐錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            //2
            code = 2;
            // The description line repeated inside the info matches this note text for both
            // Chinese tables.
            theAlarmNoteDictCHS.Add(code, "存储器异常2，FRAM数据校验错误");
            theAlarmInfoDictCHS.Add(code, "AL02\n" + "存储器异常2，FRAM数据校验错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "Memory fault 2 (FRAM)");
            theAlarmInfoDictENG.Add(code, "AL02\n" + "Memory fault (FRAM)\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo internal components fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "存儲器異常2，FRAM數據校騐錯誤");
            theAlarmInfoDictCHT.Add(code, "AL02\n" + "存儲器異常2，FRAM數據校騐錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服駈働器內部元器件故障，更換伺服駈働器。");

            //3
            code = 3;
            // Code 3 repeats the code 1 treatment text; only the named memory type in the
            // description changes.
            theAlarmNoteDictCHS.Add(code, "存储器异常3，EEPROM数据校验错误");
            theAlarmInfoDictCHS.Add(code, "AL03\n" + "存储器异常3，EEPROM数据校验错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "Memory fault (EEPROM)");
            theAlarmInfoDictENG.Add(code, "AL03\n" + "Memory fault (EEPROM)\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo internal components fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "存儲器異常3，EEPROM數據校騐錯誤");
            theAlarmInfoDictCHT.Add(code, "AL03\n" + "存儲器異常3，EEPROM數據校騐錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            //4
            code = 4;
            // Code 4 follows the same pattern. Its Chinese note wraps the detail in full-width
            // parentheses instead of using a comma.
            theAlarmNoteDictCHS.Add(code, "存储器异常（FLASH数据校验错误）");
            theAlarmInfoDictCHS.Add(code, "AL04\n" + "存储器异常（FLASH数据校验错误）\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "Memory fault (FLASH)");
            theAlarmInfoDictENG.Add(code, "AL04\n" + "Memory fault (FLASH)\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo internal components fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "存儲器異常（FLASH數據校騐錯誤）");
            theAlarmInfoDictCHT.Add(code, "AL04\n" + "存儲器異常（FLASH數據校騐錯誤）\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            //5
            code = 5;
            // Code 5 reuses the same single-item treatment text as codes 1 to 4, in all three
            // languages.
            theAlarmNoteDictCHS.Add(code, "FPGA异常，FPGA数据校验错误");
            theAlarmInfoDictCHS.Add(code, "AL05\n" + "FPGA异常，FPGA数据校验错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "FPGA Fault");
            theAlarmInfoDictENG.Add(code, "AL05\n" + "FPGA Fault\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo internal components fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "FPGA異常，FPGA數據校騐錯誤");
            theAlarmInfoDictCHT.Add(code, "AL05\n" + "FPGA異常，FPGA數據校騐錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服駈働器內部元器件故障，更換伺服駈働器。");

            //6
            code = 6;
            // Code 6 has three numbered causes, and code 7 repeats them word for word. Any change
            // to one list should be copied to the other so the two stay in step.
            theAlarmNoteDictCHS.Add(code, "编码器异常1，伺服上电检测不到电机编码器");
            theAlarmInfoDictCHS.Add(code, "AL06\n" + "编码器异常1，伺服上电检测不到电机编码器\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 编码器接头接触不良，检查是否有针脚脱落、接触不良等问题，维修或更换接头。\n" +
                                          "2. 编码器故障，更换电机。\n" +
                                          "3. 编码器线缆故障，检查是否有短路、断路等问题，维修或更换线缆。");

            theAlarmNoteDictENG.Add(code, "Fail to detect the motor encoder");
            theAlarmInfoDictENG.Add(code, "AL06\n" + "Fail to detect the motor encoder\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Encoder connector contact is poor, check for pin loss，poor contact, repair or replace the connector.\n" +
                                          "2. Encoder failure, replace the motor.\n" +
                                          "3. Encoder cable failure, check for short circuits，open circuits, repair or replace the cable.");

            theAlarmNoteDictCHT.Add(code, "編碼器異常1，伺服上電檢測不到電機編碼器");
            theAlarmInfoDictCHT.Add(code, "AL06\n" + "編碼器異常1，伺服上電檢測不到電機編碼器\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 編碼器接頭接觸不良，檢査是否有針腳脫落、接觸不良等問題，維修或更換接頭。\n" +
                                          "2. 編碼器故障，更換電機。\n" +
                                          "3. 編碼器綫纜故障，檢査是否有短路、斷路等問題，維修或更換綫纜。");

            //7
            code = 7;
            // Code 7 uses the same six-entry pattern; its cause list matches code 6 in each
            // language.
            theAlarmNoteDictCHS.Add(code, "编码器异常2，伺服运行中与电机编码器通信错误");
            theAlarmInfoDictCHS.Add(code, "AL07\n" + "编码器异常2，伺服运行中与电机编码器通信错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 编码器接头接触不良，检查是否有针脚脱落、接触不良等问题，维修或更换接头。\n" +
                                          "2. 编码器故障，更换电机。\n" +
                                          "3. 编码器线缆故障，检查是否有短路、断路等问题，维修或更换线缆。");

            theAlarmNoteDictENG.Add(code, "Encoder communication error as servo run");
            theAlarmInfoDictENG.Add(code, "AL07\n" + "Encoder communication error as servo run\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Encoder connector contact is poor, check for pin loss，poor contact, repair or replace the connector.\n" +
                                          "2. Encoder failure, replace the motor.\n" +
                                          "3. Encoder cable failure, check for short circuits，open circuits, repair or replace the cable.");

            theAlarmNoteDictCHT.Add(code, "編碼器異常2，伺服運行中與電機編碼器通信錯誤");
            theAlarmInfoDictCHT.Add(code, "AL07\n" + "編碼器異常2，伺服運行中與電機編碼器通信錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 編碼器接頭接觸不良，檢査是否有針腳脫落、接觸不良等問題，維修或更換接頭。\n" +
                                          "2. 編碼器故障，更換電機。\n" +
                                          "3. 編碼器綫纜故障，檢査是否有短路、斷路等問題，維修或更換綫纜。");
            //8
            code = 8;
            // Code 8's treatment refers to writing 2 to Pn706, the same step quoted in the texts
            // for codes 32 and 33.
            theAlarmNoteDictCHS.Add(code, "多圈绝对值编码器圈数溢出");
            theAlarmInfoDictCHS.Add(code, "AL08\n" + "多圈绝对值编码器圈数溢出\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 圈数数据超出允许范围，Pn706写2复位圈数后重新归零，确认电机可运动范围。");

            theAlarmNoteDictENG.Add(code, "Multiturn absolute encoder turns data overflow");
            theAlarmInfoDictENG.Add(code, "AL08\n" + "Multiturn absolute encoder turns data overflow\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. The turns data exceeds the valid range, Pn706 = 2 to reset, redo homing and check the motion range .");

            theAlarmNoteDictCHT.Add(code, "多圈絕對值編碼器圈數溢齣");
            theAlarmInfoDictCHT.Add(code, "AL08\n" + "多圈絕對值編碼器圈數溢齣\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 圈數數據超齣允許範圍，Pn706寫2複位圈數後重新歸零，確認電機可運働範圍。");
            //9
            code = 9;
            // Code 9's Chinese note and info name Pn1039 as the place to find the faulty
            // parameter, while the English note and info carry only the short description.
            theAlarmNoteDictCHS.Add(code, "伺服Pn参数设定值错误（通过Pn1039查看出现错误的Pn编号）");
            theAlarmInfoDictCHS.Add(code, "AL09\n" + "伺服Pn参数设定值错误（通过Pn1039查看出现错误的Pn编号）\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 由于伺服故障导致部分参数设定值被异常改变，更换伺服驱动器。\n" +
                                          "2. 用户设定了异常参数值，检查参数取值范围及设定值，修正错误参数。");

            theAlarmNoteDictENG.Add(code, "Servo parameter value error");
            theAlarmInfoDictENG.Add(code, "AL09\n" + "Servo parameter value error\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Due to servo failure, some parameters are abnormally changed, replace the servo drive.\n" +
                                          "2. User set the error value, check the value range and correct the error value.");

            theAlarmNoteDictCHT.Add(code, "伺服Pn參數設定值錯誤（通過Pn1039査看齣現錯誤的Pn編號）");
            theAlarmInfoDictCHT.Add(code, "AL09\n" + "伺服Pn參數設定值錯誤（通過Pn1039査看齣現錯誤的Pn編號）\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 由於伺服故障導緻部分參數設定值被異常改變，更換伺服駈働器。\n" +
                                          "2. 用戶設定瞭異常參數值，檢査參數取值範圍及設定值，修正錯誤參數。");
            //10
            code = 10;
            // Code 10 is the last entry in the first run of consecutive codes. The next block
            // jumps to 20, so codes 11 to 19 return "".
            theAlarmNoteDictCHS.Add(code, "指令脉冲频率过高");
            theAlarmInfoDictCHS.Add(code, "AL10\n" + "指令脉冲频率过高\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服实际输入的指令脉冲频率过高，检查并更改频率至允许范围内。\n" +
                                          "2. 指令脉冲中混入了噪声信号，采取抗干扰措施。\n" +
                                          "3. 指令设备故障，更换指令设备。");

            theAlarmNoteDictENG.Add(code, "Command pulse frequency is over high");
            theAlarmInfoDictENG.Add(code, "AL10\n" + "Command pulse frequency is over high\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. The actual command pulse frequency is too high, check and change the frequency.\n" +
                                          "2. The command pulse is mixed with a noise signal, take some anti-interference methods.\n" +
                                          "3. Command equipment failure, replace command equipment.");

            theAlarmNoteDictCHT.Add(code, "指令脈衝頻率過高");
            theAlarmInfoDictCHT.Add(code, "AL10\n" + "指令脈衝頻率過高\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服實際輸入的指令脈衝頻率過高，檢査竝更改頻率至允許範圍內。\n" +
                                          "2. 指令脈衝中混入瞭譟聲信號，埰取抗乹擾措施。\n" +
                                          "3. 指令設俻故障，更換指令設俻。");
            //20
            code = 20;
            // Code 20's info ends with an extra step indented by three spaces, so it lines up
            // under the numbered items when shown as text.
            theAlarmNoteDictCHS.Add(code, "伺服主电路异常");
            theAlarmInfoDictCHS.Add(code, "AL20\n" + "伺服主电路异常\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服电源输入线和电机动力线短路，检查并更改线路。\n" +
                                          "2. 伺服电机动力线短路，检查是否有线路外皮老化、连接点短路等问题。\n" +
                                          "3. 伺服主电路故障，更换伺服驱动器。\n" +
                                          "   排查方法：从伺服拆除电机动力线，重新上电，伺服接通使能仍报AL20。");

            theAlarmNoteDictENG.Add(code, "Servo main circuit fault");
            theAlarmInfoDictENG.Add(code, "AL20\n" + "Servo main circuit fault\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Power input wires and motor power wires are short-circuit, check and optimize the wiring.\n" +
                                          "2. Motor power wires are short-circuit, check the wires skin and connection points.\n" +
                                          "3. Servo main circuit fails, replace the servo drive.\n" +
                                          "   Check: Remove motor power wires from servo, making SON=ON still triggers AL20.");

            theAlarmNoteDictCHT.Add(code, "伺服主電路異常");
            theAlarmInfoDictCHT.Add(code, "AL20\n" + "伺服主電路異常\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服電源輸入綫和電機働力綫短路，檢査竝更改綫路。\n" +
                                          "2. 伺服電機働力綫短路，檢査是否有綫路外皮老化、連接點短路等問題。\n" +
                                          "3. 伺服主電路故障，更換伺服駈働器。\n" +
                                          "   排査方灋：從伺服拆除電機働力綫，重新上電，伺服接通使能仍報AL20。");
            //21
            code = 21;
            // In code 21's English info, item 4 is split into three lines with "\n   ", while both
            // Chinese versions keep that item on one line. Line counts therefore differ between
            // languages for the same code.
            theAlarmNoteDictCHS.Add(code, "电源电压过低");
            theAlarmInfoDictCHS.Add(code, "AL21\n" + "电源电压过低\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 供电电源的电压过低。\n" +
                                          "2. 供电电源容量不足，导致负载增大时电源电压下降。\n" +
                                          "3. 控制电源瞬时停电在60ms以上。\n" +
                                          "4. 220V驱动器，母线电压低于DC200V。380V驱动器，母线电压低于DC380V。低压直流驱动器，母线电压低于设定值。\n" +
                                          "5. 伺服驱动器内部元器件故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "Power is Under-Voltage");
            theAlarmInfoDictENG.Add(code, "AL21\n" + "Power is Under-Voltage\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Power supply voltage is over low.\n" +
                                          "2. Power supply capacity is insufficient, supply voltage drops when the load increases.\n" +
                                          "3. Instantaneous power failure of the control power supply is over 60 ms.\n" +
                                          "4. 220V drives， bus voltage below DC200V. \n   380V drives， bus voltage below DC380V. \n   Low voltage DC drives， bus voltage below the set value.\n" +
                                          "5. Servo internal components fail, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "電源電壓過低");
            theAlarmInfoDictCHT.Add(code, "AL21\n" + "電源電壓過低\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 供電電源的電壓過低。\n" +
                                          "2. 供電電源容量不足，導緻負載增大時電源電壓下降。\n" +
                                          "3. 控製電源瞬時停電在60ms以上。\n" +
                                          "4. 220V駈働器，母綫電壓低於DC200V。380V駈働器，母綫電壓低於DC380V。低壓直流駈働器，母綫電壓低於設定值。\n" +
                                          "5. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            //22
            code = 22;
            // Code 22 also ends with a three-space-indented check step. Its English info wraps
            // item 3 onto a continuation line.
            theAlarmNoteDictCHS.Add(code, "过电流");
            theAlarmInfoDictCHS.Add(code, "AL22\n" + "过电流\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 电流环增益不匹配，第3方电机需重新整定电流环增益。\n" +
                                          "2. 电机动力线（UVW）短路，检查并改正接线。\n" +
                                          "3. 由于外来噪声信号的干扰，过流检测电路出现错误，需采取抗干扰措施。\n" +
                                          "4. 伺服驱动器内部元器件故障，需更换伺服驱动器。\n" +
                                          "   排查方法：从伺服拆除电机动力线，重新上电，伺服接通使能仍报AL22。");

            theAlarmNoteDictENG.Add(code, "Over Current");
            theAlarmInfoDictENG.Add(code, "AL22\n" + "Over Current\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Current loop gain does not match, the motor needs to retuning the current loop gain.\n" +
                                          "2. Motor power wires (UVW) short-circuit, check and correct the wiring.\n" +
                                          "3. Due to the external noise signal, the over current detection circuit has error,\n" +
                                          "   take anti-interference measures.\n" +
                                          "4. Servo drive internal componets fault, replace the servo drive.\n" +
                                          "   Check: Remove motor power wires from servo, making SON=ON still triggers AL22.");

            theAlarmNoteDictCHT.Add(code, "過電流");
            theAlarmInfoDictCHT.Add(code, "AL22\n" + "過電流\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 電流環增益不匹配，第3方電機需重新整定電流環增益。\n" +
                                          "2. 電機働力綫（UVW）短路，檢査竝改正接綫。\n" +
                                          "3. 由於外來譟聲信號的乹擾，過流檢測電路齣現錯誤，需埰取抗乹擾措施。\n" +
                                          "4. 伺服駈働器內部元器件故障，需更換伺服駈働器。\n" +
                                          "   排査方灋：從伺服拆除電機働力綫，重新上電，伺服接通使能仍報AL22。");
            //23
            code = 23;
            // Code 23 starts the second half of the 20s range, which continues through codes 24
            // and 26 to 29.
            theAlarmNoteDictCHS.Add(code, "过电压");
            theAlarmInfoDictCHS.Add(code, "AL23\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 再生制动功率较大，且未使用再生制动电阻，请安装再生制动电阻。\n" +
                                          "2. 伺服外置再生制动电阻断线，检查接线及阻值，如果被烧毁则需更换再生制动电阻。\n" +
                                          "3. 伺服内置或外部再生制动电阻容量不足，需增加再生制动电阻或增大容量。\n" +
                                          "4. 伺服内置再生制动元件断线或故障，联系售后，请专业技术人员处理。。");

            theAlarmNoteDictENG.Add(code, "Over Voltage");
            theAlarmInfoDictENG.Add(code, "AL23\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Regenerative braking power is large and no braking resistor used, install the braking resistor.\n" +
                                          "2. External regenerative braking resistor is broken, check the wiring and resistance value,\n" +
                                          "   and replace the broken braking resistor.\n" +
                                          "3. Internal or external regenerative braking resistor has insufficient capacity, \n" +
                                          "   add braking resistor or increase the capacity.\n" +
                                          "4. Internal regenerative components fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "過電壓");
            theAlarmInfoDictCHT.Add(code, "AL23\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 再生製働功率較大，且未使用再生製働電阻，請安裝再生製働電阻。\n" +
                                          "2. 伺服外置再生製働電阻斷綫，檢査接綫及阻值，如果被燒燬則需更換再生製働電阻。\n" +
                                          "3. 伺服內置或外部再生製働電阻容量不足，需增加再生製働電阻或增大容量。\n" +
                                          "4. 伺服內置再生製働元件斷綫或故障，聯繫售後，請專業技朮人員處理。。");

            //24
            code = 24;
            // Code 24's English text wraps item 1 onto a continuation line; the Chinese texts keep
            // four single-line items.
            theAlarmNoteDictCHS.Add(code, "主电路元器件过热");
            theAlarmInfoDictCHS.Add(code, "AL24\n" + "主电路元器件过热\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服安装环境温度过高，检查环境温度并增加散热措施。\n" +
                                          "2. 过载状态下反复使电源ON/OFF，检查运行方法。\n" +
                                          "3. 超过密集安装的规格使用，请在规格允许范围内安装。\n" +
                                          "4. 伺服内部元器件故障，联系售后，请专业技术人员处理。");

            theAlarmNoteDictENG.Add(code, "Main circuit component over heat");
            theAlarmInfoDictENG.Add(code, "AL24\n" + "Main circuit component over heat\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo installation enviroment temperature is too high,\n" +
                                          "   check the temperature and increase heat dissipation.\n" +
                                          "2. Overload conditions, repeat power supply ON/OFF, check the operation.\n" +
                                          "3. Exceeds intensive install specification, please follow the specification.\n" +
                                          "4. Internal components fail, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "主電路元器件過熱");
            theAlarmInfoDictCHT.Add(code, "AL24\n" + "主電路元器件過熱\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服安裝環境溫度過高，檢査環境溫度竝增加散熱措施。\n" +
                                          "2. 過載狀態下反複使電源ON/OFF，檢査運行方灋。\n" +
                                          "3. 超過密集安裝的規格使用，請在規格允許範圍內安裝。\n" +
                                          "4. 伺服內部元器件故障，聯繫售後，請專業技朮人員處理。");
            //26
            code = 26;
            // Code 26 has the longest cause list among the 20s codes, six items plus a
            // confirmation step. Its English text wraps the step across two continuation lines.
            theAlarmNoteDictCHS.Add(code, "过载");
            theAlarmInfoDictCHS.Add(code, "AL26\n" + "过载\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 机械冲突导致电机运动异常受阻，请检查限位信号、运动过程及控制参数，避免异常机械碰撞。\n" +
                                          "2. 伺服参数不合适导致系统产生异常振动，请调整增益及加减速参数。\n" +
                                          "3. 电机超速导致转矩不足，降低运行速度或更换合适的电机。\n" +
                                          "4. 带抱闸的电机抱闸未打开，检查抱闸电源、接线、控制信号是否正常。\n" +
                                          "5. 电机动力线（UVW）连接线序错误或连接松动，检查动力线连接线序及可靠性。\n" +
                                          "6. 编码器故障，更换伺服电机。\n" +
                                          "   确认方法：伺服使能断开状态下，用外力使电机转动，反馈脉冲累积数值不与轴位置成比例变化，数字混乱或异常突变。");

            theAlarmNoteDictENG.Add(code, "Overload");
            theAlarmInfoDictENG.Add(code, "AL26\n" + "Overload\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Mechanical conflict block the motor, check limit signals, motion process and parameters,\n" +
                                          "   avoid abnormal mechanical collision.\n" +
                                          "2. Improper parameters cause abnormal vibration, tune the gain and acc/dec parameters.\n" +
                                          "3. Motor overspeed leads to insufficient torque, reduce operating speed or replace a suitable motor.\n" +
                                          "4. Motor brake is not released, check the brake power supply, wiring and control signal.\n" +
                                          "5. Motor power wires (UVW) sequence is wrong, or connection loose, check UVW connection sequence and reliability..\n" +
                                          "6. Motor encoder fault, relace the motor.\n" +
                                          "   Ensure method: Make servo SON=OFF, then rotate the motor shaft with external force,\n" +
                                          "   the feedback pulse cumulative value does not change in proportion to the shaft position");

            theAlarmNoteDictCHT.Add(code, "過載");
            theAlarmInfoDictCHT.Add(code, "AL26\n" + "過載\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 機械衝突導緻電機運働異常受阻，請檢査限位信號、運働過程及控製參數，避免異常機械踫撞。\n" +
                                          "2. 伺服參數不合適導緻係統産生異常振働，請調整增益及加減速參數。\n" +
                                          "3. 電機超速導緻轉矩不足，降低運行速度或更換合適的電機。\n" +
                                          "4. 帶抱閘的電機抱閘未打開，檢査抱閘電源、接綫、控製信號是否正常。\n" +
                                          "5. 電機働力綫（UVW）連接綫序錯誤或連接鬆働，檢査働力綫連接綫序及可靠性。\n" +
                                          "6. 編碼器故障，更換伺服電機。\n" +
                                          "   確認方灋：伺服使能斷開狀態下，用外力使電機轉働，反餽脈衝纍積數值不與軸位置成比例變化，數字混亂或異常突變。");
            //27
            code = 27;
            // Code 27's note joins the two phrases with a comma, but its info puts them on
            // separate lines. So the note is not the same as the info's second line, unlike most
            // other codes.
            theAlarmNoteDictCHS.Add(code, "过再生，再生制动功率超过最大允许值");
            theAlarmInfoDictCHS.Add(code, "AL27\n" + "过再生\n" +
                                          "再生制动功率超过最大允许值\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 再生制动相关参数设定错误，检查并改正再生制动相关参数。\n" +
                                          "2. 再生制动电阻未连接，检查并正确连接再生制动电阻。\n" +
                                          "3. 高频度或连续再生制动运行，导致再生制动电流超过最大允许值，优化运行控制或更换更大容量再生制动电阻。\n" +
                                          "4. 外置再生制动电阻故障，更换再生制动电阻。\n" +
                                          "5. 内置再生制动电阻故障，更换伺服驱动器。");

            theAlarmNoteDictENG.Add(code, "Over-regenerative, the regenerative braking power exceeds the maximum value");
            theAlarmInfoDictENG.Add(code, "AL27\n" + "Over-regenerative\n" +
                                          "The regenerative braking power exceeds the maximum value\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Check and correct the parameters that related to regenerative braking.\n" +
                                          "2. Regenerative braking resistor is not connected, connect the resistor.\n" +
                                          "3. High frequency or continuous regenerative braking operation,\n" +
                                          "   causing the braking current exceeds the maximum value,\n" +
                                          "   optimize the control method or install a larger resistor.\n" +
                                          "4. External regenerative braking resistor fault, replace the resistor.\n" +
                                          "5. Internal regenerative braking resistor fault, replace the servo drive.");

            theAlarmNoteDictCHT.Add(code, "過再生，再生製働功率超過最大允許值");
            theAlarmInfoDictCHT.Add(code, "AL27\n" + "過再生\n" +
                                          "再生製働功率超過最大允許值\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 再生製働相關參數設定錯誤，檢査竝改正再生製働相關參數。\n" +
                                          "2. 再生製働電阻未連接，檢査竝正確連接再生製働電阻。\n" +
                                          "3. 高頻度或連續再生製働運行，導緻再生製働電流超過最大允許值，優化運行控製或更換更大容量再生製働電阻。\n" +
                                          "4. 外置再生製働電阻故障，更換再生製働電阻。\n" +
                                          "5. 內置再生製働電阻故障，更換伺服駈働器。");
            //28
            code = 28;
            // Code 28 lists eight causes. Only the English info adds a second description line
            // before the cause header.
            theAlarmNoteDictCHS.Add(code, "位置误差过大，实际位置与指令位置的偏差超过最大允许值");
            theAlarmInfoDictCHS.Add(code, "AL28\n" + "位置误差过大，实际位置与指令位置的偏差超过最大允许值\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 调整位置环增益参数，增大伺服系统刚性。\n" +
                                          "2. 运动过程的加减速时间过短，优化控制方法、增大加减速时间。\n" +
                                          "3. 正向或反向转矩限制太小，增大转矩限制值。\n" +
                                          "4. 电源电压下降导致转矩无法启动，检查电源容量，更换转矩输出更大的电机。\n" +
                                          "5. 伺服使能状态下由于外力使电机轴转动，增大转矩限制值，减小负载，或更改转矩输出更大的电机。\n" +
                                          "6. 伺服UVW输出与电机UVW输入不对应，检查并改正接线。\n" +
                                          "7. 机械冲突导致电机运动受阻，检查限位信号、优化控制过程。\n" +
                                          "8. 电机编码器故障，更换电机。");

            theAlarmNoteDictENG.Add(code, "The position error is too large");
            theAlarmInfoDictENG.Add(code, "AL28\n" + "The position error is too large\n" +
                                          "Error between actual and command postion exceeds the maximum value\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Adjust position loop gain parameters to increase the rigidity of servo system.\n" +
                                          "2. The acc/dec time is too short, optimize the control method， increase the acc/dec time.\n" +
                                          "3. The forward or reverse torque limit is too small, increase the torque limit value.\n" +
                                          "4. Due power supply voltage drop, servo can't output torque, \n   check the power supply capacity, replace the motor with a larger torque.\n" +
                                          "5. External force rotates the motor shaft while servo SON=ON, increase the limit torque,\n   decrease the motor load, or replace the motor with a larger torque.\n" +
                                          "6. Servo UVW output does not match the motor UVW input, check and correct the wiring.\n" +
                                          "7. Mechanical conflict block the motor, check limit signals, motion process and parameters,\n" +
                                          "   avoid abnormal mechanical collision.\n" +
                                          "8. Motor encoder fault，replace the motor.");

            theAlarmNoteDictCHT.Add(code, "位置誤差過大，實際位置與指令位置的偏差超過最大允許值");
            theAlarmInfoDictCHT.Add(code, "AL28\n" + "位置誤差過大，實際位置與指令位置的偏差超過最大允許值\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 調整位置環增益參數，增大伺服係統剛性。\n" +
                                          "2. 運働過程的加減速時間過短，優化控製方灋、增大加減速時間。\n" +
                                          "3. 正嚮或反嚮轉矩限製太小，增大轉矩限製值。\n" +
                                          "4. 電源電壓下降導緻轉矩無灋啓働，檢査電源容量，更換轉矩輸齣更大的電機。\n" +
                                          "5. 伺服使能狀態下由於外力使電機軸轉働，增大轉矩限製值，減小負載，或更改轉矩輸齣更大的電機。\n" +
                                          "6. 伺服UVW輸齣與電機UVW輸入不對應，檢査竝改正接綫。\n" +
                                          "7. 機械衝突導緻電機運働受阻，檢査限位信號、優化控製過程。\n" +
                                          "8. 電機編碼器故障，更換電機。");
            //29
            code = 29;
            // Code 29 has five causes in each language and uses the same six-Add layout as the
            // codes around it.
            theAlarmNoteDictCHS.Add(code, "过速，转速超过了瞬时最大允许速度");
            theAlarmInfoDictCHS.Add(code, "AL29\n" + "过速，转速超过了瞬时最大允许速度\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 脉冲输入指令频率过高，请降低脉冲输入指令的频率。\n" +
                                          "2. 加减速时间过小导致超调过大，请增大加减速时间。\n" +
                                          "3. 伺服增益参数不合适导致系统不稳定，请调整增益参数。\n" +
                                          "4. 电子齿轮比过大，检查并减小电子齿轮比。\n" +
                                          "5. 电机编码器故障，更换电机。");

            theAlarmNoteDictENG.Add(code, "Overspeed");
            theAlarmInfoDictENG.Add(code, "AL29\n" + "Overspeed\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Frequency of the pulse input command is too high, decrease the frequency of the pulse command.\n" +
                                          "2. The acc/dec time is too small, causing the overshoot is too large, increase the acc/dec time\n" +
                                          "3. Improper servo gain paramters, causing system vabriation , adjust the gain parameters.\n" +
                                          "3. The gear ratio is too large, check and decrease the gear ratio.\n" +
                                          "3. Motor encoder fault, replace the motor.");

            theAlarmNoteDictCHT.Add(code, "過速，轉速超過瞭瞬時最大允許速度");
            theAlarmInfoDictCHT.Add(code, "AL29\n" + "過速，轉速超過瞭瞬時最大允許速度\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 脈衝輸入指令頻率過高，請降低脈衝輸入指令的頻率。\n" +
                                          "2. 加減速時間過小導緻超調過大，請增大加減速時間。\n" +
                                          "3. 伺服增益參數不合適導緻係統不穩定，請調整增益參數。\n" +
                                          "4. 電子齒輪比過大，檢査竝減小電子齒輪比。\n" +
                                          "5. 電機編碼器故障，更換電機。");
            //32
            code = 32;
            // Codes 32 and 33 share the same four-item cause list. They differ only in the voltage
            // threshold quoted in the note and the first info line.
            theAlarmNoteDictCHS.Add(code, "电池报警，多圈绝对值编码器电池电压低于2.5V");
            theAlarmInfoDictCHS.Add(code, "AL32\n" + "电池报警，多圈绝对值编码器电池电压低于2.5V\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 未安装电池，请正确安装编码器电池。\n" +
                                          "2. 第1次安装或更换了电池，Pn706写2复位编码器。\n" +
                                          "3. 使用万用表测量电池电压，如电压过低请更换新电池。\n" +
                                          "4. 电池接线不良，检查接线并确保连接可靠。");

            theAlarmNoteDictENG.Add(code, "Battery alarm, encoder battery voltage below 2.5V");
            theAlarmInfoDictENG.Add(code, "AL32\n" + "Battery alarm, encoder battery voltage below 2.5V\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Battery is not installed, install the encoder battery correctly.\n" +
                                          "2. Battery installed firt time or replaced, write Pn706=2 to reset the encoder.\n" +
                                          "3. Measure the battery voltage, if the voltage is too low, replace it with a new one.\n" +
                                          "4. Battery wiring is poor, check the wiring and ensure the connection is reliable.");

            theAlarmNoteDictCHT.Add(code, "電池報警，多圈絕對值編碼器電池電壓低於2.5V");
            theAlarmInfoDictCHT.Add(code, "AL32\n" + "電池報警，多圈絕對值編碼器電池電壓低於2.5V\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 未安裝電池，請正確安裝編碼器電池。\n" +
                                          "2. 第1次安裝或更換瞭電池，Pn706寫2複位編碼器。\n" +
                                          "3. 使用萬用錶測量電池電壓，如電壓過低請更換新電池。\n" +
                                          "4. 電池接綫不良，檢査接綫竝確保連接可靠。");
            //33
            code = 33;
            // Code 33's texts must stay identical to code 32's except for the threshold. Editing
            // one list without the other would make the two drift apart.
            theAlarmNoteDictCHS.Add(code, "电池警告，多圈绝对值编码器电池电压低于3.1V");
            theAlarmInfoDictCHS.Add(code, "AL33\n" + "电池警告，多圈绝对值编码器电池电压低于3.1V\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 未安装电池，请正确安装编码器电池。\n" +
                                          "2. 第1次安装或更换了电池，Pn706写2复位编码器。\n" +
                                          "3. 使用万用表测量电池电压，如电压过低请更换新电池。\n" +
                                          "4. 电池接线不良，检查接线并确保连接可靠。");

            theAlarmNoteDictENG.Add(code, "Battery warning, encoder battery voltage below 3.1V");
            theAlarmInfoDictENG.Add(code, "AL33\n" + "Battery warning, encoder battery voltage below 3.1V\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Battery is not installed, install the encoder battery correctly.\n" +
                                          "2. Battery installed firt time or replaced, write Pn706=2 to reset the encoder.\n" +
                                          "3. Measure the battery voltage, if the voltage is too low, replace it with a new one.\n" +
                                          "4. Battery wiring is poor, check the wiring and ensure the connection is reliable.");

            theAlarmNoteDictCHT.Add(code, "電池警告，多圈絕對值編碼器電池電壓低於3.1V");
            theAlarmInfoDictCHT.Add(code, "AL33\n" + "電池警告，多圈絕對值編碼器電池電壓低於3.1V\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 未安裝電池，請正確安裝編碼器電池。\n" +
                                          "2. 第1次安裝或更換瞭電池，Pn706寫2複位編碼器。\n" +
                                          "3. 使用萬用錶測量電池電壓，如電壓過低請更換新電池。\n" +
                                          "4. 電池接綫不良，檢査接綫竝確保連接可靠。");

            // From code 36 onward, blocks are not preceded by a "//" code marker. The assignment
            // to code is the only boundary between blocks.
            code = 36;
            // The Chinese info for code 36 puts the prefix, title and cause header in one literal
            // with embedded "\n", which gives the same line layout as the separate concatenated
            // pieces used elsewhere.
            theAlarmNoteDictCHS.Add(code, "总线运动控制模式，归零运行错误");
            theAlarmInfoDictCHS.Add(code, "AL36\n总线运动控制模式，归零运行错误\n可能的原因及处理方法：\n" +
                                          "1. 归零模式启动前，参数检查错误。\n" +
                                          "   请确保以下对象设定值有效：0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n" +
                                          "2. 搜索到零点信号后，电机抖动过大，无法到达零速，最终触发超时错误。\n" +
                                          "   调整伺服增益，使运行平稳。调整归零到位范围和到位超时时间。\n" +
                                          "3. 归零搜索过程中，触发限位保护。\n" +
                                          "   检查归零方法的运动方向与限位信号之间的对应关系，避免正/反限位信号安装方向错误。");

            theAlarmNoteDictENG.Add(code, "Homing error");
            theAlarmInfoDictENG.Add(code, "AL36\n" + "Homing error\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Homing parameters check error.\n" +
                                          "   Check these objects: 0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n" +
                                          "2. After the home position detected, the motor shakes,\n" +
                                          "   unable to reach the zero speed, and finally triggers a timeout error.\n" +
                                          "   Adjust servo gain, make motion smoothly, or adjust in position range and tiemout\n" +
                                          "3. During homing motion, position limitation triggered.\n" +
                                          "   Check motion direction and position limit signals direction.");

            theAlarmNoteDictCHT.Add(code, "縂綫運働控製模式，歸零運行錯誤");
            theAlarmInfoDictCHT.Add(code, "AL36\n縂綫運働控製模式，歸零運行錯誤\n可能的原囙及處理方灋：\n" +
                                          "1. 歸零模式啓働前，參數檢査錯誤。\n" +
                                          "   請確保以下對象設定值有傚：0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n" +
                                          "2. 搜索到零點信號後，電機抖働過大，無灋到達零速，最終觸髮超時錯誤。\n" +
                                          "   調整伺服增益，使運行平穩。調整歸零到位範圍和到位超時時間。\n" +
                                          "3. 歸零搜索過程中，觸髮限位保護。\n" +
                                          "   檢査歸零方灋的運働方嚮與限位信號之間的對應關係，避免正/反限位信號安裝方嚮錯誤。");

            // Codes 50, 51, 52 and 55 each have a single cause line, so their infos are three
            // lines long in the Chinese tables.
            code = 50;
            theAlarmNoteDictCHS.Add(code, "伺服紧急停止警告");
            theAlarmInfoDictCHS.Add(code, "AL50\n伺服紧急停止警告\n可能的原因及处理方法：\n" +
                                          "1. EMG信号有效，确认安全后复位EMG信号，解除紧急停止。");

            theAlarmNoteDictENG.Add(code, "Servo emergency stop");
            theAlarmInfoDictENG.Add(code, "AL50\n" + "Servo emergency stop\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. EMG signal is active, confirm safety, reset EMG to release the emergency stop.");

            theAlarmNoteDictCHT.Add(code, "伺服緊急停止警告");
            theAlarmInfoDictCHT.Add(code, "AL50\n伺服緊急停止警告\n可能的原囙及處理方灋：\n" +
                                          "1. EMG信號有傚，確認安全後複位EMG信號，解除緊急停止。");


            // Code 51's traditional Chinese info uses separate concatenated pieces, while its
            // simplified Chinese info uses one combined literal; the resulting text has the same
            // layout.
            code = 51;
            theAlarmNoteDictCHS.Add(code, "行程限位警告");
            theAlarmInfoDictCHS.Add(code, "AL51\n行程限位警告\n可能的原因及处理方法：\n" +
                                          "1. 限位信号（LSP/LSN）有效，触发限位保护。复位机械，检查运动范围。");

            theAlarmNoteDictENG.Add(code, "Position limit warning");
            theAlarmInfoDictENG.Add(code, "AL51\n" + "Position limit warning\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Position limit signals (LSP/LSN) active. Reset machine and check motion range.");

            theAlarmNoteDictCHT.Add(code, "行程限位警告");
            theAlarmInfoDictCHT.Add(code, "AL51\n" + "行程限位警告\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 限位信號（LSP/LSN）有傚，觸髮限位保護。複位機械，檢査運働範圍。");


            // Code 52 follows the short single-cause pattern, in the same six-Add order.
            code = 52;
            theAlarmNoteDictCHS.Add(code, "动力电源缺相，输入电源相数与伺服设定不匹配");
            theAlarmInfoDictCHS.Add(code, "AL52\n" + "动力电源缺相，输入电源相数与伺服设定不匹配\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 三相动力电源缺相，检查伺服动力电源接线端子，或使用万用表检查。");

            theAlarmNoteDictENG.Add(code, "Power supply phase loss");
            theAlarmInfoDictENG.Add(code, "AL52\n" + "Power supply phase loss\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Three-phase power supply phase loss, check the wires, or measure with the multimeter.");

            theAlarmNoteDictCHT.Add(code, "働力電源缺相，輸入電源相數與伺服設定不匹配");
            theAlarmInfoDictCHT.Add(code, "AL52\n" + "働力電源缺相，輸入電源相數與伺服設定不匹配\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 三相働力電源缺相，檢査伺服働力電源接綫端子，或使用萬用錶檢査。");



            // Code 55 also has a single cause line in each language.
            code = 55;
            theAlarmNoteDictCHS.Add(code, "主电路OFF警告");
            theAlarmInfoDictCHS.Add(code, "AL55\n" + "主电路OFF警告\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 主电路电源电压过低或未连接，检查并正确连接伺服动力电源。");

            theAlarmNoteDictENG.Add(code, "Main circuit OFF");
            theAlarmInfoDictENG.Add(code, "AL55\n" + "Main circuit OFF\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Main circuit power supply is low or disconnected, check and connect the main power.");

            theAlarmNoteDictCHT.Add(code, "主電路OFF警告");
            theAlarmInfoDictCHT.Add(code, "AL55\n" + "主電路OFF警告\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 主電路電源電壓過低或未連接，檢査竝正確連接伺服働力電源。");



            // Code 56 returns to a three-item cause list in each language.
            code = 56;
            theAlarmNoteDictCHS.Add(code, "EtherCAT总线通信错误");
            theAlarmInfoDictCHS.Add(code, "AL56\n" + "EtherCAT总线通信错误\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. EtherCAT总线通信过程中，网线断开。\n" +
                                          "2. EtherCAT总线接口接触不良，请检查网线端子是否插到位，连接是否可靠。\n" +
                                          "3. EtherCAT总线通信周期配置过小，主站运行异常，引起从站错误。");

            theAlarmNoteDictENG.Add(code, "EtherCAT communication error");
            theAlarmInfoDictENG.Add(code, "AL56\n" + "EtherCAT communication error\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. During EtherCAT bus communication, the cable is disconnected.\n" +
                                          "2. Cable port is in poor contact, check the connection.\n" +
                                          "3. EtherCAT cycle time is too small, the master failure causes slave errors.");

            theAlarmNoteDictCHT.Add(code, "EtherCAT縂綫通信錯誤");
            theAlarmInfoDictCHT.Add(code, "AL56\n" + "EtherCAT縂綫通信錯誤\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. EtherCAT縂綫通信過程中，網綫斷開。\n" +
                                          "2. EtherCAT縂綫接口接觸不良，請檢査網綫端子是否插到位，連接是否可靠。\n" +
                                          "3. EtherCAT縂綫通信週朞配置過小，主站運行異常，引起從站錯誤。");


            // Code 99 is the last and highest key. Only its English info inserts an extra
            // explanatory line between the title and the cause header.
            code = 99;
            theAlarmNoteDictCHS.Add(code, "控制电掉电，控制电电压低于掉电保持阈值，进入掉电保持状态");
            theAlarmInfoDictCHS.Add(code, "AL99\n" + "控制电掉电，控制电电压低于掉电保持阈值，进入掉电保持状态\n" +
                                          "可能的原因及处理方法：\n" +
                                          "1. 伺服电源供电不足，检查供电电源。\n" +
                                          "2. 电机突然加载时母线电压不稳定，增加外部母线电容扩展。");

            theAlarmNoteDictENG.Add(code, "Control power down");
            theAlarmInfoDictENG.Add(code, "AL99\n" + "Control power down\n" +
                                          "control power voltage below the power loss hold threshold, and enter the power down hold state\n" +
                                          "Possible Cause and Treatment：\n" +
                                          "1. Servo power supply is insufficient, check the power supply.\n" +
                                          "2. Bus voltage drop when the motor is suddenly loaded, add the external bus capacitance.");

            theAlarmNoteDictCHT.Add(code, "控製電掉電，控製電電壓低於掉電保持閾值，進入掉電保持狀態");
            theAlarmInfoDictCHT.Add(code, "AL99\n" + "控製電掉電，控製電電壓低於掉電保持閾值，進入掉電保持狀態\n" +
                                          "可能的原囙及處理方灋：\n" +
                                          "1. 伺服電源供電不足，檢査供電電源。\n" +
                                          "2. 電機突然加載時母綫電壓不穩定，增加外部母綫電容擴展。");
        }
    }
}
