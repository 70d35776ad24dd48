/*
 * Serves localized alarm texts for a servo drive. For each numeric alarm code it holds a short
 * note, a multi-line info text with causes and remedies, and a class label, each in simplified
 * Chinese, English and traditional Chinese. The static constructor fills nine dictionaries once,
 * keyed by code, and selects the simplified Chinese getters. SetLanguage later points four
 * delegate fields at another language's getters, and the public Get methods only forward to
 * whatever those fields hold. The language choice is therefore one process-wide state shared by
 * every caller. Unknown alarm codes give an empty string, and general strings come from a resource
 * manager for each language.
 */
using System;

namespace ServoLib.DrvAlarm
{
    /// <summary>
    /// Static only, with no instances. All state lives in static fields that are initialized before
    /// the static constructor body runs, so the first use of any member loads the whole alarm
    /// table.
    /// </summary>
    public static class DrvAlarm700
    {
        /// <summary>
        /// These three names are the values SetLanguage recognizes. The switch compares them
        /// exactly and case-sensitively, so "ZH-CN" or "en-US" does not match and takes the default
        /// branch.
        /// </summary>
        public const string SimplifiedChinese = "zh-cn";
        public const string English = "en-us";
        public const string traditionalChinese = "zh-tw";


        /// <summary>
        /// Each private delegate type pairs with the field below it, which holds the getter for the
        /// current language. The public methods call through these fields with no null check. That
        /// works because the static constructor assigns all four fields before any public member
        /// can run.
        /// </summary>
        private delegate string GetStringMethod(string name);
        /// <summary>
        /// Reassigned only by LoadGetCHSMethod, LoadGetENGMethod and LoadGetCHTMethod, always
        /// together with the other three delegate fields, so all four point at the same language.
        /// </summary>
        private static GetStringMethod theGetStringMethod;

        /// <summary>
        /// The note, info and class getters share one signature that takes the raw alarm code. Any
        /// UInt16 from 0 to 65535 is an accepted argument, and only the codes loaded by LoadAlarms
        /// give a non-empty note.
        /// </summary>
        private delegate string GetAlarmNoteMethod(UInt16 alCode);
        private static GetAlarmNoteMethod theGetAlarmNoteMethod;

        /// <summary>
        /// Points at the getter for the long info text of the current language. It is switched in
        /// the same helper calls as the note and class fields.
        /// </summary>
        private delegate string GetAlarmInfoMethod(UInt16 alCode);
        private static GetAlarmInfoMethod theGetAlarmInfoMethod;

        /// <summary>
        /// Points at the getter for the class label of the current language. For some loaded codes
        /// that label is an empty string.
        /// </summary>
        private delegate string GetAlarmClassMethod(UInt16 alCode);
        private static GetAlarmClassMethod theGetAlarmClassMethod;

        /// <summary>
        /// Simplified Chinese tables. LoadAlarms fills the three dictionaries of each language with
        /// the same 38 keys, so a code present in one is present in the others. Only LoadAlarms
        /// writes to them, and it runs once from the static constructor.
        /// </summary>
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmNoteDictCHS =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmInfoDictCHS =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmClassDictCHS =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();

        /// <summary>
        /// English tables, holding the same keys as the Chinese ones. They are read by the ENG
        /// getters, which LoadGetENGMethod selects for the en-us name.
        /// </summary>
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmNoteDictENG =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmInfoDictENG =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmClassDictENG =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();

        /// <summary>
        /// Traditional Chinese tables, read by the CHT getters that SetLanguage selects for the
        /// zh-tw name through LoadGetCHTMethod.
        /// </summary>
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmNoteDictCHT =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmInfoDictCHT =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();
        private static System.Collections.Generic.Dictionary<UInt16, string> theAlarmClassDictCHT =
                                            new System.Collections.Generic.Dictionary<UInt16, string>();

        /// <summary>
        /// 指定当前显示的语言
        /// </summary>
        /// <param name="lanuageName">语言名: zh-cn, zh-tw, en-us</param>
        public static void SetLanguage(string lanuageName)
        {
            // Only the delegate targets change here. The dictionaries already hold all three
            // languages, so switching language costs four assignments and reloads nothing. For
            // example, after SetLanguage("en-us"), GetAlarmNote(6) returns the English note
            // instead of the Chinese one, with no other change.
            switch (lanuageName)
            {
                // Selecting simplified Chinese explicitly has the same effect as the state the
                // static constructor sets up.
                case SimplifiedChinese:
                    LoadGetCHSMethod();
                    break;
                // Routes all four public getters to the English dictionaries and to the en_us_700
                // resources.
                case English:
                    LoadGetENGMethod();
                    break;
                // Routes all four public getters to the traditional Chinese dictionaries and to
                // the zh_tw_700 resources.
                case traditionalChinese:
                    LoadGetCHTMethod();
                    break;

                // Any other name, including null or an empty string, falls back to simplified
                // Chinese rather than keeping the previous language. So SetLanguage("fr-fr") after
                // SetLanguage("en-us") switches the output back to Chinese.
                default:
                    LoadGetCHSMethod();
                    break;
            }
        }

        /// <summary>
        /// 获得与指定名称匹配的本地化字符串
        /// </summary>
        /// <param name="name">指定的资源名称</param>
        /// <returns>与 name 匹配的本地化字符串，如果没有找到则为 null</returns>
        public static string GetString(string name)
        {
            // The result depends on the last SetLanguage call; before any call it comes from the
            // simplified Chinese resources. A null or empty name returns "" without touching the
            // resources, so callers see "" for that case and a different result for a name that is
            // merely unknown.
            return theGetStringMethod(name);
        }

        /// <summary>
        /// Returns the one-line note for the code in the current language, or "" when the code is
        /// not in the tables. For example, GetAlarmNote(13) returns "" because 13 is never loaded,
        /// and GetAlarmNote(50) returns the emergency stop note.
        /// </summary>
        public static string GetAlarmNote(UInt16 alCode)
        {
            return theGetAlarmNoteMethod(alCode);
        }

        /// <summary>
        /// Returns the long text, whose lines are separated by "\n". Its first line is "AL"
        /// followed by the two-digit code as literal text, so code 3 gives a string starting
        /// "AL03\n" and code 60 one starting "AL60\n". Unknown codes give "".
        /// </summary>
        public static string GetAlarmInfo(UInt16 alCode)
        {
            return theGetAlarmInfoMethod(alCode);
        }

        /// <summary>
        /// Returns the class label in the current language. An empty result is ambiguous: it comes
        /// back both for unknown codes and for codes 25, 34, 52 and 55, whose class is stored as
        /// "". To tell whether a code exists at all, use GetAlarmNote, which is non-empty for every
        /// loaded code.
        /// </summary>
        public static string GetAlarmClass(UInt16 alCode)
        {
            return theGetAlarmClassMethod(alCode);
        }

        /// <summary>
        /// Runs once, before the first access to any member. The field initializers have already
        /// created the nine empty dictionaries, so LoadAlarms can add to them. If LoadAlarms threw,
        /// for instance on a duplicate key, initialization would fail and every later use of the
        /// type would throw TypeInitializationException.
        /// </summary>
        static DrvAlarm700()
        {
            // Sets the default language. Its order relative to LoadAlarms does not matter, because
            // the getters read the dictionaries only when they are called, not when they are
            // assigned.
            LoadGetCHSMethod();
            // Fills all nine tables in one pass. Nothing else loads alarms, so new codes must be
            // added inside LoadAlarms.
            LoadAlarms();
        }

        /// <summary>
        /// Each of the three Load helpers assigns all four delegates for one language. Adding a
        /// fourth language needs another constant, a helper, a getter set, three dictionaries and a
        /// switch case, all kept in step.
        /// </summary>
        private static void LoadGetCHSMethod()
        {
            theGetStringMethod = GetStringCHS;
            theGetAlarmNoteMethod = GetAlarmNoteCHS;
            theGetAlarmInfoMethod = GetAlarmInfoCHS;
            theGetAlarmClassMethod = GetAlarmClassCHS;
        }

        /// <summary>
        /// Same pattern as the simplified Chinese helper, pointing every delegate at an ENG getter.
        /// </summary>
        private static void LoadGetENGMethod()
        {
            theGetStringMethod = GetStringENG;
            theGetAlarmNoteMethod = GetAlarmNoteENG;
            theGetAlarmInfoMethod = GetAlarmInfoENG;
            theGetAlarmClassMethod = GetAlarmClassENG;
        }

