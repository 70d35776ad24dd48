// Writes the drive info folder (ii.vidx, <id>.vmsi and the five text files per drive) from the plain
// description drives.txt and params.txt, through the program's own DriveInfoFileHelper.Save.
//   dotnet build Lorvebex/vmsi-src/VmsiGen.csproj --artifacts-path /tmp/art_vmsi
//   mono /tmp/art_vmsi/bin/VmsiGen/debug/VmsiGen.exe Lorvebex/vmsi-src Lorvebex/vmsi
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using IXRANEX.DriveInfoLoader;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace Lorvebex.VmsiGen
{
    static class Program
    {
        /// <summary>
        /// Builds every drive in memory first and only then clears and rewrites the output folder,
        /// so a bad row ends the run with the old folder untouched. A bad row is a FormatException
        /// or OverflowException from a Parse. Returns 2 on wrong usage and 0 after the save.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: VmsiGen <description folder> <vmsi folder>");
                return 2;
            }
            // Read once; each drive row picks its rows by the set name in column 0.
            List<string[]> parameters = Rows(Path.Combine(args[0], "params.txt"));
            DriveInfoManager driveInfoMgr = new DriveInfoManager();
            foreach (string[] d in Rows(Path.Combine(args[0], "drives.txt")))
            {
                // Columns 0 to 11 of drives.txt, in order; a value above 65535 in columns 6 to 11
                // throws OverflowException.
                DriveInfo drvInfo = new DriveInfo
                {
                    InternalID = uint.Parse(d[0]), InternalModel = d[1], VisibleModel = d[2], DrvSeries = d[3],
                    BusType = d[4], FirmwareVersion = d[5], D8078 = ushort.Parse(d[6]), Pn1327 = ushort.Parse(d[7]),
                    Pn1330 = ushort.Parse(d[8]), Pn1333 = ushort.Parse(d[9]), Pn1334 = ushort.Parse(d[10]), Pn1335 = ushort.Parse(d[11]),
                };
                // Column 12 lists one Pn offset per axis; with "0,1000" a parameter at address 5
                // is added as 5 and as 1005.
                ushort[] axisBases = d[12].Split(',').Select(ushort.Parse).ToArray();
                // Column 13 names the parameter sets; every params.txt row of a named set is
                // added, and a name with no rows adds nothing.
                string[] sets = d[13].Split(',');
                foreach (string[] p in parameters.Where(p => sets.Contains(p[0])))
                {
                    // The identity words exist once; everything else once per axis.
                    foreach (ushort pnBase in (p[0] == "ident" ? new ushort[] { 0 } : axisBases))
                    {
                        AddParameters(drvInfo.PnInfoMgr, p, pnBase);
                    }
                }
                driveInfoMgr.AddDriverInfo(drvInfo);
            }

            Directory.CreateDirectory(args[1]);
            // Only files are deleted, so files from an earlier run that this save does not write
            // are gone; subfolders stay.
            foreach (string old in Directory.GetFiles(args[1]))
            {
                File.Delete(old);
            }
            DriveInfoFileHelper.Save(args[1], driveInfoMgr);
            Console.WriteLine("{0} drives written to {1}", driveInfoMgr.GetDriveInternalIDs().Length, args[1]);
            return 0;
        }

        /// <summary>
        /// The '|'-separated fields of every line that is neither blank nor a '#' comment.
        /// </summary>
        static List<string[]> Rows(string fileName)
        {
            // Fields are trimmed, and a '#' after the start of a line is kept as data. A row with
            // fewer fields than its reader indexes fails later with IndexOutOfRangeException.
            return File.ReadAllLines(fileName)
                .Where(l => l.Trim().Length > 0 && !l.TrimStart().StartsWith("#"))
                .Select(l => l.Split('|').Select(f => f.Trim()).ToArray())
                .ToList();
        }

        /// <summary>
        /// set | addr | group | type | min | max | default | effect | modes | unit | name en | name cn | note en | note cn
        /// </summary>
        static void AddParameters(PnInfoManager pnInfoMgr, string[] p, ushort pnBase)
        {
            // Column 1 is one address or a range "first-last": "7" gives 7 alone, and "10-12"
            // gives 10, 11 and 12.
            string[] range = p[1].Split('-');
            ushort first = ushort.Parse(range[0]);
            ushort last = ushort.Parse(range[range.Length - 1]);
            for (ushort addr = first; addr <= last; addr++)
            {
                ushort address = (ushort)(addr + pnBase);
                uint effect = uint.Parse(p[7]);
                // Name and Note carry the address, the key the text entries below are stored
                // under. TypeCode runs in this initializer, before Value, so an unknown type tag
                // throws before any bytes are made.
                PnInfo pnInfo = new PnInfo
                {
                    Address = address, Name = address, Note = address, Group = uint.Parse(p[2]), Enable = true,
                    // Only parameters that are written and kept take part in "write all".
                    EnableBatchDownload = effect <= 1, EffectiveTime = effect, DataType = TypeCode(p[3]),
                    P = p[8].Contains("P"), S = p[8].Contains("S"), T = p[8].Contains("T"),
                };
                // Value gives 2, 4 or 8 bytes in the machine's byte order, copied to the start of
                // the array; an array shorter than that makes CopyTo throw.
                Value(p[3], p[4]).CopyTo(pnInfo.MinValue, 0);
                Value(p[3], p[5]).CopyTo(pnInfo.MaxValue, 0);
                Value(p[3], p[6]).CopyTo(pnInfo.DefaultValue, 0);
                pnInfoMgr.AddPnInfo(pnInfo);

                // {n} becomes the 1-based position in the range, the same on every axis: in range
                // 10-12, address 11 is number 2.
                string n = (addr - first + 1).ToString();
                AddText(pnInfoMgr.ThePnUnitInfo, address, p[9]);
                AddText(pnInfoMgr.ThePnNameInfoENG, address, p[10].Replace("{n}", n));
                AddText(pnInfoMgr.ThePnNameInfoCHS, address, p[11].Replace("{n}", n));
                AddText(pnInfoMgr.ThePnNoteInfoENG, address, p[12].Replace("{n}", n));
                AddText(pnInfoMgr.ThePnNoteInfoCHS, address, p[13].Replace("{n}", n));
            }
        }

        /// <summary>
        /// An empty text is left out (the loader drops it anyway).
        /// </summary>
        static void AddText(PnTextInfo textInfo, ushort address, string text)
        {
            if (text.Length > 0)
            {
                textInfo.Add(address, text);
            }
        }

        /// <summary>
        /// Maps the type tag of column 3 to the stored data type code; any other tag throws
        /// FormatException and stops the run.
        /// </summary>
        static uint TypeCode(string type)
        {
            switch (type)
            {
                case "I16": return (uint)PnDataType.Int16;
                case "U16": return (uint)PnDataType.UInt16;
                case "I32": return (uint)PnDataType.Int32;
                case "U32": return (uint)PnDataType.UInt32;
                case "U64": return (uint)PnDataType.UInt64;
                case "F32": return (uint)PnDataType.Float;
                default: throw new FormatException("unknown type " + type);
            }
        }

        /// <summary>
        /// Only F32 reaches the default branch, since TypeCode has already rejected other tags.
        /// Floats are parsed with the invariant culture, so the decimal mark is '.'.
        /// </summary>
        static byte[] Value(string type, string text)
        {
            switch (type)
            {
                case "I16": return BitConverter.GetBytes(short.Parse(text));
                case "U16": return BitConverter.GetBytes(ushort.Parse(text));
                case "I32": return BitConverter.GetBytes(int.Parse(text));
                case "U32": return BitConverter.GetBytes(uint.Parse(text));
                case "U64": return BitConverter.GetBytes(ulong.Parse(text));
                default: return BitConverter.GetBytes(float.Parse(text, CultureInfo.InvariantCulture));
            }
        }
    }
}
