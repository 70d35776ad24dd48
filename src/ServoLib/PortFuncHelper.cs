/*
 * Maps the terminal function codes of digital inputs and outputs, analog inputs, polarity and
 * PLC_X/Y enables to display names and back, for each control mode P, S and T. The DI and DO
 * master arrays fix each function's code by its position. Each mode array lists the names that
 * mode offers: CodesOf turns a mode list into the parallel code list, and NameOf accepts a code
 * only if the mode lists its name. Analog input texts, enable texts and PLC notes are read from
 * LanguageManager's common strings on each call, while the polarity texts are fixed digits.
 * PortFuncHelperX reuses CodesOf, NameOf and the analog input helpers.
 */
using System;
using ServoLib.Language;

namespace ServoLib
{
    /// <summary>
    /// Terminal function codes of the classic (300 series) port configuration. A function keeps
    /// one code in every control mode: its index in DiFuncNames / DoFuncNames, code 0 ("__") being
    /// no function. The mode lists name the functions each of P, S and T offers; the names are the
    /// keys of the DrvPort note resources. AI, polarity and PLC_X/Y enable codes are 0-based too.
    /// </summary>
    public static class PortFuncHelper
    {
        /// <summary>
        /// Position is the code, so inserting or reordering names shifts every code after it; for
        /// example CDP is 7, PLC_CTL 21 and ARE 32.
        /// </summary>
        private static readonly string[] DiFuncNames = {
            "__", "SON", "RES", "EMG", "LSP", "LSN", "CR", "CDP", "LOP", "TL", "TL1", "SP1", "SP2", "SP3",
            "ST1", "ST2", "RS1", "RS2", "CM1", "CM2", "STAB2", "PLC_CTL", "CAM_CTL", "CAP_TRIG", "PT_TRIG",
            "PG_DG", "PG_P0", "PG_X0", "PG_X1", "ECAT_HS", "ECAT_TP1", "ECAT_TP2", "ARE" };

        /// <summary>
        /// Outputs have their own numbering, also by position: ARE is 12 here but 32 among the
        /// inputs.
        /// </summary>
        private static readonly string[] DoFuncNames = {
            "__", "ALM", "RD", "ZSP", "INP", "TLC", "VLC", "WNG", "BWNG", "MBR", "SA", "CDPS", "ARE",
            "PLC_RUN", "PLC_ERR", "CAP_OK", "COMP_ST" };

        /// <summary>
        /// Mode lists are in display order and must spell each name exactly as the master list
        /// does, since CodesOf finds codes by string; a name missing there would become code 65535.
        /// </summary>
        private static readonly string[] DiPFuncs = {
            "__", "SON", "RES", "EMG", "LSP", "LSN", "CR", "CDP", "LOP", "TL", "TL1", "CM1", "CM2", "PLC_CTL",
            "CAM_CTL", "CAP_TRIG", "PT_TRIG", "PG_DG", "PG_P0", "PG_X0", "PG_X1", "ECAT_HS", "ECAT_TP1",
            "ECAT_TP2", "ARE" };
        private static readonly string[] DiSFuncs = {
            "__", "SON", "RES", "EMG", "LSP", "LSN", "CDP", "LOP", "TL", "TL1", "SP1", "SP2", "SP3", "ST1",
            "ST2", "STAB2", "PLC_CTL", "ECAT_TP1", "ECAT_TP2" };
        private static readonly string[] DiTFuncs = {
            "__", "SON", "RES", "EMG", "LOP", "TL1", "SP1", "SP2", "SP3", "RS1", "RS2", "PLC_CTL", "ECAT_TP1",
            "ECAT_TP2" };
        private static readonly string[] DoPFuncs = {
            "__", "ALM", "RD", "ZSP", "INP", "TLC", "WNG", "BWNG", "MBR", "CDPS", "ARE", "PLC_RUN", "PLC_ERR",
            "CAP_OK", "COMP_ST" };
        private static readonly string[] DoSFuncs = {
            "__", "ALM", "RD", "ZSP", "TLC", "WNG", "MBR", "SA", "CDPS", "ARE", "PLC_RUN", "PLC_ERR" };
        private static readonly string[] DoTFuncs = {
            "__", "ALM", "RD", "ZSP", "VLC", "WNG", "MBR", "ARE", "PLC_RUN", "PLC_ERR" };