        /// <summary>
        /// Same pattern again, pointing every delegate at a CHT getter.
        /// </summary>
        private static void LoadGetCHTMethod()
        {
            theGetStringMethod = GetStringCHT;
            theGetAlarmNoteMethod = GetAlarmNoteCHT;
            theGetAlarmInfoMethod = GetAlarmInfoCHT;
            theGetAlarmClassMethod = GetAlarmClassCHT;
        }

        /// <summary>
        /// The guard is needed because ResourceManager.GetString throws ArgumentNullException for a
        /// null name. The empty string is also mapped to "", so neither value reaches the resource
        /// lookup.
        /// </summary>
        private static string GetStringCHS(string name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return "";
            }
            // Looks the name up through the ResourceManager exposed by zh_cn_700. A name absent
            // from those resources comes back as null, unlike the alarm getters, which return "".
            return zh_cn_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// English counterpart of GetStringCHS, with the same empty-string guard before the lookup.
        /// </summary>
        private static string GetStringENG(string name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return "";
            }
            // Reads from en_us_700, so an English text missing there is not replaced by its
            // Chinese one.
            return en_us_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Traditional Chinese counterpart, with the same guard and the same null result for
        /// unknown names.
        /// </summary>
        private static string GetStringCHT(string name)
        {
            if(string.IsNullOrEmpty(name))
            {
                return "";
            }
            // Reads from zh_tw_700 only, so a key missing there gives null even if the other two
            // languages have it.
            return zh_tw_700.ResourceManager.GetString(name);
        }

        /// <summary>
        /// Returns the simplified Chinese note, or "" for an unloaded code.
        /// </summary>
        private static string GetAlarmNoteCHS(UInt16 alCode)
        {
            // Checking with ContainsKey before the indexer costs two hash lookups but never throws
            // KeyNotFoundException. This is what lets any UInt16 be passed in.
            if(theAlarmNoteDictCHS.ContainsKey(alCode))
            {
                return theAlarmNoteDictCHS[alCode];
            }
            else
            {
                // A missing code yields "" rather than null, and the other eight alarm getters
                // follow the same rule.
                return "";
            }
        }

