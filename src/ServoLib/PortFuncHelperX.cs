/*
 * Gives the 700 and 620 drives' terminal function codes, names and mode lists by running
 * PortFuncHelper's CodesOf and NameOf on its own master and mode arrays, and forwards the analog
 * input and polarity calls to PortFuncHelper. Its codes differ from PortFuncHelper's from 21 on
 * for inputs and from 13 on for outputs, so a code from one class cannot be read with the other.
 * The virtual terminal getters offer the whole master list, the _620 getters add BUS_OUT to each
 * output mode list, and the DO name lookups check only the 700 lists.
 */
namespace ServoLib
{
    /// <summary>
    /// Terminal function codes of the 700/620 port configuration, built as PortFuncHelper's: a
    /// function's code is its index in DiFuncNames / DoFuncNames in every mode and on the virtual
    /// terminals, code 0 ("Undefined") being no function; the names are the keys of the 700 note
    /// resources. The AI and polarity codes are PortFuncHelper's.
    /// </summary>
    public static class PortFuncHelperX
    {
        /// <summary>
        /// Code by position: ECAT_HS is 21 here but 29 in PortFuncHelper, and BUS_IN (24) is in no
        /// mode list, only on virtual inputs.
        /// </summary>
        private static readonly string[] DiFuncNames = {
            "Undefined", "SON", "RES", "EMG", "LSP", "LSN", "CR", "CDP", "LOP", "TL", "TL1", "SP1", "SP2",
            "SP3", "ST1", "ST2", "RS1", "RS2", "CM1", "CM2", "STAB2", "ECAT_HS", "ECAT_TP1", "ECAT_TP2",
            "BUS_IN" };

        /// <summary>
        /// TR is 13 and BUS_OUT 14, whereas in PortFuncHelper 13 is PLC_RUN.
        /// </summary>
        private static readonly string[] DoFuncNames = {
            "Undefined", "ALM", "RD", "ZSP", "INP", "TLC", "VLC", "WNG", "BWNG", "MBR", "SA", "CDPS", "ARE",
            "TR", "BUS_OUT" };

        /// <summary>
        /// Mode lists hold names, not codes, and must match the master spelling exactly, since
        /// CodesOf and NameOf compare strings.
        /// </summary>
        private static readonly string[] DiPFuncs = {
            "Undefined", "SON", "RES", "EMG", "LSP", "LSN", "CR", "CDP", "LOP", "TL", "TL1", "CM1", "CM2",
            "ECAT_HS", "ECAT_TP1", "ECAT_TP2" };
        private static readonly string[] DiSFuncs = {
            "Undefined", "SON", "RES", "EMG", "LSP", "LSN", "CDP", "LOP", "TL", "TL1", "SP1", "SP2", "SP3",
            "ST1", "ST2", "STAB2", "ECAT_TP1", "ECAT_TP2" };
        private static readonly string[] DiTFuncs = {
            "Undefined", "SON", "RES", "EMG", "LOP", "TL1", "SP1", "SP2", "SP3", "RS1", "RS2", "ECAT_TP1",
            "ECAT_TP2" };
        private static readonly string[] DoPFuncs = {
            "Undefined", "ALM", "RD", "ZSP", "INP", "TLC", "WNG", "BWNG", "MBR", "CDPS", "ARE", "TR" };
        private static readonly string[] DoSFuncs = {
            "Undefined", "ALM", "RD", "ZSP", "TLC", "WNG", "MBR", "SA", "CDPS", "ARE", "TR" };
        private static readonly string[] DoTFuncs = {
            "Undefined", "ALM", "RD", "ZSP", "VLC", "WNG", "MBR", "ARE", "TR" };

        /// <summary>
        /// The 620 series adds the bus-controlled output to each mode.
        /// </summary>
        private static readonly string[] DoPFuncs_620 = {
            "Undefined", "ALM", "RD", "ZSP", "INP", "TLC", "WNG", "BWNG", "MBR", "CDPS", "ARE", "TR", "BUS_OUT" };
        /// <summary>
        /// Same as the 700 S list with BUS_OUT appended, so its code list ends with 14.
        /// </summary>
        private static readonly string[] DoSFuncs_620 = {
            "Undefined", "ALM", "RD", "ZSP", "TLC", "WNG", "MBR", "SA", "CDPS", "ARE", "TR", "BUS_OUT" };
        private static readonly string[] DoTFuncs_620 = {
            "Undefined", "ALM", "RD", "ZSP", "VLC", "WNG", "MBR", "ARE", "TR", "BUS_OUT" };

        #region DI / DO / VDI / VDO

        /// <summary>
        /// Code and name getters are parallel by position: S-mode position 6 is CDP with code 7.
        /// </summary>
        public static ushort[] Get_DI_PFuncCodeItems() { return PortFuncHelper.CodesOf(DiFuncNames, DiPFuncs); }
        public static string[] Get_DI_PFuncNameItems() { return (string[])DiPFuncs.Clone(); }
        public static ushort[] Get_DI_SFuncCodeItems() { return PortFuncHelper.CodesOf(DiFuncNames, DiSFuncs); }
        public static string[] Get_DI_SFuncNameItems() { return (string[])DiSFuncs.Clone(); }
        public static ushort[] Get_DI_TFuncCodeItems() { return PortFuncHelper.CodesOf(DiFuncNames, DiTFuncs); }
        public static string[] Get_DI_TFuncNameItems() { return (string[])DiTFuncs.Clone(); }
        /// <summary>
        /// The master list matched against itself gives codes 0 to 24 in order, so every input
        /// function, BUS_IN included, is offered on a virtual input.
        /// </summary>
        public static ushort[] Get_VDI_FuncCodeItems() { return PortFuncHelper.CodesOf(DiFuncNames, DiFuncNames); }
        public static string[] Get_VDI_FuncNameItems() { return (string[])DiFuncNames.Clone(); }

