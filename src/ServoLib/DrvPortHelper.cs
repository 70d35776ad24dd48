/*
 * Caches function-name texts for drive I/O terminal codes of two series, so a code can be turned
 * into text by a dictionary lookup. The static constructor allocates six tables for the 300 series
 * and eight for the 700 series. It then fills each table with codes 0 through 99 from DrvPort300
 * and DrvPort700. The 700 series adds VDI and VDO tables that the 300 series lacks. Every public
 * getter reads exactly one table and returns the empty string for any code it does not hold, and
 * no member of this class writes the tables after construction.
 */
using System;
using System.Collections.Generic;
using ServoLib.DrvPort;

namespace ServoLib
{
    /// <summary>
    /// Holds fourteen independent tables. Each is filled from its own source method, so a lookup
    /// must go through the getter that matches the series, direction and terminal group.
    /// </summary>
    public static class DrvPortHelper
    {
        #region 全局变量

        #region ASC300
        /// <summary>
        /// 输入端子P
        /// </summary>
        private static Dictionary<UInt16, string> di_PFuncNoteDict_300;
        /// <summary>
        /// 输入端子S
        /// </summary>
        private static Dictionary<UInt16, string> di_SFuncNoteDict_300;
        /// <summary>
        /// 输入端子T
        /// </summary>
        private static Dictionary<UInt16, string> di_TFuncNoteDict_300;
        /// <summary>
        /// 输出端子P
        /// </summary>
        private static Dictionary<UInt16, string> do_PFuncNoteDict_300;
        /// <summary>
        /// 输出端子S
        /// </summary>
        private static Dictionary<UInt16, string> do_SFuncNoteDict_300;
        /// <summary>
        /// 输出端子T
        /// </summary>
        private static Dictionary<UInt16, string> do_TFuncNoteDict_300;
        #endregion ASC300

        #region ASC700

        /// <summary>
        /// 输入端子P
        /// </summary>
        private static Dictionary<UInt16, string> di_PFuncNoteDict_700;
        /// <summary>
        /// 输入端子S
        /// </summary>
        private static Dictionary<UInt16, string> di_SFuncNoteDict_700;
        /// <summary>
        /// 输入端子T
        /// </summary>
        private static Dictionary<UInt16, string> di_TFuncNoteDict_700;
        /// <summary>
        /// 输入VDI
        /// </summary>
        private static Dictionary<UInt16, string> vdi_FuncNoteDict_700;
        /// <summary>
        /// 输出端子P
        /// </summary>
        private static Dictionary<UInt16, string> do_PFuncNoteDict_700;
        /// <summary>
        /// 输出端子S
        /// </summary>
        private static Dictionary<UInt16, string> do_SFuncNoteDict_700;
        /// <summary>
        /// 输出端子T
        /// </summary>
        private static Dictionary<UInt16, string> do_TFuncNoteDict_700;
        /// <summary>
        /// 输出VDO
        /// </summary>
        private static Dictionary<UInt16, string> vdo_FuncNoteDict_700;


        #endregion ASC700

        #endregion 全局变量

        #region ASC300