        /// <summary>
        /// Simplified Chinese info text, with the same miss rule as the note getter.
        /// </summary>
        private static string GetAlarmInfoCHS(UInt16 alCode)
        {
            if(theAlarmInfoDictCHS.ContainsKey(alCode))
            {
                return theAlarmInfoDictCHS[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Simplified Chinese class label. Some loaded codes store "" here, so a hit can also
        /// return "".
        /// </summary>
        private static string GetAlarmClassCHS(UInt16 alCode)
        {
            if(theAlarmClassDictCHS.ContainsKey(alCode))
            {
                return theAlarmClassDictCHS[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// English note. Codes are the same in every language, so a hit here means a hit in the
        /// Chinese tables too.
        /// </summary>
        private static string GetAlarmNoteENG(UInt16 alCode)
        {
            if(theAlarmNoteDictENG.ContainsKey(alCode))
            {
                return theAlarmNoteDictENG[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// English info text. Line breaks are embedded as "\n", some lines are indented with
        /// spaces, and a few texts contain full-width colons and commas.
        /// </summary>
        private static string GetAlarmInfoENG(UInt16 alCode)
        {
            if(theAlarmInfoDictENG.ContainsKey(alCode))
            {
                return theAlarmInfoDictENG[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// English class label, such as "1 class", "2 class", "emergency stop", "overrun" or "".
        /// </summary>
        private static string GetAlarmClassENG(UInt16 alCode)
        {
            if(theAlarmClassDictENG.ContainsKey(alCode))
            {
                return theAlarmClassDictENG[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese note.
        /// </summary>
        private static string GetAlarmNoteCHT(UInt16 alCode)
        {
            if(theAlarmNoteDictCHT.ContainsKey(alCode))
            {
                return theAlarmNoteDictCHT[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese info text.
        /// </summary>
        private static string GetAlarmInfoCHT(UInt16 alCode)
        {
            if(theAlarmInfoDictCHT.ContainsKey(alCode))
            {
                return theAlarmInfoDictCHT[alCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Traditional Chinese class label.
        /// </summary>
        private static string GetAlarmClassCHT(UInt16 alCode)
        {
            if(theAlarmClassDictCHT.ContainsKey(alCode))
            {
                return theAlarmClassDictCHT[alCode];
            }
            else
            {
                return "";
            }
        }

        #region LoadAlarms
        /// <summary>
        /// Fills all nine dictionaries with one block per alarm code. Each block sets alCode, then
        /// adds note, info and class for simplified Chinese, English and traditional Chinese, in
        /// that order. Dictionary.Add throws ArgumentException on a repeated key, so each code may
        /// appear in only one block. A new alarm needs a new block with all nine Add calls, or that
        /// code returns "" in the languages it is missing from.
        /// </summary>
        private static void LoadAlarms()
        {
            // The variable is reused as the key for the nine Add calls of each block, so every
            // block must reassign it before its first Add. A block that skipped the reassignment
            // would repeat the previous code and throw. Codes 0 to 2 are never loaded.
            UInt16 alCode = 3;

            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "电机参数加载失败");
            // Like the other blocks, the info text repeats the note on its second line after
            // "AL03", then gives a cause-and-remedy heading and numbered items. The texts for code
            // 3 refer to parameter Pn029 with the values 0 and 1.
            theAlarmInfoDictCHS.Add(alCode, "AL03\n电机参数加载失败\n可能的原因及处理方法：\n1. 编码器存储的电机参数校验错误（Pn029=0），更换电机或配置为使用伺服内部存储的电机参数（Pn029=1）。\n2. 伺服内部存储的电机参数校验错误（Pn029=1），使用Eservo软件写入正确的电机参数到伺服。\n3. 编码器线缆接触不良，检查接插件、更换编码器线缆。\n4. 电机参数中载波频率设置错误，检查电机参数、设置正确的载波频率。");
            // Class labels are plain strings for each language. Code 3 is in class 1, stored as
            // "1类", "1 class" and "1類" in the three tables.
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Fail to load motor parameters");
            // The English info for code 3 has the same layout as the Chinese text: code line,
            // note, heading and four numbered items.
            theAlarmInfoDictENG.Add(alCode, "AL03\nFail to load motor parameters\nPossible Cause and Treatment：\n1. Parameters in encoder check error(Pn029=0), replace the motor, or use motor parameters in the drive (Pn029=1).\n2. Parameters in drive check error(Pn029=1), write the correct motor parameters to the drive with Lorvebex.\n3. The encoder cable is in poor contact, check and replace the encoder cable.\n4. Incorrect Carrior Freaquecy in motor parameters, check and set the correct carrier frequency.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "電機參數加載失敗");
            theAlarmInfoDictCHT.Add(alCode, "AL03\n電機參數加載失敗\n可能的原囙及處理方灋：\n1. 編碼器存儲的電機參數校騐錯誤（Pn029=0），更換電機或配置爲使用伺服內部存儲的電機參數（Pn029=1）。\n2. 伺服內部存儲的電機參數校騐錯誤（Pn029=1），使用Eservo軟件寫入正確的電機參數到伺服。\n3. 編碼器綫纜接觸不良，檢査接插件、更換編碼器綫纜。\n4. 電機參數中載波頻率設置錯誤，檢査電機參數、設置正確的載波頻率。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 4 is in class 1 in all three languages. Its info has a single numbered cause.
            alCode = 4;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "存储器异常（FLASH）");
            theAlarmInfoDictCHS.Add(alCode, "AL04\n存储器异常（FLASH）\n可能的原因及处理方法：\n1. 伺服驱动器内部元器件故障，更换伺服驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Memory fault (FLASH)");
            theAlarmInfoDictENG.Add(alCode, "AL04\nMemory fault (FLASH)\n\nPossible Cause and Treatment：\n1. The internal components in the drive fail, replace the drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "存儲器異常（FLASH數據校騐錯誤）");
            theAlarmInfoDictCHT.Add(alCode, "AL04\n存儲器異常（FLASH數據校騐錯誤）\n可能的原囙及處理方灋：\n1. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 5 is in class 1. Each of its three info texts holds one numbered item.
            alCode = 5;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "FPGA异常");
            theAlarmInfoDictCHS.Add(alCode, "AL05\nFPGA异常\n可能的原因及处理方法：\n1. 伺服驱动器内部元器件故障，更换伺服驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "FPGA fault");
            theAlarmInfoDictENG.Add(alCode, "AL05\nFPGA fault\n\nPossible Cause and Treatment：\n1. The internal components in the drive fail, replace the drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "FPGA異常");
            theAlarmInfoDictCHT.Add(alCode, "AL05\nFPGA異常\n可能的原囙及處理方灋：\n1. 伺服驅動器內部元器件故障，更換伺服驅動器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Codes 6 and 7 share the same three numbered causes and differ only in the note,
            // which also appears as the second line of each info. Both are in class 1.
            alCode = 6;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "编码器异常1，伺服上电检测不到电机编码器");
            theAlarmInfoDictCHS.Add(alCode, "AL06\n编码器异常1，伺服上电检测不到电机编码器\n可能的原因及处理方法：\n1. 编码器接头接触不良，检查是否有针脚脱落、接触不良等问题，维修或更换接头。\n2. 编码器故障，更换电机。\n3. 编码器线缆故障，检查是否有短路、断路等问题，维修或更换线缆。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Fail to detect the motor encoder");
            theAlarmInfoDictENG.Add(alCode, "AL06\nFail to detect the motor encoder\nPossible Cause and Treatment：\n1. Encoder connector contact is poor, check for pin loss，poor contact, repair or replace the connector.\n2. Encoder failure, replace the motor.\n3. Encoder cable failure, check for short circuits，open circuits, repair or replace the cable.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "編碼器異常1，伺服上電檢測不到電機編碼器");
            theAlarmInfoDictCHT.Add(alCode, "AL06\n編碼器異常1，伺服上電檢測不到電機編碼器\n可能的原囙及處理方灋：\n1. 編碼器接頭接觸不良，檢査是否有針腳脫落、接觸不良等問題，維修或更換接頭。\n2. 編碼器故障，更換電機。\n3. 編碼器綫纜故障，檢査是否有短路、斷路等問題，維修或更換綫纜。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 7 is in class 1. Its cause list matches code 6, and nothing in the code links
            // the two blocks, so keeping them equal means editing both.
            alCode = 7;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "编码器异常2，伺服运行中与电机编码器通信错误");
            theAlarmInfoDictCHS.Add(alCode, "AL07\n编码器异常2，伺服运行中与电机编码器通信错误\n可能的原因及处理方法：\n1. 编码器接头接触不良，检查是否有针脚脱落、接触不良等问题，维修或更换接头。\n2. 编码器故障，更换电机。\n3. 编码器线缆故障，检查是否有短路、断路等问题，维修或更换线缆。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Encoder communication error as servo run");
            theAlarmInfoDictENG.Add(alCode, "AL07\nEncoder communication error as servo run\nPossible Cause and Treatment：\n1. Encoder connector contact is poor, check for pin loss，poor contact, repair or replace the connector.\n2. Encoder failure, replace the motor.\n3. Encoder cable failure, check for short circuits，open circuits, repair or replace the cable.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "編碼器異常2，伺服運行中與電機編碼器通信錯誤");
            theAlarmInfoDictCHT.Add(alCode, "AL07\n編碼器異常2，伺服運行中與電機編碼器通信錯誤\n可能的原囙及處理方灋：\n1. 編碼器接頭接觸不良，檢査是否有針腳脫落、接觸不良等問題，維修或更換接頭。\n2. 編碼器故障，更換電機。\n3. 編碼器綫纜故障，檢査是否有短路、斷路等問題，維修或更換綫纜。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 8 is the first class 2 entry. Its texts name parameter Pn706 with the value 2,
            // which the texts for codes 32 and 33 also mention.
            alCode = 8;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "多圈绝对值编码器圈数溢出");
            theAlarmInfoDictCHS.Add(alCode, "AL08\n多圈绝对值编码器圈数溢出\n可能的原因及处理方法：\n1. 圈数数据超出允许范围，Pn706写2复位圈数后重新归零，确认电机可运动范围。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Multiturn absolute encoder turns data overflow");
            theAlarmInfoDictENG.Add(alCode, "AL08\nMultiturn absolute encoder turns data overflow\nPossible Cause and Treatment：\n1. The turns data exceeds the valid range, Pn706 = 2 to reset, redo homing and check the motion range .");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "多圈絕對值編碼器圈數溢齣");
            theAlarmInfoDictCHT.Add(alCode, "AL08\n多圈絕對值編碼器圈數溢齣\n可能的原囙及處理方灋：\n1. 圈數數據超齣允許範圍，Pn706寫2複位圈數後重新歸零，確認電機可運働範圍。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 9 is in class 2, with two numbered causes in each language.
            alCode = 9;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "伺服参数值错误");
            theAlarmInfoDictCHS.Add(alCode, "AL09\n伺服参数值错误\n可能的原因及处理方法：\n1. 由于伺服故障导致部分参数设定值被异常改变，更换伺服驱动器。\n2. 用户设定了异常参数值，检查参数取值范围及设定值，修正错误参数。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Servo parameter value error");
            theAlarmInfoDictENG.Add(alCode, "AL09\nServo parameter value error\nPossible Cause and Treatment：\n1. Due to servo failure, some parameters are abnormally changed, replace the servo drive.\n2. User set the error value, check the value range and correct the error value.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "伺服參數值錯誤");
            theAlarmInfoDictCHT.Add(alCode, "AL09\n伺服參數值錯誤\n可能的原囙及處理方灋：\n1. 由於伺服故障導緻部分參數設定值被異常改變，更換伺服駈働器。\n2. 用戶設定瞭異常參數值，檢査參數取值範圍及設定值，修正錯誤參數。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 10 is in class 2. Its fourth cause mentions csp mode in all three languages.
            alCode = 10;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "指令脉冲频率过高");
            theAlarmInfoDictCHS.Add(alCode, "AL10\n指令脉冲频率过高\n可能的原因及处理方法：\n1. 伺服实际输入的指令脉冲频率过高，检查并更改频率至允许范围内。\n2. 指令脉冲中混入了噪声信号，采取抗干扰措施。\n3. 指令设备故障，更换指令设备。\n4. 运动模式（csp）的目标位置与实际位置偏差过大导致单次输入脉冲指令过大。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Command pulse frequency is over high");
            theAlarmInfoDictENG.Add(alCode, "AL10\nCommand pulse frequency is over high\nPossible Cause and Treatment：\n1. The actual command pulse frequency is too high, check and change the frequency.\n2. The command pulse is mixed with a noise signal, take some anti-interference methods.\n3. Command equipment failure, replace command equipment.\n4. Position following error is overlarge (csp), result in overlarge pulse command.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "指令脈衝頻率過高");
            theAlarmInfoDictCHT.Add(alCode, "AL10\n指令脈衝頻率過高\n可能的原囙及處理方灋：\n1. 伺服實際輸入的指令脈衝頻率過高，檢査竝更改頻率至允許範圍內。\n2. 指令脈衝中混入瞭譟聲信號，埰取抗乹擾措施。\n3. 指令設俻故障，更換指令設俻。\n4. 運働模式（csp）的目標位置與實際位置偏差過大導緻單次輸入脈衝指令過大。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 11 is in class 2, with one numbered cause in each language.
            alCode = 11;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "驱动器内部NTC异常");
            theAlarmInfoDictCHS.Add(alCode, "AL11\n驱动器内部NTC异常\n可能的原因及处理方法：\n1. 驱动器硬件故障，请尝试断电重启或更换驱动器。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Drive internal NTC fault");
            theAlarmInfoDictENG.Add(alCode, "AL11\nDrive internal NTC fault\nPossible Cause and Treatment：：\n1. Hardware failure of the driver, please try to power down and restart or replace the driver.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "驅動器內部NTC異常");
            theAlarmInfoDictCHT.Add(alCode, "AL11\n驅動器內部NTC異常\n可能的原因及處理方法：\n1. 驅動器硬體故障，請嘗試斷電重啟或更換驅動器。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 12 is in class 1. Its English info puts the cause on the same line as its
            // heading, so splitting on "\n" gives fewer lines than in the Chinese texts.
            alCode = 12;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "编码器类型不匹配");
            theAlarmInfoDictCHS.Add(alCode, "AL12\n编码器类型不匹配\n可能的原因及处理方法：\n1.选择的编码器类型与实际不符，确认编码器类型后重新选择。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Encoder type mismatch");
            theAlarmInfoDictENG.Add(alCode, "AL12\nencoder type does not match\nPossible causes and treatment:1.The selected encoder type does not match the actual encoder type.Select again after confirming the encoder type.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "編碼器類型不匹配");
            theAlarmInfoDictCHT.Add(alCode, "AL12\n編碼器類型不匹配\n可能的原囙及處理方灋：\n1.選擇的編碼器類型與實際不符，確認編碼器類型後重新選擇。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 19 follows code 12 directly, so codes 13 to 18 return "" from every alarm
            // getter. Code 19 is in class 1 and lists seven numbered causes.
            alCode = 19;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "功率模块过载");
            theAlarmInfoDictCHS.Add(alCode, "AL19\n功率模块过载\n可能的原因及处理方法：\n1. 电机与驱动器功率不匹配，确认功率是否匹配。\n2. 电机动力线跟驱动器插头线序接错或松掉，检查驱动器UVW接线。\n3. 机械有冲突。\n4. 带刹车的电机刹车未打开，检查电机抱闸。\n5. 电机超速导致转矩不足，降低运行速度或更换合适的电机。\n6. 伺服系统不稳定产生振动，调整增益及加减速参数。\n7. 编码器故障，检查编码器反馈是否正常。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Power module overload");
            theAlarmInfoDictENG.Add(alCode, "AL19\nPower Module Overload\nPossible Causes and Solutions:\n1. Motor and drive power mismatch, confirm if the power matches.\n2. Incorrect or loose connection of motor power cables and drive plug wire sequence, check the UVW wiring of the drive.\n3. Mechanical conflict.\n4. The brake of the motor with brake is not released, check the motor brake.\n5. Motor overspeed resulting in insufficient torque, reduce operating speed or replace with a suitable motor.\n6. Servo system instability causing vibration, adjust gain and acceleration/deceleration parameters.\n7. Encoder fault, check if the encoder feedback is normal.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "功率模塊過載");
            theAlarmInfoDictCHT.Add(alCode, "AL19\n功率模塊過載\n可能的原因及處理方法：\n1. 電機與驅動器功率不匹配，確認功率是否匹配。\n2. 電機動力綫跟驅動器插頭綫序接錯或鬆掉，檢查驅動器UVW接綫。\n3. 機械有衝突。\n4. 帶剎車的電機剎車未打開，檢查電機抱閘。\n5. 電機超速導緻轉矩不足，降低運行速度或更換合適的電機。\n6. 伺服係統不穩定產生振動，調整增益及加減速參數。\n7. 編碼器故障，檢查編碼器反饋是否正常。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 20 is in class 1. Its info ends with an indented line that names AL20 again.
            alCode = 20;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "伺服主电路异常");
            theAlarmInfoDictCHS.Add(alCode, "AL20\n伺服主电路异常\n可能的原因及处理方法：\n1. 伺服电源输入线和电机动力线短路，检查并更改线路。\n2. 伺服电机动力线短路，检查是否有线路外皮老化、连接点短路等问题。\n3. 伺服主电路故障，更换伺服驱动器。\n   排查方法：从伺服拆除电机动力线，重新上电，伺服接通使能仍报AL20。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Servo main circuit fault");
            theAlarmInfoDictENG.Add(alCode, "AL20\nServo main circuit fault\nPossible Cause and Treatment：\n1. Power input wires and motor power wires are short-circuit, check and optimize the wiring.\n2. Motor power wires are short-circuit, check the wires skin and connection points.\n3. Servo main circuit fails, replace the servo drive.\n   Check: Remove motor power wires from servo, making SON=ON still triggers AL20.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "伺服主電路異常");
            theAlarmInfoDictCHT.Add(alCode, "AL20\n伺服主電路異常\n可能的原囙及處理方灋：\n1. 伺服電源輸入綫和電機働力綫短路，檢査竝更改綫路。\n2. 伺服電機働力綫短路，檢査是否有綫路外皮老化、連接點短路等問題。\n3. 伺服主電路故障，更換伺服駈働器。\n   排査方灋：從伺服拆除電機働力綫，重新上電，伺服接通使能仍報AL20。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 21 is in class 1. Its info cites voltage thresholds and a 60 ms duration as
            // text only; nothing here checks or computes them.
            alCode = 21;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "电源电压过低");
            theAlarmInfoDictCHS.Add(alCode, "AL21\n电源电压过低\n可能的原因及处理方法：\n1. 供电电源的电压过低。\n2. 供电电源容量不足，导致负载增大时电源电压下降。\n3. 控制电源瞬时停电在60ms以上。\n4. 220V驱动器，母线电压低于DC200V。380V驱动器，母线电压低于DC380V。低压直流驱动器，母线电压低于设定值。\n5. 伺服驱动器内部元器件故障，更换伺服驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Power is Under-Voltage");
            theAlarmInfoDictENG.Add(alCode, "AL21\nPower is Under-Voltage\nPossible Cause and Treatment：\n1. Power supply voltage is over low.\n2. Power supply capacity is insufficient, supply voltage drops when the load increases.\n3. Instantaneous power failure of the control power supply is over 60 ms.\n4. 220V drives， bus voltage below DC200V. \n   380V drives， bus voltage below DC380V. \n   Low voltage DC drives， bus voltage below the set value.\n5. Servo internal components fail, replace the servo drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "電源電壓過低");
            theAlarmInfoDictCHT.Add(alCode, "AL21\n電源電壓過低\n可能的原囙及處理方灋：\n1. 供電電源的電壓過低。\n2. 供電電源容量不足，導緻負載增大時電源電壓下降。\n3. 控製電源瞬時停電在60ms以上。\n4. 220V駈働器，母綫電壓低於DC200V。380V駈働器，母綫電壓低於DC380V。低壓直流駈働器，母綫電壓低於設定值。\n5. 伺服駈働器內部元器件故障，更換伺服駈働器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 22 is in class 1. Like code 20, it ends with an indented check line that names
            // its own code.
            alCode = 22;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "过电流");
            theAlarmInfoDictCHS.Add(alCode, "AL22\n过电流\n可能的原因及处理方法：\n1. 电流环增益不匹配，第3方电机需重新整定电流环增益。\n2. 电机动力线（UVW）短路，检查并改正接线。\n3. 由于外来噪声信号的干扰，过流检测电路出现错误，需采取抗干扰措施。\n4. 伺服驱动器内部元器件故障，需更换伺服驱动器。\n   排查方法：从伺服拆除电机动力线，重新上电，伺服接通使能仍报AL22。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Over Current");
            theAlarmInfoDictENG.Add(alCode, "AL22\nOver Current\nPossible Cause and Treatment：\n1. Current loop gain does not match, the motor needs to retuning the current loop gain.\n2. Motor power wires (UVW) short-circuit, check and correct the wiring.\n3. Due to the external noise signal, the over current detection circuit has error,\n   take anti-interference measures.\n4. Servo drive internal componets fault, replace the servo drive.\n   Check: Remove motor power wires from servo, making SON=ON still triggers AL22.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "過電流");
            theAlarmInfoDictCHT.Add(alCode, "AL22\n過電流\n可能的原囙及處理方灋：\n1. 電流環增益不匹配，第3方電機需重新整定電流環增益。\n2. 電機働力綫（UVW）短路，檢査竝改正接綫。\n3. 由於外來譟聲信號的乹擾，過流檢測電路齣現錯誤，需埰取抗乹擾措施。\n4. 伺服駈働器內部元器件故障，需更換伺服駈働器。\n   排査方灋：從伺服拆除電機働力綫，重新上電，伺服接通使能仍報AL22。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 23 is in class 1. Its info goes from the "AL23" line straight to the heading
            // without the note line that most blocks repeat, so callers should not assume the
            // second line is the note.
            alCode = 23;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "过电压");
            theAlarmInfoDictCHS.Add(alCode, "AL23\n可能的原因及处理方法：\n1. 再生制动功率较大，且未使用再生制动电阻，请安装再生制动电阻。\n2. 伺服外置再生制动电阻断线，检查接线及阻值，如果被烧毁则需更换再生制动电阻。\n3. 伺服内置或外部再生制动电阻容量不足，需增加再生制动电阻或增大容量。\n4. 伺服内置再生制动元件断线或故障，联系售后，请专业技术人员处理。。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Over Voltage");
            theAlarmInfoDictENG.Add(alCode, "AL23\nPossible Cause and Treatment：\n1. Regenerative braking power is large and no braking resistor used, install the braking resistor.\n2. External regenerative braking resistor is broken, check the wiring and resistance value,\n   and replace the broken braking resistor.\n3. Internal or external regenerative braking resistor has insufficient capacity, \n   add braking resistor or increase the capacity.\n4. Internal regenerative components fault, replace the servo drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "過電壓");
            theAlarmInfoDictCHT.Add(alCode, "AL23\n可能的原囙及處理方灋：\n1. 再生製働功率較大，且未使用再生製働電阻，請安裝再生製働電阻。\n2. 伺服外置再生製働電阻斷綫，檢査接綫及阻值，如果被燒燬則需更換再生製働電阻。\n3. 伺服內置或外部再生製働電阻容量不足，需增加再生製働電阻或增大容量。\n4. 伺服內置再生製働元件斷綫或故障，聯繫售後，請專業技朮人員處理。。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 24 is in class 1, with four numbered causes in each language.
            alCode = 24;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "主电路元器件过热");
            theAlarmInfoDictCHS.Add(alCode, "AL24\n主电路元器件过热\n可能的原因及处理方法：\n1. 伺服安装环境温度过高，检查环境温度并增加散热措施。\n2. 过载状态下反复使电源ON/OFF，检查运行方法。\n3. 超过密集安装的规格使用，请在规格允许范围内安装。\n4. 伺服内部元器件故障，联系售后，请专业技术人员处理。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Main circuit component over heat");
            theAlarmInfoDictENG.Add(alCode, "AL24\nMain circuit component over heat\nPossible Cause and Treatment：\n1. Servo installation enviroment temperature is too high,\n   check the temperature and increase heat dissipation.\n2. Overload conditions, repeat power supply ON/OFF, check the operation.\n3. Exceeds intensive install specification, please follow the specification.\n4. Internal components fail, replace the servo drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "主電路元器件過熱");
            theAlarmInfoDictCHT.Add(alCode, "AL24\n主電路元器件過熱\n可能的原囙及處理方灋：\n1. 伺服安裝環境溫度過高，檢査環境溫度竝增加散熱措施。\n2. 過載狀態下反複使電源ON/OFF，檢査運行方灋。\n3. 超過密集安裝的規格使用，請在規格允許範圍內安裝。\n4. 伺服內部元器件故障，聯繫售後，請專業技朮人員處理。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 25 stores "" as its class in all three tables, so GetAlarmClass(25) gives the
            // same result as an unknown code.
            alCode = 25;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "散热器过热");
            theAlarmInfoDictCHS.Add(alCode, "AL25\n散热器过热\n可能的原因及处理方法：\n1. 检查散热风扇是否正常运行，转速及风量是否正常，如有异常请更换风扇。\n2. 检查散热通道是否被堵塞，散热空间是否有线缆或异物阻挡，请保证散热通道畅通。\n3. 加强安装环境的通风散热，降低环境温度。\n4. 伺服温度检测电路或元件故障，更换伺服驱动器。");
            theAlarmClassDictCHS.Add(alCode, "");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Radiator over heat");
            theAlarmInfoDictENG.Add(alCode, "AL25\nRadiator over heat\nPossible Cause and Treatment：\n1. Check the cooling fan, ensure speed and air volume, replace the abnormal fan.\n2. Check the heat dissipation space, ensure that the heat dissipation space is unblocked.\n3. Strengthen the heat dissipation of environment, reduce the environment temperature.\n4. Servo temperature detection circuit or component failure, replace the servo drive.");
            theAlarmClassDictENG.Add(alCode, "");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "散熱器過熱");
            theAlarmInfoDictCHT.Add(alCode, "AL25\n散熱器過熱\n可能的原囙及處理方灋：\n1. 檢査散熱風扇是否正常運行，轉速及風量是否正常，如有異常請更換風扇。\n2. 檢査散熱通道是否被堵塞，散熱空間是否有綫纜或異物阻攩，請保証散熱通道暢通。\n3. 加強安裝環境的通風散熱，降低環境溫度。\n4. 伺服溫度檢測電路或元件故障，更換伺服駈働器。");
            theAlarmClassDictCHT.Add(alCode, "");

            // Code 26 is in class 1. Its sixth cause carries an indented confirmation line.
            alCode = 26;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "过载");
            theAlarmInfoDictCHS.Add(alCode, "AL26\n过载\n可能的原因及处理方法：\n1. 机械冲突导致电机运动异常受阻，请检查限位信号、运动过程及控制参数，避免异常机械碰撞。\n2. 伺服参数不合适导致系统产生异常振动，请调整增益及加减速参数。\n3. 电机超速导致转矩不足，降低运行速度或更换合适的电机。\n4. 带抱闸的电机抱闸未打开，检查抱闸电源、接线、控制信号是否正常。\n5. 电机动力线（UVW）连接线序错误或连接松动，检查动力线连接线序及可靠性。\n6. 编码器故障，更换伺服电机。\n   确认方法：伺服使能断开状态下，用外力使电机转动，反馈脉冲累积数值不与轴位置成比例变化，数字混乱或异常突变。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Overload");
            theAlarmInfoDictENG.Add(alCode, "AL26\nOverload\nPossible Cause and Treatment：\n1. Mechanical conflict block the motor, check limit signals, motion process and parameters,\n   avoid abnormal mechanical collision.\n2. Improper parameters cause abnormal vibration, tune the gain and acc/dec parameters.\n3. Motor overspeed leads to insufficient torque, reduce operating speed or replace a suitable motor.\n4. Motor brake is not released, check the brake power supply, wiring and control signal.\n5. Motor power wires (UVW) sequence is wrong, or connection loose, check UVW connection sequence and reliability..\n6. Motor encoder fault, relace the motor.\n   Ensure method: Make servo SON=OFF, then rotate the motor shaft with external force,\n   the feedback pulse cumulative value does not change in proportion to the shaft position");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "過載");
            theAlarmInfoDictCHT.Add(alCode, "AL26\n過載\n可能的原囙及處理方灋：\n1. 機械衝突導緻電機運働異常受阻，請檢査限位信號、運働過程及控製參數，避免異常機械踫撞。\n2. 伺服參數不合適導緻係統産生異常振働，請調整增益及加減速參數。\n3. 電機超速導緻轉矩不足，降低運行速度或更換合適的電機。\n4. 帶抱閘的電機抱閘未打開，檢査抱閘電源、接綫、控製信號是否正常。\n5. 電機働力綫（UVW）連接綫序錯誤或連接鬆働，檢査働力綫連接綫序及可靠性。\n6. 編碼器故障，更換伺服電機。\n   確認方灋：伺服使能斷開狀態下，用外力使電機轉働，反餽脈衝纍積數值不與軸位置成比例變化，數字混亂或異常突變。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 27 is in class 1. Its info puts the two halves of the note on separate lines.
            alCode = 27;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "过再生，再生制动功率超过最大允许值");
            theAlarmInfoDictCHS.Add(alCode, "AL27\n过再生\n再生制动功率超过最大允许值\n可能的原因及处理方法：\n1. 再生制动相关参数设定错误，检查并改正再生制动相关参数。\n2. 再生制动电阻未连接，检查并正确连接再生制动电阻。\n3. 高频度或连续再生制动运行，导致再生制动电流超过最大允许值，优化运行控制或更换更大容量再生制动电阻。\n4. 外置再生制动电阻故障，更换再生制动电阻。\n5. 内置再生制动电阻故障，更换伺服驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Over-regenerative, the regenerative braking power exceeds the maximum value");
            theAlarmInfoDictENG.Add(alCode, "AL27\nOver-regenerative\nThe regenerative braking power exceeds the maximum value\nPossible Cause and Treatment：\n1. Check and correct the parameters that related to regenerative braking.\n2. Regenerative braking resistor is not connected, connect the resistor.\n3. High frequency or continuous regenerative braking operation,\n   causing the braking current exceeds the maximum value,\n   optimize the control method or install a larger resistor.\n4. External regenerative braking resistor fault, replace the resistor.\n5. Internal regenerative braking resistor fault, replace the servo drive.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "過再生，再生製働功率超過最大允許值");
            theAlarmInfoDictCHT.Add(alCode, "AL27\n過再生\n再生製働功率超過最大允許值\n可能的原囙及處理方灋：\n1. 再生製働相關參數設定錯誤，檢査竝改正再生製働相關參數。\n2. 再生製働電阻未連接，檢査竝正確連接再生製働電阻。\n3. 高頻度或連續再生製働運行，導緻再生製働電流超過最大允許值，優化運行控製或更換更大容量再生製働電阻。\n4. 外置再生製働電阻故障，更換再生製働電阻。\n5. 內置再生製働電阻故障，更換伺服駈働器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 28 is in class 2 and has eight numbered causes, the most of any block.
            alCode = 28;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "位置误差过大，实际位置与指令位置的偏差超过最大允许值");
            theAlarmInfoDictCHS.Add(alCode, "AL28\n位置误差过大，实际位置与指令位置的偏差超过最大允许值\n可能的原因及处理方法：\n1. 调整位置环增益参数，增大伺服系统刚性。\n2. 运动过程的加减速时间过短，优化控制方法、增大加减速时间。\n3. 正向或反向转矩限制太小，增大转矩限制值。\n4. 电源电压下降导致转矩无法启动，检查电源容量，更换转矩输出更大的电机。\n5. 伺服使能状态下由于外力使电机轴转动，增大转矩限制值，减小负载，或更改转矩输出更大的电机。\n6. 伺服UVW输出与电机UVW输入不对应，检查并改正接线。\n7. 机械冲突导致电机运动受阻，检查限位信号、优化控制过程。\n8. 电机编码器故障，更换电机。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "The position error is too large");
            theAlarmInfoDictENG.Add(alCode, "AL28\nThe position error is too large\nError between actual and command postion exceeds the maximum value\nPossible Cause and Treatment：\n1. Adjust position loop gain parameters to increase the rigidity of servo system.\n2. The acc/dec time is too short, optimize the control method， increase the acc/dec time.\n3. The forward or reverse torque limit is too small, increase the torque limit value.\n4. Due power supply voltage drop, servo can't output torque, \n   check the power supply capacity, replace the motor with a larger torque.\n5. External force rotates the motor shaft while servo SON=ON, increase the limit torque,\n   decrease the motor load, or replace the motor with a larger torque.\n6. Servo UVW output does not match the motor UVW input, check and correct the wiring.\n7. Mechanical conflict block the motor, check limit signals, motion process and parameters,\n   avoid abnormal mechanical collision.\n8. Motor encoder fault，replace the motor.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "位置誤差過大，實際位置與指令位置的偏差超過最大允許值");
            theAlarmInfoDictCHT.Add(alCode, "AL28\n位置誤差過大，實際位置與指令位置的偏差超過最大允許值\n可能的原囙及處理方灋：\n1. 調整位置環增益參數，增大伺服係統剛性。\n2. 運働過程的加減速時間過短，優化控製方灋、增大加減速時間。\n3. 正嚮或反嚮轉矩限製太小，增大轉矩限製值。\n4. 電源電壓下降導緻轉矩無灋啓働，檢査電源容量，更換轉矩輸齣更大的電機。\n5. 伺服使能狀態下由於外力使電機軸轉働，增大轉矩限製值，減小負載，或更改轉矩輸齣更大的電機。\n6. 伺服UVW輸齣與電機UVW輸入不對應，檢査竝改正接綫。\n7. 機械衝突導緻電機運働受阻，檢査限位信號、優化控製過程。\n8. 電機編碼器故障，更換電機。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 29 is in class 2. Codes 30 and 31 are not loaded and return "".
            alCode = 29;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "过速，转速超过了瞬时最大允许速度");
            theAlarmInfoDictCHS.Add(alCode, "AL29\n过速，转速超过了瞬时最大允许速度\n可能的原因及处理方法：\n1. 脉冲输入指令频率过高，请降低脉冲输入指令的频率。\n2. 加减速时间过小导致超调过大，请增大加减速时间。\n3. 伺服增益参数不合适导致系统不稳定，请调整增益参数。\n4. 电子齿轮比过大，检查并减小电子齿轮比。\n5. 电机编码器故障，更换电机。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Overspeed");
            theAlarmInfoDictENG.Add(alCode, "AL29\nOverspeed\nPossible Cause and Treatment：\n1. Frequency of the pulse input command is too high, decrease the frequency of the pulse command.\n2. The acc/dec time is too small, causing the overshoot is too large, increase the acc/dec time\n3. Improper servo gain paramters, causing system vabriation , adjust the gain parameters.\n3. The gear ratio is too large, check and decrease the gear ratio.\n3. Motor encoder fault, replace the motor.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "過速，轉速超過瞭瞬時最大允許速度");
            theAlarmInfoDictCHT.Add(alCode, "AL29\n過速，轉速超過瞭瞬時最大允許速度\n可能的原囙及處理方灋：\n1. 脈衝輸入指令頻率過高，請降低脈衝輸入指令的頻率。\n2. 加減速時間過小導緻超調過大，請增大加減速時間。\n3. 伺服增益參數不合適導緻係統不穩定，請調整增益參數。\n4. 電子齒輪比過大，檢査竝減小電子齒輪比。\n5. 電機編碼器故障，更換電機。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Codes 32 and 33 share the same four causes and differ by the battery voltage in
            // their notes, 2.5 V and 3.1 V. Both are in class 2.
            alCode = 32;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "电池报警，多圈绝对值编码器电池电压低于2.5V");
            theAlarmInfoDictCHS.Add(alCode, "AL32\n电池报警，多圈绝对值编码器电池电压低于2.5V\n可能的原因及处理方法：\n1. 未安装电池，请正确安装编码器电池。\n2. 第1次安装或更换了电池，Pn706写2复位编码器。\n3. 使用万用表测量电池电压，如电压过低请更换新电池。\n4. 电池接线不良，检查接线并确保连接可靠。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Battery alarm, encoder battery voltage below 2.5V");
            theAlarmInfoDictENG.Add(alCode, "AL32\nBattery alarm, encoder battery voltage below 2.5V\nPossible Cause and Treatment：\n1. Battery is not installed, install the encoder battery correctly.\n2. Battery installed firt time or replaced, write Pn706=2 to reset the encoder.\n3. Measure the battery voltage, if the voltage is too low, replace it with a new one.\n4. Battery wiring is poor, check the wiring and ensure the connection is reliable.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "電池報警，多圈絕對值編碼器電池電壓低於2.5V");
            theAlarmInfoDictCHT.Add(alCode, "AL32\n電池報警，多圈絕對值編碼器電池電壓低於2.5V\n可能的原囙及處理方灋：\n1. 未安裝電池，請正確安裝編碼器電池。\n2. 第1次安裝或更換瞭電池，Pn706寫2複位編碼器。\n3. 使用萬用錶測量電池電壓，如電壓過低請更換新電池。\n4. 電池接綫不良，檢査接綫竝確保連接可靠。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 33 is in class 2. Its English and Chinese cause lists match those of code 32
            // word for word.
            alCode = 33;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "电池警告，多圈绝对值编码器电池电压低于3.1V");
            theAlarmInfoDictCHS.Add(alCode, "AL33\n电池警告，多圈绝对值编码器电池电压低于3.1V\n可能的原因及处理方法：\n1. 未安装电池，请正确安装编码器电池。\n2. 第1次安装或更换了电池，Pn706写2复位编码器。\n3. 使用万用表测量电池电压，如电压过低请更换新电池。\n4. 电池接线不良，检查接线并确保连接可靠。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Battery warning, encoder battery voltage below 3.1V");
            theAlarmInfoDictENG.Add(alCode, "AL33\nBattery warning, encoder battery voltage below 3.1V\nPossible Cause and Treatment：\n1. Battery is not installed, install the encoder battery correctly.\n2. Battery installed firt time or replaced, write Pn706=2 to reset the encoder.\n3. Measure the battery voltage, if the voltage is too low, replace it with a new one.\n4. Battery wiring is poor, check the wiring and ensure the connection is reliable.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "電池警告，多圈絕對值編碼器電池電壓低於3.1V");
            theAlarmInfoDictCHT.Add(alCode, "AL33\n電池警告，多圈絕對值編碼器電池電壓低於3.1V\n可能的原囙及處理方灋：\n1. 未安裝電池，請正確安裝編碼器電池。\n2. 第1次安裝或更換瞭電池，Pn706寫2複位編碼器。\n3. 使用萬用錶測量電池電壓，如電壓過低請更換新電池。\n4. 電池接綫不良，檢査接綫竝確保連接可靠。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 34 stores "" as its class in all three tables, like codes 25, 52 and 55.
            alCode = 34;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "相电流过流，检测到相间电流超过功率模块设定阈值");
            theAlarmInfoDictCHS.Add(alCode, "AL34\n相电流过流，检测到相间电流超过功率模块设定阈值\n可能的原因及处理方法：\n1. 运动过程中负载转矩突然增大，检查机械结构。\n2. 电机动力线线缆接触不良，检查接线端子，紧固松动的连接。\n3. 电机动力线UVW短路，检查接线端子、更换电机动力线缆。\n4. 电机故障，更换电机。");
            theAlarmClassDictCHS.Add(alCode, "");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Phase overcurrent");
            theAlarmInfoDictENG.Add(alCode, "AL34\nPhase overcurrent, the phase current exceeds power module's threshold\nPossible Cause and Treatment：\n1. Load torque suddenly rise during movement, check the mechanical device.\n2. Motor power cable in poor contact, check and tighten the loose connection.\n3. Motor power cable UVW short circuit, check and replace the motor power cable.\n4. Motor fault, replace the motor.");
            theAlarmClassDictENG.Add(alCode, "");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "相電流過流，檢測到相間電流超過功率模塊設定閾值");
            theAlarmInfoDictCHT.Add(alCode, "AL34\n相電流過流，檢測到相間電流超過功率模塊設定閾值\n可能的原囙及處理方灋：\n1. 運働過程中負載轉矩突然增大，檢査機械結搆。\n2. 電機働力綫綫纜接觸不良，檢査接綫端子，緊固鬆働的連接。\n3. 電機働力綫UVW短路，檢査接綫端子、更換電機働力綫纜。\n4. 電機故障，更換電機。");
            theAlarmClassDictCHT.Add(alCode, "");

            // Code 36 is in class 2. Its info lists hexadecimal object indices as plain text. Code
            // 35 is not loaded.
            alCode = 36;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "归零模式运行错误");
            theAlarmInfoDictCHS.Add(alCode, "AL36\n归零模式运行错误\n可能的原因及处理方法：\n基于EtherCAT或CANopen的归零模式（hm）\n1. 归零模式启动前，参数检查错误。\n   请确保以下对象设定值有效：0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n2. 搜索到零点信号后，电机抖动过大，无法到达零速，最终触发超时错误。\n   调整伺服增益，使运行平稳。调整归零到位范围和到位超时时间。\n3. 归零搜索过程中，触发限位保护。\n   检查归零方法的运动方向与限位信号之间的对应关系，避免正/反限位信号安装方向错误。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Homing error");
            theAlarmInfoDictENG.Add(alCode, "AL36\nHoming error\nPossible Cause and Treatment：\nHoming mode base on EtherCAT or CANopen\n1. Homing parameters check error.\n   Check these objects: 0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n2. After the home position detected, the motor shakes,\n   unable to reach the zero speed, and finally triggers a timeout error.\n   Adjust servo gain, make motion smoothly, or adjust in position range and tiemout\n3. During homing motion, position limitation triggered.\n   Check motion direction and position limit signals direction.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "歸零模式運行錯誤");
            theAlarmInfoDictCHT.Add(alCode, "AL36\n歸零模式運行錯誤\n可能的原囙及處理方灋：\n基於EtherCAT或CANopen的歸零模式（hm）\n1. 歸零模式啓働前，參數檢査錯誤。\n   請確保以下對象設定值有傚：0x6098、0x6099、0x609A、0x6085、0x60C5、0x60C6、0x607F、0x6080\n2. 搜索到零點信號後，電機抖働過大，無灋到達零速，最終觸髮超時錯誤。\n   調整伺服增益，使運行平穩。調整歸零到位範圍和到位超時時間。\n3. 歸零搜索過程中，觸髮限位保護。\n   檢査歸零方灋的運働方嚮與限位信號之間的對應關係，避免正/反限位信號安裝方嚮錯誤。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Code 37 is in class 2. Its texts name the 607Dh subindices and parameters Pn496 and
            // Pn498 as plain text.
            alCode = 37;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "软件限位参数错误");
            theAlarmInfoDictCHS.Add(alCode, "AL37\n软件限位参数错误\n可能的原因及处理方法：\n1. 软件正向限位值小于反向限位值。\n   总线控制模式下，请检查607Dh:00h/607Dh:01h的设定值; 非总线控制模式下，请检查Pn496、Pn498。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Software position limit parameters error");
            theAlarmInfoDictENG.Add(alCode, "AL37\nSoftware position limit parameters error\nPossible Cause and Treatment：：\n1. Positive software position limit value is less than negative negative software position limit value\n   In bus control mode，check 607Dh:00h/607Dh:01h settings; In other mode，check Pn496、Pn498.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "軟體限位參數錯誤");
            theAlarmInfoDictCHT.Add(alCode, "AL37\n軟體限位參數錯誤\n可能的原因及處理方法：\n1. 軟體正向限位值小於反向限位值。\n   總線控制模式下，請檢查607Dh：00h/607Dh：01h的設定值; 非總線控制模式下，請檢查Pn496、Pn498。");
            theAlarmClassDictCHT.Add(alCode, "2類");

            // Codes 40 to 44 form a run of class 1 entries, and codes 38 and 39 are not loaded.
            alCode = 40;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "STO 5V电源异常");
            theAlarmInfoDictCHS.Add(alCode, "AL40\nSTO 5V电源异常\n可能的原因及处理方法：\n1. 驱动器硬件故障，请尝试断电重启或更换驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "The STO 5V power supply fault");
            theAlarmInfoDictENG.Add(alCode, "AL40\nThe STO 5V power supply fault\nPossible Cause and Treatment：：\n1. Hardware failure of the driver, please try to power down and restart or replace the driver.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "STO 5V電源異常");
            theAlarmInfoDictCHT.Add(alCode, "AL40\nSTO 5V電源異常\n可能的原因及處理方法：\n1. 驅動器硬體故障，請嘗試斷電重啟或更換驅動器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 41 is in class 1, with a single numbered item in each language.
            alCode = 41;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "两个STO输入电平不同");
            theAlarmInfoDictCHS.Add(alCode, "AL41\n两个STO输入电平不同\n可能的原因及处理方法：\n1. 检查STO1、STO2的电源和接线。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "The input voltage levels of the two STOs are different");
            theAlarmInfoDictENG.Add(alCode, "AL41\nThe input voltage levels of the two STOs are different\nPossible Cause and Treatment：：\n1. Check STO1、STO2 power supply and wiring.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "兩個STO輸入電平不同");
            theAlarmInfoDictCHT.Add(alCode, "AL41\n兩個STO輸入電平不同\n可能的原因及處理方法：\n1. 檢查STO1、STO2電源和接線。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Codes 42 and 43 are both in class 1 and differ only in the enable state named in
            // their notes.
            alCode = 42;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "接通使能时缓冲芯片输出异常");
            theAlarmInfoDictCHS.Add(alCode, "AL42\n接通使能时缓冲芯片输出异常\n可能的原因及处理方法：\n1. 驱动器硬件故障，请尝试断电重启或更换驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "When SON on, the buffer chip output is fault");
            theAlarmInfoDictENG.Add(alCode, "AL42\nWhen SON on, the buffer chip output is fault\nPossible Cause and Treatment：：\n1. Hardware failure of the driver, please try to power down and restart or replace the driver.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "接通使能時緩衝晶片輸出異常");
            theAlarmInfoDictCHT.Add(alCode, "AL42\n接通使能時緩衝晶片輸出異常\n可能的原因及處理方法：\n1. 驅動器硬體故障，請嘗試斷電重啟或更換驅動器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 43 is in class 1. Its info matches code 42 apart from the note line.
            alCode = 43;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "断开使能时缓冲芯片输出异常");
            theAlarmInfoDictCHS.Add(alCode, "AL43\n断开使能时缓冲芯片输出异常\n可能的原因及处理方法：\n1. 驱动器硬件故障，请尝试断电重启或更换驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "When SON off, the buffer chip output is fault");
            theAlarmInfoDictENG.Add(alCode, "AL43\nWhen SON off, the buffer chip output is fault\nPossible Cause and Treatment：：\n1. Hardware failure of the driver, please try to power down and restart or replace the driver.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "斷開使能時緩衝晶片輸出異常");
            theAlarmInfoDictCHT.Add(alCode, "AL43\n斷開使能時緩衝晶片輸出異常\n可能的原因及處理方法：\n1. 驅動器硬體故障，請嘗試斷電重啟或更換驅動器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 44 is in class 1. Its English info numbers its items differently from the
            // Chinese texts.
            alCode = 44;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "STO安全功能");
            theAlarmInfoDictCHS.Add(alCode, "AL44\nSTO安全功能\n可能的原因及处理方法：\n1. 两路STO同时断开，触发STO。\n2. 检查STO供电及接线。\n3. 驱动器硬件故障，请尝试断电重启或更换驱动器。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "STO safety");
            theAlarmInfoDictENG.Add(alCode, "AL44\nSTO safety\nPossible Cause and Treatment：：\n1. \n2. Check STO power supply and wiring.\n1. Hardware failure of the driver, please try to power down and restart or replace the driver.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "STO安全功能");
            theAlarmInfoDictCHT.Add(alCode, "AL44\nSTO安全功能\n可能的原因及處理方法：\n1. 兩路STO同時斷開，觸發STO。\n2. 檢查STO供電及接線。\n3. 驅動器硬體故障，請嘗試斷點重啟或更換驅動器。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 50 has a non-numeric class label, meaning emergency stop, in each language.
            // Codes 45 to 49 are not loaded.
            alCode = 50;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "伺服紧急停止");
            theAlarmInfoDictCHS.Add(alCode, "AL50\n伺服紧急停止\n可能的原因及处理方法：\n1. EMG信号有效，确认安全后复位EMG信号，解除紧急停止。");
            theAlarmClassDictCHS.Add(alCode, "急停");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Servo emergency stop");
            theAlarmInfoDictENG.Add(alCode, "AL50\nServo emergency stop\nPossible Cause and Treatment：\n1. EMG signal is active, confirm safety, reset EMG to release the emergency stop.");
            theAlarmClassDictENG.Add(alCode, "emergency stop");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "伺服緊急停止");
            theAlarmInfoDictCHT.Add(alCode, "AL50\n伺服緊急停止\n可能的原囙及處理方灋：\n1. EMG信號有傚，確認安全後複位EMG信號，解除緊急停止。");
            theAlarmClassDictCHT.Add(alCode, "急停");

            // Codes 51 and 57 share the class label "超程", or "overrun" in English. They differ by
            // the limit signal they name: LSP here and LSN in code 57.
            alCode = 51;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "正向行程限位警告");
            theAlarmInfoDictCHS.Add(alCode, "AL51\n正向行程限位警告\n可能的原因及处理方法：\n1. 限位信号（LSP）有效，触发限位保护。复位机械，检查运动范围。");
            theAlarmClassDictCHS.Add(alCode, "超程");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Position limit warning (LSP)");
            theAlarmInfoDictENG.Add(alCode, "AL51\nPosition limit warning (LSP)\nPossible Cause and Treatment：\n1. Position limit signals (LSP) active. Reset machine and check motion range.");
            theAlarmClassDictENG.Add(alCode, "overrun");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "正嚮行程限位警告");
            theAlarmInfoDictCHT.Add(alCode, "AL51\n正嚮行程限位警告\n可能的原囙及處理方灋：\n1. 限位信號（LSP）有傚，觸髮限位保護。複位機械，檢査運働範圍。");
            theAlarmClassDictCHT.Add(alCode, "超程");

            // Code 52 stores "" as its class in all three tables.
            alCode = 52;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "动力电源缺相");
            theAlarmInfoDictCHS.Add(alCode, "AL52\n动力电源缺相\n可能的原因及处理方法：\n1. 三相动力电源缺相，检查动力电源接线端子，或使用万用表检查。");
            theAlarmClassDictCHS.Add(alCode, "");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Power supply phase loss");
            theAlarmInfoDictENG.Add(alCode, "AL52\nPower supply phase loss\nPossible Cause and Treatment：\n1. Three-phase power supply phase loss, check the wires, or measure with the multimeter.");
            theAlarmClassDictENG.Add(alCode, "");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "働力電源缺相");
            theAlarmInfoDictCHT.Add(alCode, "AL52\n働力電源缺相\n可能的原囙及處理方灋：\n1. 三相働力電源缺相，檢査働力電源接綫端子，或使用萬用錶檢査。");
            theAlarmClassDictCHT.Add(alCode, "");

            // Code 55 stores "" as its class, and codes 53 and 54 are not loaded.
            alCode = 55;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "主电路OFF警告");
            theAlarmInfoDictCHS.Add(alCode, "AL55\n主电路OFF警告\n可能的原因及处理方法：\n1. 主电路电源电压过低或未连接，检查并正确连接伺服动力电源。");
            theAlarmClassDictCHS.Add(alCode, "");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Main circuit OFF");
            theAlarmInfoDictENG.Add(alCode, "AL55\nMain circuit OFF\nPossible Cause and Treatment：\n1. Main circuit power supply is low or disconnected, check and connect the main power.");
            theAlarmClassDictENG.Add(alCode, "");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "主電路OFF警告");
            theAlarmInfoDictCHT.Add(alCode, "AL55\n主電路OFF警告\n可能的原囙及處理方灋：\n1. 主電路電源電壓過低或未連接，檢査竝正確連接伺服働力電源。");
            theAlarmClassDictCHT.Add(alCode, "");

            // Code 56 is in class 1. Its texts describe communication over EtherCAT.
            alCode = 56;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "EtherCAT总线通信错误");
            theAlarmInfoDictCHS.Add(alCode, "AL56\nEtherCAT总线通信错误\n可能的原因及处理方法：\n1. EtherCAT总线通信过程中，网线断开。\n2. EtherCAT总线接口接触不良，请检查网线端子是否插到位，连接是否可靠。\n3. EtherCAT总线通信周期配置过小，主站运行异常，引起从站错误。");
            theAlarmClassDictCHS.Add(alCode, "1类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "EtherCAT communication error");
            theAlarmInfoDictENG.Add(alCode, "AL56\nEtherCAT communication error\nPossible Cause and Treatment：\n1. During EtherCAT bus communication, the cable is disconnected.\n2. Cable port is in poor contact, check the connection.\n3. EtherCAT cycle time is too small, the master failure causes slave errors.");
            theAlarmClassDictENG.Add(alCode, "1 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "EtherCAT縂綫通信錯誤");
            theAlarmInfoDictCHT.Add(alCode, "AL56\nEtherCAT縂綫通信錯誤\n可能的原囙及處理方灋：\n1. EtherCAT縂綫通信過程中，網綫斷開。\n2. EtherCAT縂綫接口接觸不良，請檢査網綫端子是否插到位，連接是否可靠。\n3. EtherCAT縂綫通信週朞配置過小，主站運行異常，引起從站錯誤。");
            theAlarmClassDictCHT.Add(alCode, "1類");

            // Code 57 is the LSN counterpart of code 51, with the same class label. Its English
            // note uses full-width parentheses.
            alCode = 57;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "反向行程限位警告");
            theAlarmInfoDictCHS.Add(alCode, "AL57\n反向行程限位警告\n可能的原因及处理方法：\n1. 限位信号（LSN）有效，触发限位保护。复位机械，检查运动范围。");
            theAlarmClassDictCHS.Add(alCode, "超程");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Position limit warning （LSN）");
            theAlarmInfoDictENG.Add(alCode, "AL57\nPosition limit warning （LSN）\nPossible Cause and Treatment：\n1. Position limit signals (LSN) active. Reset machine and check motion range.");
            theAlarmClassDictENG.Add(alCode, "overrun");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "反嚮行程限位警告");
            theAlarmInfoDictCHT.Add(alCode, "AL57\n反嚮行程限位警告\n可能的原囙及處理方灋：\n1. 限位信號（LSN）有傚，觸髮限位保護。複位機械，檢査運働範圍。");
            theAlarmClassDictCHT.Add(alCode, "超程");

            // Code 60 is the last block. Codes 58, 59 and everything above 60 return "" from every
            // alarm getter.
            alCode = 60;
            //简体中文
            theAlarmNoteDictCHS.Add(alCode, "多段定位参数错误警告");
            theAlarmInfoDictCHS.Add(alCode, "AL60\n多段定位参数错误警告\n可能的原因及处理方法：\n1. 检查多段定位参数表，修改错误参数。");
            theAlarmClassDictCHS.Add(alCode, "2类");

            //英文
            theAlarmNoteDictENG.Add(alCode, "Multiple points positioning parameter error warning");
            theAlarmInfoDictENG.Add(alCode, "AL60\nMultiple points positioning parameter error\nPossible Cause and Treatment：\n1. Check the multiple points positioning parameters, fix the error settings.");
            theAlarmClassDictENG.Add(alCode, "2 class");

            //繁体中文
            theAlarmNoteDictCHT.Add(alCode, "多段定位參數錯誤警告");
            theAlarmInfoDictCHT.Add(alCode, "AL60\n多段定位參數錯誤警告\n可能的原因及處理方法：\n1. 檢查多段定位參數表，修改錯誤參數。");
            // The last Add completes the 38 codes in each of the nine dictionaries. Nothing writes
            // to them after the static constructor returns.
            theAlarmClassDictCHT.Add(alCode, "2類");

        }
        #endregion
    }
}
