/*
 * Sorts each mode's digital input and output function codes from PortFuncHelper into three groups
 * by function name: the PLC names, the motion-control names, and all other nonzero codes as the
 * drive group. Each Get_* method only picks a mode's code list and its matching name lookup and
 * hands them to DriveGroup or Group. Analog codes are returned as copies without grouping. Names
 * are forwarded from PortFuncHelper, while notes come from DrvPort300.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.UI
{
    /// <summary>
    /// Terminal functions of the I/O configuration pane and the I/O monitor views, on the codes of
    /// PortFuncHelper: the codes each control mode offers, split into drive, PLC and motion control
    /// groups for the selection menus, with their names and notes.
    /// </summary>
    public static class IOConfigHelper
    {
        /// <summary>
        /// Names, not codes, decide membership: a code joins the PLC group when the mode's name
        /// lookup returns one of these strings for it.
        /// </summary>
        private static readonly string[] PlcFuncs = { "PLC_CTL", "PLC_RUN", "PLC_ERR" };
        /// <summary>
        /// The two lists share no names, so each nonzero code lands in exactly one of the PLC,
        /// motion or drive groups.
        /// </summary>
        private static readonly string[] McFuncs = { "CAM_CTL", "CAP_TRIG", "PT_TRIG", "PG_DG", "PG_P0", "PG_X0", "PG_X1", "CAP_OK", "COMP_ST" };

        /// <summary>
        /// Each getter pairs a code list with the name lookup of the same port kind and mode; a DI
        /// list grouped with a DO lookup would be sorted by the wrong names.
        /// </summary>
        public static ushort[] Get_Drive_DI_PFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DI_PFuncCodeItems(), PortFuncHelper.DI_PFuncName); }
        public static ushort[] Get_Drive_DI_SFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DI_SFuncCodeItems(), PortFuncHelper.DI_SFuncName); }
        public static ushort[] Get_Drive_DI_TFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DI_TFuncCodeItems(), PortFuncHelper.DI_TFuncName); }
        public static ushort[] Get_Drive_DO_PFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DO_PFuncCodeItems(), PortFuncHelper.DO_PFuncName); }
        public static ushort[] Get_Drive_DO_SFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DO_SFuncCodeItems(), PortFuncHelper.DO_SFuncName); }
        public static ushort[] Get_Drive_DO_TFuncCodeItems() { return DriveGroup(PortFuncHelper.Get_DO_TFuncCodeItems(), PortFuncHelper.DO_TFuncName); }

        /// <summary>
        /// Unlike the drive group, these groups keep code 0 if its name is in the group list.
        /// </summary>
        public static ushort[] Get_PLC_DI_PFuncCodeItems() { return Group(PortFuncHelper.Get_DI_PFuncCodeItems(), PortFuncHelper.DI_PFuncName, PlcFuncs); }
        public static ushort[] Get_PLC_DI_SFuncCodeItems() { return Group(PortFuncHelper.Get_DI_SFuncCodeItems(), PortFuncHelper.DI_SFuncName, PlcFuncs); }
        public static ushort[] Get_PLC_DI_TFuncCodeItems() { return Group(PortFuncHelper.Get_DI_TFuncCodeItems(), PortFuncHelper.DI_TFuncName, PlcFuncs); }
        public static ushort[] Get_PLC_DO_PFuncCodeItems() { return Group(PortFuncHelper.Get_DO_PFuncCodeItems(), PortFuncHelper.DO_PFuncName, PlcFuncs); }
        public static ushort[] Get_PLC_DO_SFuncCodeItems() { return Group(PortFuncHelper.Get_DO_SFuncCodeItems(), PortFuncHelper.DO_SFuncName, PlcFuncs); }
        public static ushort[] Get_PLC_DO_TFuncCodeItems() { return Group(PortFuncHelper.Get_DO_TFuncCodeItems(), PortFuncHelper.DO_TFuncName, PlcFuncs); }

        public static ushort[] Get_MC_DI_PFuncCodeItems() { return Group(PortFuncHelper.Get_DI_PFuncCodeItems(), PortFuncHelper.DI_PFuncName, McFuncs); }
        public static ushort[] Get_MC_DI_SFuncCodeItems() { return Group(PortFuncHelper.Get_DI_SFuncCodeItems(), PortFuncHelper.DI_SFuncName, McFuncs); }
        public static ushort[] Get_MC_DI_TFuncCodeItems() { return Group(PortFuncHelper.Get_DI_TFuncCodeItems(), PortFuncHelper.DI_TFuncName, McFuncs); }
        public static ushort[] Get_MC_DO_PFuncCodeItems() { return Group(PortFuncHelper.Get_DO_PFuncCodeItems(), PortFuncHelper.DO_PFuncName, McFuncs); }
        public static ushort[] Get_MC_DO_SFuncCodeItems() { return Group(PortFuncHelper.Get_DO_SFuncCodeItems(), PortFuncHelper.DO_SFuncName, McFuncs); }
        public static ushort[] Get_MC_DO_TFuncCodeItems() { return Group(PortFuncHelper.Get_DO_TFuncCodeItems(), PortFuncHelper.DO_TFuncName, McFuncs); }

        // Analog input codes of each mode; code 0 is the undefined function.
        public static ushort[] Get_AI_PFuncCodeItems() { return (ushort[])PortFuncHelper.AiPFuncs.Clone(); }
        /// <summary>
        /// Clone returns a new array, so callers may reorder or edit it without changing
        /// PortFuncHelper's tables.
        /// </summary>
        public static ushort[] Get_AI_SFuncCodeItems() { return (ushort[])PortFuncHelper.AiSFuncs.Clone(); }
        public static ushort[] Get_AI_TFuncCodeItems() { return (ushort[])PortFuncHelper.AiTFuncs.Clone(); }

        public static string DI_PFuncName(ushort funcCode) { return PortFuncHelper.DI_PFuncName(funcCode); }
        public static string DI_SFuncName(ushort funcCode) { return PortFuncHelper.DI_SFuncName(funcCode); }
        public static string DI_TFuncName(ushort funcCode) { return PortFuncHelper.DI_TFuncName(funcCode); }
        public static string DO_PFuncName(ushort funcCode) { return PortFuncHelper.DO_PFuncName(funcCode); }
        public static string DO_SFuncName(ushort funcCode) { return PortFuncHelper.DO_SFuncName(funcCode); }
        public static string DO_TFuncName(ushort funcCode) { return PortFuncHelper.DO_TFuncName(funcCode); }
        public static string AI_PFuncName(ushort funcCode) { return PortFuncHelper.AI_PFuncName(funcCode); }
        public static string AI_SFuncName(ushort funcCode) { return PortFuncHelper.AI_SFuncName(funcCode); }
        public static string AI_TFuncName(ushort funcCode) { return PortFuncHelper.AI_TFuncName(funcCode); }

        public static string DI_PFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DI_PFuncNote(funcCode); }
        public static string DI_SFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DI_SFuncNote(funcCode); }
        public static string DI_TFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DI_TFuncNote(funcCode); }
        public static string DO_PFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DO_PFuncNote(funcCode); }
        public static string DO_SFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DO_SFuncNote(funcCode); }
        public static string DO_TFuncNote(ushort funcCode) { return ServoLib.DrvPort.DrvPort300.Get_DO_TFuncNote(funcCode); }

        /// <summary>
        /// The functions of the mode that are neither PLC nor motion control; the no-function code
        /// is left to the pane's delete item.
        /// </summary>
        private static ushort[] DriveGroup(ushort[] modeCodes, Func<ushort, string> nameOf)
        {
            // Keeps the order of modeCodes, and duplicates in the input stay duplicated.
            List<ushort> codes = new List<ushort>();
            foreach (ushort code in modeCodes)
            {
                string name = nameOf(code);
                // A code is dropped when it is 0 or its name is in either group list; a code named
                // "PLC_RUN" goes only to the PLC group, one named "CAM_CTL" only to the motion
                // group.
                if (code != 0 && Array.IndexOf(PlcFuncs, name) < 0 && Array.IndexOf(McFuncs, name) < 0)
                {
                    codes.Add(code);
                }
            }
            return codes.ToArray();
        }

        /// <summary>
        /// Returns the codes of modeCodes whose name is one of groupNames, in input order; an empty
        /// array means the mode offers none of that group's functions.
        /// </summary>
        private static ushort[] Group(ushort[] modeCodes, Func<ushort, string> nameOf, string[] groupNames)
        {
            List<ushort> codes = new List<ushort>();
            foreach (ushort code in modeCodes)
            {
                // Array.IndexOf compares strings exactly and case-sensitively, so a lookup
                // returning "plc_run" or a padded name would not join the group.
                if (Array.IndexOf(groupNames, nameOf(code)) >= 0)
                {
                    codes.Add(code);
                }
            }
            return codes.ToArray();
        }
    }
}
