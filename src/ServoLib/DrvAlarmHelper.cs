/*
 * Caches alarm texts for two drive series so callers can look up an alarm code without calling the
 * per-series sources each time. The static constructor creates five dictionaries and fills them
 * from DrvAlarm300 and DrvAlarm700 for codes 0 through 99. This happens before any getter can run,
 * and nothing in this class changes the dictionaries afterwards. Each public getter reads one
 * dictionary and returns the empty string for a code outside that range.
 */
using System;
using System.Collections.Generic;
using ServoLib.DrvAlarm;

namespace ServoLib
{
    /// <summary>
    /// 驱动器全局辅助类, 
    /// 报警的提示
    /// </summary>
    public static class DrvAlarmHelper
    {
        #region 全局变量

        /// <summary>
        /// 警告，无效信号查询表;300系列
        /// </summary>
        private static Dictionary<UInt16, string> theAlarmNoteDict_300;
        /// <summary>
        /// Companion to the note table above, keyed by the same codes 0..99 but filled from
        /// DrvAlarm300.GetAlarmInfo.
        /// </summary>
        private static Dictionary<UInt16, string> theAlarmInfoDict_300;
        /// <summary>
        /// 警告，无效信号查询表;700系列
        /// </summary>
        private static Dictionary<UInt16, string> theAlarmNoteDict_700;
        private static Dictionary<UInt16, string> theAlarmInfoDict_700;
        /// <summary>
        /// Only the 700 series has a class table; there is no 300-series counterpart or getter.
        /// </summary>
        private static Dictionary<UInt16, string> theAlarmClassDict_700;
        #endregion 全局变量

        /// <summary>
        /// Returns the cached note. For example, code 150 was never loaded because the loader stops
        /// at 99, so it yields an empty string rather than a KeyNotFoundException. A null returned
        /// by the source during loading is stored and returned as is, since the fallback only
        /// covers absent keys.
        /// </summary>
        public static string GetAlarmNote300(UInt16 alarmCode)
        {
            if (theAlarmNoteDict_300.ContainsKey(alarmCode))
            {
                return theAlarmNoteDict_300[alarmCode];
            }
            else
            {
                return "";
            }
        }

        public static string GetAlarmInfo300(UInt16 alarmCode)
        {
            if (theAlarmInfoDict_300.ContainsKey(alarmCode))
            {
                return theAlarmInfoDict_300[alarmCode];
            }
            else
            {
                return "";
            }
        }

        public static string GetAlarmNote700(UInt16 alarmCode)
        {
            if (theAlarmNoteDict_700.ContainsKey(alarmCode))
            {
                return theAlarmNoteDict_700[alarmCode];
            }
            else
            {
                return "";
            }
        }

        public static string GetAlarmInfo700(UInt16 alarmCode)
        {
            if (theAlarmInfoDict_700.ContainsKey(alarmCode))
            {
                return theAlarmInfoDict_700[alarmCode];
            }
            else
            {
                return "";
            }
        }

        public static string GetAlarmClass700(UInt16 alarmCode)
        {
            if (theAlarmClassDict_700.ContainsKey(alarmCode))
            {
                return theAlarmClassDict_700[alarmCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Runs once, on first use of the class. The dictionaries must exist before the loaders
        /// call Add. An exception thrown by any source call here makes every later access to the
        /// class fail with TypeInitializationException.
        /// </summary>
        static DrvAlarmHelper()
        {
            theAlarmNoteDict_300 = new Dictionary<UInt16, string>();
            theAlarmInfoDict_300 = new Dictionary<UInt16, string>();
            theAlarmNoteDict_700 = new Dictionary<UInt16, string>();
            theAlarmInfoDict_700 = new Dictionary<UInt16, string>();
            theAlarmClassDict_700 = new Dictionary<UInt16, string>();
            LoadAlarm_300();
            LoadAlarm_700();
        }

        #region 初始化

        /// <summary>
        /// 载入ASC300系列警告
        /// </summary>
        private static void LoadAlarm_300()
        {
            String strAlarmNote = "";
            String strAlarmInfo = "";
            UInt16 work;
            // The UInt16 counter runs 0..99, giving exactly 100 unique keys per table, so Add
            // never meets a duplicate.
            for (work = 0; work < 100; work++)
            {
                strAlarmNote = DrvAlarm300.GetAlarmNote(work);
                theAlarmNoteDict_300.Add(work, strAlarmNote);
            }

            for (work = 0; work < 100; work++)
            {
                strAlarmInfo = DrvAlarm300.GetAlarmInfo(work);
                theAlarmInfoDict_300.Add(work, strAlarmInfo);
            }
        }

        /// <summary>
        /// 载入ASC文本到内存， ASC700;
        /// </summary>
        private static void LoadAlarm_700()
        {
            String strAlarmNote = "";
            String strAlarmInfo = "";
            String strAlarmClass = "";
            UInt16 work;
            for (work = 0; work < 100; work++)
            {

                strAlarmNote = DrvAlarm700.GetAlarmNote(work);
                theAlarmNoteDict_700.Add(work, strAlarmNote);
            }

            for (work = 0; work < 100; work++)
            {

                strAlarmInfo = DrvAlarm700.GetAlarmInfo(work);
                theAlarmInfoDict_700.Add(work, strAlarmInfo);
            }
            // This is the third pass over the same 100 codes. The passes fill separate tables, so
            // their order does not change any lookup result.
            for (work = 0; work < 100; work++)
            {

                strAlarmClass = DrvAlarm700.GetAlarmClass(work);
                theAlarmClassDict_700.Add(work, strAlarmClass);
            }
        }
        #endregion 初始化 
    }
}