        /// <summary>
        /// Returns the cached P-group input text. Codes 0..99 were preloaded, so 5 returns whatever
        /// DrvPort300.Get_DI_PFuncNote(5) gave at startup, while 100 or 65535 return an empty
        /// string. A null from the source would be returned as null, since the empty-string
        /// fallback only covers absent keys.
        /// </summary>
        public static string Get_DI_PFuncNote300(UInt16 funcCode)
        {
            if (di_PFuncNoteDict_300.ContainsKey(funcCode))
            {
                return di_PFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DI_SFuncNote300(UInt16 funcCode)
        {
            if (di_SFuncNoteDict_300.ContainsKey(funcCode))
            {
                return di_SFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DI_TFuncNote300(UInt16 funcCode)
        {
            if (di_TFuncNoteDict_300.ContainsKey(funcCode))
            {
                return di_TFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Output getters read separate tables from the input getters, so the same code number can
        /// be looked up in both without collision.
        /// </summary>
        public static string Get_DO_PFuncNote300(UInt16 funcCode)
        {
            if (do_PFuncNoteDict_300.ContainsKey(funcCode))
            {
                return do_PFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DO_SFuncNote300(UInt16 funcCode)
        {
            if (do_SFuncNoteDict_300.ContainsKey(funcCode))
            {
                return do_SFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DO_TFuncNote300(UInt16 funcCode)
        {
            if (do_TFuncNoteDict_300.ContainsKey(funcCode))
            {
                return do_TFuncNoteDict_300[funcCode];
            }
            else
            {
                return "";
            }
        }
        #endregion ASC300

        #region ASC700
        /// <summary>
        /// The 700-series getters mirror the 300 ones but read the tables filled from DrvPort700.
        /// Calling a 300 getter for a 700 drive returns the 300-series text.
        /// </summary>
        public static string Get_DI_PFuncNote700(UInt16 funcCode)
        {
            if (di_PFuncNoteDict_700.ContainsKey(funcCode))
            {
                return di_PFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DI_SFuncNote700(UInt16 funcCode)
        {
            if (di_SFuncNoteDict_700.ContainsKey(funcCode))
            {
                return di_SFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DI_TFuncNote700(UInt16 funcCode)
        {
            if (di_TFuncNoteDict_700.ContainsKey(funcCode))
            {
                return di_TFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The virtual input lookup exists only for the 700 series; it follows the same 0..99 range
        /// and empty-string fallback.
        /// </summary>
        public static string Get_VDI_FuncNote700(UInt16 funcCode)
        {
            if (vdi_FuncNoteDict_700.ContainsKey(funcCode))
            {
                return vdi_FuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DO_PFuncNote700(UInt16 funcCode)
        {
            if (do_PFuncNoteDict_700.ContainsKey(funcCode))
            {
                return do_PFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DO_SFuncNote700(UInt16 funcCode)
        {
            if (do_SFuncNoteDict_700.ContainsKey(funcCode))
            {
                return do_SFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        public static string Get_DO_TFuncNote700(UInt16 funcCode)
        {
            if (do_TFuncNoteDict_700.ContainsKey(funcCode))
            {
                return do_TFuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Last of the eight 700-series getters; like the others, it never throws for an unknown
        /// code.
        /// </summary>
        public static string Get_VDO_FuncNote700(UInt16 funcCode)
        {
            if (vdo_FuncNoteDict_700.ContainsKey(funcCode))
            {
                return vdo_FuncNoteDict_700[funcCode];
            }
            else
            {
                return "";
            }
        }
        #endregion ASC700

        #region 初始化

        /// <summary>
        /// Runs once, before first access to any member. All fourteen dictionaries are created
        /// first because the loaders call Add on them, which would throw NullReferenceException on
        /// an unassigned field. If any source method throws, the class fails with
        /// TypeInitializationException and every later call fails the same way.
        /// </summary>
        static DrvPortHelper()
        {
            di_PFuncNoteDict_300 = new Dictionary<UInt16, string>();
            di_SFuncNoteDict_300 = new Dictionary<UInt16, string>();
            di_TFuncNoteDict_300 = new Dictionary<UInt16, string>();
            do_PFuncNoteDict_300 = new Dictionary<UInt16, string>();
            do_SFuncNoteDict_300 = new Dictionary<UInt16, string>();
            do_TFuncNoteDict_300 = new Dictionary<UInt16, string>();


            di_PFuncNoteDict_700 = new Dictionary<UInt16, string>();
            di_SFuncNoteDict_700 = new Dictionary<UInt16, string>();
            di_TFuncNoteDict_700 = new Dictionary<UInt16, string>();
            vdi_FuncNoteDict_700 = new Dictionary<UInt16, string>();
            do_PFuncNoteDict_700 = new Dictionary<UInt16, string>();
            do_SFuncNoteDict_700 = new Dictionary<UInt16, string>();
            do_TFuncNoteDict_700 = new Dictionary<UInt16, string>();
            vdo_FuncNoteDict_700 = new Dictionary<UInt16, string>();

            // The 300 and 700 loads touch disjoint tables, so swapping these two calls would not
            // change any lookup result.
            LoadPort_300();
            LoadPort_700();
        }


        /// <summary>
        /// 载入ASC文本到内存， ASC300
        /// </summary>
        private static void LoadPort_300()
        {
            // Reused scratch variable; each value is consumed by the Add on the next line before
            // being overwritten.
            string strFuncNote = "";
            UInt16 work;
            // One pass fills all six tables for the same code, so after the loop each holds
            // exactly 100 entries, keys 0 through 99. Because the counter is UInt16 and strictly
            // increasing, Add never sees a duplicate key.
            for (work = 0; work < 100; work++)
            {
                strFuncNote = DrvPort300.Get_DI_PFuncNote(work);
                di_PFuncNoteDict_300.Add(work, strFuncNote);
                strFuncNote = DrvPort300.Get_DI_SFuncNote(work);
                di_SFuncNoteDict_300.Add(work, strFuncNote);
                strFuncNote = DrvPort300.Get_DI_TFuncNote(work);
                di_TFuncNoteDict_300.Add(work, strFuncNote);
                strFuncNote = DrvPort300.Get_DO_PFuncNote(work);
                do_PFuncNoteDict_300.Add(work, strFuncNote);
                strFuncNote = DrvPort300.Get_DO_SFuncNote(work);
                do_SFuncNoteDict_300.Add(work, strFuncNote);
                strFuncNote = DrvPort300.Get_DO_TFuncNote(work);
                do_TFuncNoteDict_300.Add(work, strFuncNote);
            }

        }


        /// <summary>
        /// 载入ASC文本到内存， ASC700
        /// </summary>
        private static void LoadPort_700()
        {
            string strFuncNote = "";
            UInt16 work;

            // Same single-pass pattern for the eight 700-series tables. Each value of work makes
            // eight source calls, so the whole loop makes 800.
            for (work = 0; work < 100; work++)
            {
                strFuncNote = DrvPort700.Get_DI_PFuncNote(work);
                di_PFuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_DI_SFuncNote(work);
                di_SFuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_DI_TFuncNote(work);
                di_TFuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_VDI_FuncNote(work);
                vdi_FuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_DO_PFuncNote(work);
                do_PFuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_DO_SFuncNote(work);
                do_SFuncNoteDict_700.Add(work, strFuncNote);
                strFuncNote = DrvPort700.Get_DO_TFuncNote(work);
                do_TFuncNoteDict_700.Add(work, strFuncNote);
                // VDO is filled last in each pass. The order within the pass does not matter
                // because every table is keyed independently.
                strFuncNote = DrvPort700.Get_VDO_FuncNote(work);
                vdo_FuncNoteDict_700.Add(work, strFuncNote);
            }

        }
        #endregion 初始化 
    }
}
