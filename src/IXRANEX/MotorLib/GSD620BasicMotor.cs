/*
 * Builds the parameter table for one motor model as MotorParam entries on 16-bit registers, offset
 * by a base address the caller picks. Initialize creates each entry with its address, sub-index,
 * byte size and starting bytes; packed entries also get a bit mask and shift. Each entry is handed
 * to the Motor base through AddParam, and Initialize then fills the inherited theParamIDList with
 * matching IDs. After construction, LoadParamDefinedValue finds an entry by that ID through
 * GetParamByID and overwrites its bytes, so callers must build IDs the same way Initialize does.
 */
namespace IXRANEX.MotorLib
{
    using System;
    using IXRANEX.MotorLib.Language;

    /// <summary>
    /// Declares no fields of its own. Every entry lives in the Motor base and is reached only
    /// through AddParam, GetParamByID and theParamIDList.
    /// </summary>
    public class GSD620BasicMotor : Motor
    {
        /// <summary>
        /// Uses base 0, so Version sits at 0x640 and its ID is 160000.
        /// </summary>
        public GSD620BasicMotor()
        {
            this.Initialize(0);
        }

        /// <summary>
        /// Every register address and every ID moves by pnAddrBase. For example, base 0x100 puts
        /// Version at 0x740, so its ID becomes 0x740 * 100 = 185600.
        /// </summary>
        public GSD620BasicMotor(ushort pnAddrBase)
        {
            this.Initialize(pnAddrBase);
        }

        /// <summary>
        /// Puts raw bytes into one entry. The id must be built as in the list Initialize fills, for
        /// example 160101 for CarryFrequency at base 0.
        /// </summary>
        public void LoadParamDefinedValue(uint id, byte[] buffer)
        {
            // The lookup is the only link to the table. An id that matches no entry gives null.
            MotorParam paramByID = this.GetParamByID(id);
            // An unknown id is skipped without an error, so a wrong ID leaves every value
            // unchanged.
            if (paramByID != null)
            {
                // Copies exactly DataByteSize bytes from the start of buffer into the entry's own
                // Data array, in place. A 4-byte entry such as RatedCurrent takes buffer[0..3],
                // and any extra bytes are ignored. A buffer shorter than DataByteSize makes
                // Array.Copy throw ArgumentException, and a null buffer throws
                // ArgumentNullException.
                Array.Copy(buffer, paramByID.Data, paramByID.DataByteSize);
            }
        }