        public static ushort[] Get_DO_PFuncCodeItems() { return PortFuncHelper.CodesOf(DoFuncNames, DoPFuncs); }
        public static string[] Get_DO_PFuncNameItems() { return (string[])DoPFuncs.Clone(); }
        public static ushort[] Get_DO_SFuncCodeItems() { return PortFuncHelper.CodesOf(DoFuncNames, DoSFuncs); }
        public static string[] Get_DO_SFuncNameItems() { return (string[])DoSFuncs.Clone(); }
        public static ushort[] Get_DO_TFuncCodeItems() { return PortFuncHelper.CodesOf(DoFuncNames, DoTFuncs); }
        public static string[] Get_DO_TFuncNameItems() { return (string[])DoTFuncs.Clone(); }
        /// <summary>
        /// Same as the 700 getters with BUS_OUT appended: Get_DO_TFuncCodeItems_620 gives 0, 1, 2,
        /// 3, 6, 7, 9, 12, 13, 14.
        /// </summary>
        public static ushort[] Get_DO_PFuncCodeItems_620() { return PortFuncHelper.CodesOf(DoFuncNames, DoPFuncs_620); }
        public static string[] Get_DO_PFuncNameItems_620() { return (string[])DoPFuncs_620.Clone(); }
        public static ushort[] Get_DO_SFuncCodeItems_620() { return PortFuncHelper.CodesOf(DoFuncNames, DoSFuncs_620); }
        public static string[] Get_DO_SFuncNameItems_620() { return (string[])DoSFuncs_620.Clone(); }
        public static ushort[] Get_DO_TFuncCodeItems_620() { return PortFuncHelper.CodesOf(DoFuncNames, DoTFuncs_620); }
        public static string[] Get_DO_TFuncNameItems_620() { return (string[])DoTFuncs_620.Clone(); }
        public static ushort[] Get_VDO_FuncCodeItems() { return PortFuncHelper.CodesOf(DoFuncNames, DoFuncNames); }
        public static string[] Get_VDO_FuncNameItems() { return (string[])DoFuncNames.Clone(); }

        /// <summary>
        /// A code the mode lacks gives "": DI_PFuncName(11) is "" since SP1 is not a P input, and
        /// DI_SFuncName(24) is "" since only VDI_FuncName names BUS_IN.
        /// </summary>
        public static string DI_PFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DiFuncNames, DiPFuncs, funcCode); }
        public static string DI_SFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DiFuncNames, DiSFuncs, funcCode); }
        public static string DI_TFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DiFuncNames, DiTFuncs, funcCode); }
        public static string VDI_FuncName(ushort funcCode) { return PortFuncHelper.NameOf(DiFuncNames, DiFuncNames, funcCode); }
        /// <summary>
        /// These check the 700 lists, so DO_PFuncName(14) returns ""; for 14 only VDO_FuncName
        /// gives "BUS_OUT".
        /// </summary>
        public static string DO_PFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DoFuncNames, DoPFuncs, funcCode); }
        public static string DO_SFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DoFuncNames, DoSFuncs, funcCode); }
        public static string DO_TFuncName(ushort funcCode) { return PortFuncHelper.NameOf(DoFuncNames, DoTFuncs, funcCode); }
        public static string VDO_FuncName(ushort funcCode) { return PortFuncHelper.NameOf(DoFuncNames, DoFuncNames, funcCode); }

        #endregion

        #region AI, polarity

        /// <summary>
        /// The mode code sets and texts are PortFuncHelper's, so analog input codes are the same in
        /// both classes.
        /// </summary>
        public static string[] Get_AI_PFuncNameItems() { return PortFuncHelper.AiTexts(PortFuncHelper.AiPFuncs); }
        public static string[] Get_AI_SFuncNameItems() { return PortFuncHelper.AiTexts(PortFuncHelper.AiSFuncs); }
        public static string[] Get_AI_TFuncNameItems() { return PortFuncHelper.AiTexts(PortFuncHelper.AiTFuncs); }

        public static string AI_PFuncName(ushort funcCode) { return PortFuncHelper.AiText(PortFuncHelper.AiPFuncs, funcCode); }
        public static string AI_SFuncName(ushort funcCode) { return PortFuncHelper.AiText(PortFuncHelper.AiSFuncs, funcCode); }
        public static string AI_TFuncName(ushort funcCode) { return PortFuncHelper.AiText(PortFuncHelper.AiTFuncs, funcCode); }

        /// <summary>
        /// Each searches only its own mode's codes, unlike PortFuncHelper.AI_FuncCode: AI_PFuncCode
        /// with the speed instruction text returns 0, since code 1 is not in AiPFuncs.
        /// </summary>
        public static ushort AI_PFuncCode(string funcText) { return PortFuncHelper.AiCode(PortFuncHelper.AiPFuncs, funcText); }
        public static ushort AI_SFuncCode(string funcText) { return PortFuncHelper.AiCode(PortFuncHelper.AiSFuncs, funcText); }
        public static ushort AI_TFuncCode(string funcText) { return PortFuncHelper.AiCode(PortFuncHelper.AiTFuncs, funcText); }

        /// <summary>
        /// Polarity uses the same 0/1 pair as PortFuncHelper, and these calls pass through
        /// unchanged.
        /// </summary>
        public static string[] GetPolarityNameItems() { return PortFuncHelper.GetPolarityNameItems(); }
        public static string PolarityName(ushort funcCode) { return PortFuncHelper.PolarityName(funcCode); }
        public static ushort PolarityValue(string text) { return PortFuncHelper.PolarityValue(text); }

        #endregion
    }
}