        /// <summary>
        /// Analog input functions, code = index; the texts are the common language strings.
        /// </summary>
        internal static readonly string[] AiFuncKeys = {
            "AiFunc_Undefined", "AiFunc_SpeedIns", "AiFunc_TorqueIns", "AiFunc_SpeedLimit", "AiFunc_TorqueLimit",
            "AiFunc_PLC" };
        /// <summary>
        /// Entries are codes into AiFuncKeys, so P offers Undefined, TorqueLimit and PLC; every
        /// entry must stay within 0..5 or AiTexts indexes past AiFuncKeys.
        /// </summary>
        internal static readonly ushort[] AiPFuncs = { 0, 4, 5 };
        internal static readonly ushort[] AiSFuncs = { 0, 1, 4, 5 };
        internal static readonly ushort[] AiTFuncs = { 0, 2, 3, 5 };

        /// <summary>
        /// Index 0 is disabled and 1 enabled; the entries are language keys, not display texts.
        /// </summary>
        private static readonly string[] EnablePlcXYKeys = { "Disable", "Enable" };
        internal static readonly string[] PolarityNames = { "0", "1" };

        #region DI / DO

        /// <summary>
        /// The code getter and name getter of a mode return parallel arrays of equal length: in S
        /// mode position 6 is CDP with code 7. Clone gives the caller its own array, so editing it
        /// leaves these lists unchanged.
        /// </summary>
        public static ushort[] Get_DI_PFuncCodeItems() { return CodesOf(DiFuncNames, DiPFuncs); }
        public static string[] Get_DI_PFuncNameItems() { return (string[])DiPFuncs.Clone(); }
        public static ushort[] Get_DI_SFuncCodeItems() { return CodesOf(DiFuncNames, DiSFuncs); }
        public static string[] Get_DI_SFuncNameItems() { return (string[])DiSFuncs.Clone(); }
        public static ushort[] Get_DI_TFuncCodeItems() { return CodesOf(DiFuncNames, DiTFuncs); }
        public static string[] Get_DI_TFuncNameItems() { return (string[])DiTFuncs.Clone(); }
        public static ushort[] Get_DO_PFuncCodeItems() { return CodesOf(DoFuncNames, DoPFuncs); }
        public static string[] Get_DO_PFuncNameItems() { return (string[])DoPFuncs.Clone(); }
        public static ushort[] Get_DO_SFuncCodeItems() { return CodesOf(DoFuncNames, DoSFuncs); }
        public static string[] Get_DO_SFuncNameItems() { return (string[])DoSFuncs.Clone(); }
        public static ushort[] Get_DO_TFuncCodeItems() { return CodesOf(DoFuncNames, DoTFuncs); }
        public static string[] Get_DO_TFuncNameItems() { return (string[])DoTFuncs.Clone(); }

        /// <summary>
        /// A code the mode lacks gives "": DI_TFuncName(4) is "" because LSP is not a T input,
        /// DI_TFuncName(8) gives "LOP", and code 0 gives "__" in every mode.
        /// </summary>
        public static string DI_PFuncName(ushort funcCode) { return NameOf(DiFuncNames, DiPFuncs, funcCode); }
        public static string DI_SFuncName(ushort funcCode) { return NameOf(DiFuncNames, DiSFuncs, funcCode); }
        public static string DI_TFuncName(ushort funcCode) { return NameOf(DiFuncNames, DiTFuncs, funcCode); }
        public static string DO_PFuncName(ushort funcCode) { return NameOf(DoFuncNames, DoPFuncs, funcCode); }
        public static string DO_SFuncName(ushort funcCode) { return NameOf(DoFuncNames, DoSFuncs, funcCode); }
        public static string DO_TFuncName(ushort funcCode) { return NameOf(DoFuncNames, DoTFuncs, funcCode); }

        #endregion

        #region AI

        /// <summary>
        /// Unlike the DI/DO lists these return translated texts, looked up on each call so they
        /// follow the current language.
        /// </summary>
        public static string[] Get_AI_PFuncNameItems() { return AiTexts(AiPFuncs); }
        public static string[] Get_AI_SFuncNameItems() { return AiTexts(AiSFuncs); }
        public static string[] Get_AI_TFuncNameItems() { return AiTexts(AiTFuncs); }