        /// <summary>
        /// Registers the entries in address order, then sets the ID order. Each (ushort) cast adds
        /// pnAddrBase to a fixed register number.
        /// </summary>
        private void Initialize(ushort pnAddrBase)
        {
            MotorParam param;
            // Version is the only entry whose starting bytes are not all zero: byte 0 is 1 and
            // byte 1 is 0.
            byte[] buffer = new byte[] { 1, 0 };
            this.AddParam(new MotorParam((ushort)(0x640 + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = false,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "Version",
                Text = LanguageManager.GetString("Name_MotorLibVersion"),
                Unit = "",
                Note = "V1.0"
            });
            buffer = new byte[2];
            // Sub-index 1 with mask 0xff and shift 0 takes the low byte of register 0x641, and the
            // next entry takes the high byte with 0xff00 and shift 8. The two settings therefore
            // share one register. For example, masking and shifting a register value of 0x0201
            // gives CarryFrequency 1 and UVWOutSequence 2.
            param = new MotorParam((ushort)(0x641 + pnAddrBase), 1, 1, 2, buffer, 0xff, 0) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "CarryFrequency",
                Text = LanguageManager.GetString("Name_CurrentLoopFrequency"),
                Unit = "",
                Note = "0: 32KHz, 1: 24KHz, 2: 16KHz, 3: 8KHz"
            };
            // Limits are set byte by byte. Byte 0 holds the bound and byte 1 is cleared, which
            // gives a range of 0 to 3, one value for each of the four codes in the Note.
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 3;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            // Same register as the entry above. Only the sub-index sets their IDs apart, 160101
            // against 160102 at base 0.
            param = new MotorParam((ushort)(0x641 + pnAddrBase), 2, 1, 2, buffer, 0xff00, 8) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "UVWOutSequence",
                Text = LanguageManager.GetString("Name_UVWPhaseSequence"),
                Unit = "",
                Note = "0: UVW, 1: UWV, 2: VUW, 3: VWU, 4: WUV, 5: WVU"
            };
            // Upper bound 5 covers the six phase orders listed in the Note, 0 through 5.
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 5;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Plain 2-byte entries like this one take a whole register with no mask or shift, and
            // use sub-index 0, so their ID is just address * 100.
            this.AddParam(new MotorParam((ushort)(0x642 + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "TLoopKp",
                Text = LanguageManager.GetString("Name_KPCurrent"),
                Unit = "",
                Note = LanguageManager.GetString("Note_KPCurrent")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x643 + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "TLoopKi",
                Text = LanguageManager.GetString("Name_KICurrent"),
                Unit = "",
                Note = LanguageManager.GetString("Note_KICurrent")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x644 + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "Type",
                Text = LanguageManager.GetString("Name_MotorType"),
                Unit = "",
                Note = LanguageManager.GetString("Note_MotorType")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Register 0x645 is split like 0x641: the low byte here, the high byte in the next
            // entry.
            param = new MotorParam((ushort)(0x645 + pnAddrBase), 1, 1, 2, buffer, 0xff, 0) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "EncoderType",
                Text = LanguageManager.GetString("Name_EncoderType"),
                Unit = "",
                Note = LanguageManager.GetString("Note_GSD620EncoderType")
            };
            // A bound of 0xff in byte 0 allows the full range of the low byte.
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 0xff;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Shares the Name "EncoderType" with the entry above. The two are told apart by ID
            // (sub-index 1 against 2) and by their Text keys.
            param = new MotorParam((ushort)(0x645 + pnAddrBase), 2, 1, 2, buffer, 0xff00, 8) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "EncoderType",
                Text = LanguageManager.GetString("Name_EncoderTurnBitNumber"),
                Unit = "",
                Note = LanguageManager.GetString("Note_EncoderTurnBitNumber")
            };
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            // The turn bit count is capped at 0x20, which is 32.
            param.MaxValue[0] = 0x20;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            // A 4-byte value fills two registers, 0x647 and 0x648, so the next entry starts at
            // 0x649.
            this.AddParam(new MotorParam((ushort)(0x647 + pnAddrBase), 0, 2, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "EncoderResolution",
                Text = LanguageManager.GetString("Name_EncoderResolution"),
                Unit = "PLS",
                Note = LanguageManager.GetString("Note_EncoderResolution")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Register 0x649 is split again: ClockFrequency in the low byte, CodeFormat in the
            // high byte.
            param = new MotorParam((ushort)(0x649 + pnAddrBase), 1, 1, 2, buffer, 0xff, 0) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "ClockFrequency",
                Text = LanguageManager.GetString("Name_ClockFrequency"),
                Unit = "",
                Note = LanguageManager.GetString("Note_ClockFrequency")
            };
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 0xff;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam((ushort)(0x649 + pnAddrBase), 2, 1, 2, buffer, 0xff00, 8) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "CodeFormat",
                Text = LanguageManager.GetString("Name_CodeFormat"),
                Unit = "",
                Note = LanguageManager.GetString("Note_CodeFormat")
            };
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            // CodeFormat uses the same 0x20 cap as the turn bit count, not the full byte.
            param.MaxValue[0] = 0x20;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Only the low byte of 0x64a has an entry in this table.
            param = new MotorParam((ushort)(0x64a + pnAddrBase), 1, 1, 2, buffer, 0xff, 0) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "ExcitationFrequency",
                Text = LanguageManager.GetString("Name_ExcitationFrequency"),
                Unit = "",
                Note = LanguageManager.GetString("Note_ExcitationFrequency")
            };
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 0xff;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Only the high byte of 0x64b has an entry, and it keeps sub-index 2, which the ID
            // list matches with + 2.
            param = new MotorParam((ushort)(0x64b + pnAddrBase), 2, 1, 2, buffer, 0xff00, 8) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "EncoderReverse",
                Text = LanguageManager.GetString("Name_EncoderReverse"),
                Unit = "",
                Note = LanguageManager.GetString("Note_EncoderReverse")
            };
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 0x20;
            param.MaxValue[1] = 0;
            this.AddParam(param);
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            // From here to RotorInertia each 4-byte value takes two registers, so the addresses
            // step by 2: 0x64d, 0x64f, 0x651, 0x653, 0x655, 0x657 and 0x659.
            this.AddParam(new MotorParam((ushort)(0x64d + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "RatedCurrent",
                Text = LanguageManager.GetString("Name_RatedCurrent"),
                Unit = "A rms",
                Note = LanguageManager.GetString("Note_RatedCurrent")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x64f + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "PeakCurrent",
                Text = LanguageManager.GetString("Name_PeakCurrent"),
                Unit = "A rms",
                Note = LanguageManager.GetString("Note_PeakCurrent")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x651 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "TorqueConst",
                Text = LanguageManager.GetString("Name_TorqueConstant"),
                Unit = "Nm/A",
                Note = LanguageManager.GetString("Note_TorqueConstant")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x653 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "CoilResistance",
                Text = LanguageManager.GetString("Name_CoilResistance"),
                Unit = "Ω",
                Note = LanguageManager.GetString("Note_CoilResistance")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x655 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "CoilInductance",
                Text = LanguageManager.GetString("Name_CoilInductance"),
                Unit = "mH",
                Note = LanguageManager.GetString("Note_CoilInductance")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x657 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "EMF",
                Text = LanguageManager.GetString("Name_EMF"),
                Unit = "V/Krpm",
                Note = LanguageManager.GetString("Note_EMF")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x659 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "RotorInertia",
                Text = LanguageManager.GetString("Name_RotorInertia"),
                Unit = "Kgcm^2",
                Note = LanguageManager.GetString("Note_RotorInertia")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // RatedVelocity and MaxVelocity are single-register values, so they sit at the
            // back-to-back addresses 0x65b and 0x65c.
            this.AddParam(new MotorParam((ushort)(0x65b + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "RatedVelocity",
                Text = LanguageManager.GetString("Name_RatedSpeed"),
                Unit = "RPM",
                Note = LanguageManager.GetString("Note_RatedSpeed")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x65c + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "MaxVelocity",
                Text = LanguageManager.GetString("Name_MaxSpeed"),
                Unit = "RPM",
                Note = LanguageManager.GetString("Note_MaxSpeed")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            // PoleOffset fills 0x65d and 0x65e. That leaves 0x65f for PolePairNumber, just before
            // Model begins at 0x660.
            this.AddParam(new MotorParam((ushort)(0x65d + pnAddrBase), 0, 2, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "PoleOffset",
                Text = LanguageManager.GetString("Name_PoleOffset"),
                Unit = "PLS",
                Note = LanguageManager.GetString("Note_PoleOffset")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x65f + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "PolePairNumber",
                Text = LanguageManager.GetString("Name_PolePairNumber"),
                Unit = "",
                Note = LanguageManager.GetString("Note_PolePairNumber")
            });
            // The 16-byte Model field takes 8 registers, 0x660 to 0x667; TorqueCurrentRatio follows
            // at 0x668.
            buffer = new byte[0x10];
            Array.Clear(buffer, 0, buffer.Length);
            this.AddParam(new MotorParam((ushort)(0x660 + pnAddrBase), 0, 10, 0x10, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "Model",
                Text = LanguageManager.GetString("Name_Model"),
                Unit = "",
                Note = LanguageManager.GetString("Note_Model")
            });
            buffer = new byte[4];
            Array.Clear(buffer, 0, buffer.Length);
            // TorqueCurrentRatio fills 0x668 and 0x669 and uses the same third constructor
            // argument, 5, as the current and constant entries above.
            this.AddParam(new MotorParam((ushort)(0x668 + pnAddrBase), 0, 5, 4, buffer) { 
                Enabled = true,
                Visible = true,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "TorqueCurrentRatio",
                Text = LanguageManager.GetString("Name_CurrentAccRatio"),
                Unit = "",
                Note = LanguageManager.GetString("Note_CurrentAccRatio")
            });
            buffer = new byte[2];
            Array.Clear(buffer, 0, buffer.Length);
            // Hidden like Version. Its Note is empty rather than a localized string, and its
            // address 0x672 leaves a gap after TorqueCurrentRatio.
            this.AddParam(new MotorParam((ushort)(0x672 + pnAddrBase), 0, 1, 2, buffer) { 
                Enabled = true,
                Visible = false,
                WriteEnabled = true,
                ReadEnabled = true,
                Name = "CheckSum",
                Text = LanguageManager.GetString("Name_CheckWord"),
                Unit = "",
                Note = ""
            });
            // The list sets the fixed order in which settings are read and written; it is not
            // address order (Model at 0x660 comes second, CheckSum at 0x672 is left out). Each ID
            // is the register address times 100 plus the sub-index given as the second MotorParam
            // argument, e.g. with base 0 CarryFrequency is 0x641 * 100 + 1 = 160101 and Version is
            // 0x640 * 100 = 160000. An entry must match a defined param exactly, or GetParamByID
            // finds nothing for it.
            this.theParamIDList.AddRange(new uint[] {
                ((uint)(pnAddrBase + 0x640)) * 100, ((uint)(pnAddrBase + 0x660)) * 100, ((uint)(pnAddrBase + 0x644)) * 100, ((uint)(pnAddrBase + 0x65f)) * 100, ((uint)(pnAddrBase + 0x64d)) * 100, ((uint)(pnAddrBase + 0x64f)) * 100, ((uint)(pnAddrBase + 0x651)) * 100, ((uint)(pnAddrBase + 0x653)) * 100, ((uint)(pnAddrBase + 0x655)) * 100, ((uint)(pnAddrBase + 0x657)) * 100,
                ((uint)(pnAddrBase + 0x659)) * 100, ((uint)(pnAddrBase + 0x65b)) * 100, ((uint)(pnAddrBase + 0x65c)) * 100, (((uint)(pnAddrBase + 0x645)) * 100) + 1, (((uint)(pnAddrBase + 0x645)) * 100) + 2, ((uint)(pnAddrBase + 0x647)) * 100, ((uint)(pnAddrBase + 0x65d)) * 100, (((uint)(pnAddrBase + 0x641)) * 100) + 1, (((uint)(pnAddrBase + 0x641)) * 100) + 2, ((uint)(pnAddrBase + 0x642)) * 100,
                ((uint)(pnAddrBase + 0x643)) * 100, ((uint)(pnAddrBase + 0x668)) * 100, (((uint)(pnAddrBase + 0x649)) * 100) + 1, (((uint)(pnAddrBase + 0x649)) * 100) + 2, (((uint)(pnAddrBase + 0x64a)) * 100) + 1, (((uint)(pnAddrBase + 0x64b)) * 100) + 2
            });
        }
    }
}