        public static string AI_PFuncName(ushort funcCode) { return AiText(AiPFuncs, funcCode); }
        public static string AI_SFuncName(ushort funcCode) { return AiText(AiSFuncs, funcCode); }
        public static string AI_TFuncName(ushort funcCode) { return AiText(AiTFuncs, funcCode); }

        /// <summary>
        /// One analog input function code serves all modes here, so any mode's text maps back.
        /// 0 for an unknown text.
        /// </summary>
        public static ushort AI_FuncCode(string funcText)
        {
            // All six codes are tried in order, so if two keys translate to the same text the
            // lower code wins; the match is an exact, case-sensitive compare.
            return AiCode(new ushort[] { 0, 1, 2, 3, 4, 5 }, funcText);
        }

        internal static string[] AiTexts(ushort[] modeCodes)
        {
            string[] texts = new string[modeCodes.Length];
            for (int i = 0; i < modeCodes.Length; i++)
            {
                texts[i] = LanguageManager.GetCommonString(AiFuncKeys[modeCodes[i]]);
            }
            return texts;
        }

        internal static string AiText(ushort[] modeCodes, ushort funcCode)
        {
            // Membership is checked first, so AiFuncKeys is only indexed with a code the mode
            // lists: AiText(AiPFuncs, 1) gives "" without looking up any text.
            return Array.IndexOf(modeCodes, funcCode) < 0 ? "" : LanguageManager.GetCommonString(AiFuncKeys[funcCode]);
        }

        internal static ushort AiCode(ushort[] modeCodes, string funcText)
        {
            foreach (ushort code in modeCodes)
            {
                // Compares against the current language's text, so a name saved under another
                // language maps to 0.
                if (LanguageManager.GetCommonString(AiFuncKeys[code]) == funcText)
                {
                    return code;
                }
            }
            return 0;
        }

        #endregion

        #region polarity, PLC_X / PLC_Y

        public static string[] GetPolarityNameItems() { return (string[])PolarityNames.Clone(); }

        public static string PolarityName(ushort funcCode)
        {
            return funcCode < PolarityNames.Length ? PolarityNames[funcCode] : "";
        }

        /// <summary>
        /// 0 for an unknown text.
        /// </summary>
        public static ushort PolarityValue(string text)
        {
            // IndexOf returns -1 for any other text, null included, which becomes 0: "1" gives 1,
            // "x" gives 0.
            int code = Array.IndexOf(PolarityNames, text);
            return (ushort)(code < 0 ? 0 : code);
        }

        public static string[] GetEnablePlcXYNameItems()
        {
            return new string[] { EnablePlcXYName(0), EnablePlcXYName(1) };
        }

        public static string EnablePlcXYName(ushort funcCode)
        {
            return funcCode < EnablePlcXYKeys.Length ? LanguageManager.GetCommonString(EnablePlcXYKeys[funcCode]) : "";
        }

        /// <summary>
        /// 0 (disabled) for an unknown text.
        /// </summary>
        public static ushort EnablePlcXYValue(string text)
        {
            // Only the current language's Enable text yields 1; every other text, the empty string
            // included, yields 0.
            return (ushort)(text == EnablePlcXYName(1) ? 1 : 0);
        }

        public static string DI_PlcXFuncNote() { return LanguageManager.GetCommonString("PortCfg_PlcXNote"); }
        public static string DI_PlcYFuncNote() { return LanguageManager.GetCommonString("PortCfg_PlcYNote"); }

        #endregion

        internal static ushort[] CodesOf(string[] allNames, string[] modeNames)
        {
            ushort[] codes = new ushort[modeNames.Length];
            for (int i = 0; i < modeNames.Length; i++)
            {
                // Each name is found by exact string in allNames; a -1 for an absent name would
                // cast to 65535. Example: DiTFuncs[4], "LOP", becomes 8.
                codes[i] = (ushort)Array.IndexOf(allNames, modeNames[i]);
            }
            return codes;
        }

        /// <summary>
        /// "" for a code the mode does not offer.
        /// </summary>
        internal static string NameOf(string[] allNames, string[] modeNames, ushort funcCode)
        {
            // The range check must come first, or allNames[funcCode] throws for a code past the
            // master list, such as 40 for inputs.
            if (funcCode >= allNames.Length || Array.IndexOf(modeNames, allNames[funcCode]) < 0)
            {
                return "";
            }
            return allNames[funcCode];
        }
    }
}
