/*
 * Defines one motor model's parameter set as entries of a drive's object dictionary, with every
 * index shifted by an optional base. Initialize builds each MotorParam from an index, a subindex,
 * a type code and a zeroed or fixed start value. It sets the entry's flags and localized texts and
 * registers it through the inherited AddParam. It then fills theParamIDList with the same IDs
 * (index*100+subindex), in a different order and without the CheckSum entry. The index words 1601
 * and 1605 each hold two byte-wide fields separated by masks, and LoadParamDefinedValue later
 * overwrites a registered entry's bytes by ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IXRANEX.MotorLib.Language;

namespace IXRANEX.MotorLib
{
    public class GSD700Motor : Motor
    {
        //  用CIA中的基本参数初始化CIA设备--公用
        public void LoadParamDefinedValue(UInt32 id, byte[] buffer)
        {
            // IDs follow Index*100+SubIndex, so with base 0 the encoder turn-bit field is 160502;
            // an ID that no parameter has leaves everything unchanged.
            MotorParam cur = GetParamByID(id);
            if (cur != null)
            {
                // Copies exactly DataByteSize bytes into the parameter's live Data array; a buffer
                // shorter than that makes Array.Copy throw ArgumentException, and any bytes beyond
                // it are ignored.
                System.Array.Copy(buffer, cur.Data, cur.DataByteSize);
            }
        }

        /// <summary>
        /// With base 0 the indexes are used as written, so Version gets ID 160000.
        /// </summary>
        public GSD700Motor()
        {
            Initialize(0);
        }

        /// <summary>
        /// Every index is shifted by pnAddrBase: with 100, Version sits at index 1700 with ID
        /// 170000, and the ID list shifts the same way. Parameter IDs and list IDs stay equal only
        /// while 1650 + pnAddrBase fits in a UInt16, because the (ushort) casts wrap and the list's
        /// UInt32 sums do not.
        /// </summary>
        public GSD700Motor(UInt16 pnAddrBase)
        {
            Initialize(pnAddrBase);
        }

        /// <summary>
        /// Each parameter is constructed, flagged, described and then registered. GetParamByIndex
        /// returns entries in this registration order, while GetParamIDList returns the order of
        /// the AddRange at the end.
        /// </summary>
        private void Initialize(UInt16 pnAddrBase)
        {
            #region  0)  驱动系统描述

            // 0) 驱动系统描述
            byte[] v0 = { 0x01, 0x00 };

            // v0 reads as 1, low byte first. The entry is hidden from display but stays readable
            // and writable, and its Note is fixed text rather than a localized one.
            MotorParam d1600 = new MotorParam((ushort)(1600 + pnAddrBase), 0x00, MotorLibHelper.cUNS16, 2, v0);
            d1600.Enabled = true;
            d1600.Visible = false;
            d1600.WriteEnabled = true;
            d1600.ReadEnabled = true;
            d1600.Name = "Version";
            d1600.Text = LanguageManager.GetString("Name_MotorLibVersion");
            d1600.Unit = "";
            d1600.Note = "V1.0";
            AddParam(d1600);

            #endregion

            #region  1) Configuration

            // 1) Configuration
            byte[] v2 = new byte[2];

            // Subindex 1 of word 1601 takes the low byte. The literals 0xFF and 0 fit in UInt16,
            // so C# picks the UInt16-mask constructor, giving BitMask16Bit = 0xFF and BitOffset =
            // 0.
            MotorParam d1601 = new MotorParam((ushort)(1601 + pnAddrBase), 0x01,
                 MotorLibHelper.cUNS16, 2, v2, 0xFF, 0);
            d1601.Enabled = true;
            d1601.Visible = true;
            d1601.WriteEnabled = true;
            d1601.ReadEnabled = true;
            d1601.Name = "CarryFrequency";
            d1601.Text = LanguageManager.GetString("Name_CurrentLoopFrequency");
            d1601.Unit = "";
            d1601.Note = "0: 32KHz, 1: 24KHz, 2: 16KHz, 3: 8KHz";
            // Limits are written low byte first, so Min {0,0} and Max {3,0} give the range 0..3,
            // one value for each carrier choice in Note.
            d1601.MinValue[0] = 0;
            d1601.MinValue[1] = 0;
            d1601.MaxValue[0] = 3;
            d1601.MaxValue[1] = 0;
            AddParam(d1601);

            // Subindex 2 of the same word 1601 (ID 160102) takes the high byte with mask 0xFF00
            // and offset 8. Each entry copies v2 into its own buffer, so the two fields share no
            // storage and relate only through their masks.
            MotorParam d1602 = new MotorParam((ushort)(1601 + pnAddrBase), 0x02,
                MotorLibHelper.cUNS16, 2, v2, 0xFF00, 8);
            d1602.Enabled = true;
            d1602.Visible = true;
            d1602.WriteEnabled = true;
            d1602.ReadEnabled = true;
            d1602.Name = "UVWOutSequence";
            d1602.Text = LanguageManager.GetString("Name_UVWPhaseSequence");
            d1602.Unit = "";
            d1602.Note = "0: UVW, 1: UWV, 2: VUW, 3: VWU, 4: WUV, 5: WVU";
            d1602.MinValue[0] = 0;
            d1602.MinValue[1] = 0;
            // The range 0..5 covers the six phase orders listed in Note.
            d1602.MaxValue[0] = 5;
            d1602.MaxValue[1] = 0;
            AddParam(d1602);

            // One zeroed start buffer serves the next five entries; each constructor copies it, so
            // later writes to one entry don't reach the others.
            byte[] v605 = new byte[2];
            System.Array.Clear(v605, 0, v605.Length);

            // Index 1602 has no mask, so the whole 16-bit value is the parameter (ID 160200),
            // separate from the two byte fields of 1601.
            MotorParam d1602h00 = new MotorParam((ushort)(1602 + pnAddrBase), 0x00,
                            MotorLibHelper.cUNS16, 2, v605);
            d1602h00.Enabled = true;
            d1602h00.Visible = true;
            d1602h00.WriteEnabled = true;
            d1602h00.ReadEnabled = true;
            d1602h00.Name = "TLoopKp";
            d1602h00.Text = LanguageManager.GetString("Name_KPCurrent");
            d1602h00.Unit = "";
            d1602h00.Note = LanguageManager.GetString("Note_KPCurrent");
            AddParam(d1602h00);

            MotorParam d1603h00 = new MotorParam((ushort)(1603 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v605);
            d1603h00.Enabled = true;
            d1603h00.Visible = true;
            d1603h00.WriteEnabled = true;
            d1603h00.ReadEnabled = true;
            d1603h00.Name = "TLoopKi";
            d1603h00.Text = LanguageManager.GetString("Name_KICurrent");
            d1603h00.Unit = "";
            d1603h00.Note = LanguageManager.GetString("Note_KICurrent");
            AddParam(d1603h00);

            // Motor type is a plain UNS16 code with no range written here, so its MinValue and
            // MaxValue bytes stay zero.
            MotorParam d1604 = new MotorParam((ushort)(1604 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v605);
            d1604.Enabled = true;
            d1604.Visible = true;
            d1604.WriteEnabled = true;
            d1604.ReadEnabled = true;
            d1604.Name = "Type";
            d1604.Text = LanguageManager.GetString("Name_MotorType");
            d1604.Unit = "";
            d1604.Note = LanguageManager.GetString("Note_MotorType");
            AddParam(d1604);

            // Low byte of word 1605; a limit of 255 admits every byte value.
            MotorParam d1605h01 = new MotorParam((ushort)(1605 + pnAddrBase), 0x01,
                MotorLibHelper.cUNS16, 2, v605, 0xFF, 0);
            d1605h01.Enabled = true;
            d1605h01.Visible = true;
            d1605h01.WriteEnabled = true;
            d1605h01.ReadEnabled = true;
            
            d1605h01.Name = "EncoderType";
            d1605h01.Text = LanguageManager.GetString("Name_EncoderType");
            d1605h01.Unit = "";
            d1605h01.Note = LanguageManager.GetString("Note_EncoderType");
            
            d1605h01.MinValue[0] = 0;
            d1605h01.MinValue[1] = 0;
            d1605h01.MaxValue[0] = 255;
            d1605h01.MaxValue[1] = 0;
            
            AddParam(d1605h01);

            // High byte of word 1605 (mask 0xFF00, offset 8), limited to 0..32. It carries the
            // same Name as subindex 1, so only the ID (160501 vs 160502) tells the two apart.
            MotorParam d1605h02 = new MotorParam((ushort)(1605 + pnAddrBase), 0x02,
                MotorLibHelper.cUNS16, 2, v605, 0xFF00, 8);
            d1605h02.Enabled = true;
            d1605h02.Visible = true;
            d1605h02.WriteEnabled = true;
            d1605h02.ReadEnabled = true;
            
            d1605h02.Name = "EncoderType";
            d1605h02.Text = LanguageManager.GetString("Name_EncoderTurnBitNumber");
            d1605h02.Unit = "";
            d1605h02.Note = LanguageManager.GetString("Note_EncoderTurnBitNumber");
            
            d1605h02.MinValue[0] = 0;
            d1605h02.MinValue[1] = 0;
            d1605h02.MaxValue[0] = 32;
            d1605h02.MaxValue[1] = 0;
            AddParam(d1605h02);

            byte[] v2d1607 = new byte[4];
            System.Array.Clear(v2d1607, 0, v2d1607.Length);

            // This is the first 32-bit unsigned entry: four zero bytes, read back as a UInt32
            // pulse count.
            MotorParam d1607h00 = new MotorParam((ushort)(1607 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS32, 4, v2d1607);
            d1607h00.Enabled = true;
            d1607h00.Visible = true;
            d1607h00.WriteEnabled = true;
            d1607h00.ReadEnabled = true;
            
            d1607h00.Name = "EncoderResolution";
            d1607h00.Text = LanguageManager.GetString("Name_EncoderResolution");
            d1607h00.Unit = "PLS";
            d1607h00.Note = LanguageManager.GetString("Note_EncoderResolution");

            AddParam(d1607h00);

            byte[] v2d1613 = new byte[4];
            System.Array.Clear(v2d1613, 0, v2d1613.Length);

            // Float entries store IEEE single-precision bytes, and all-zero bytes read back as
            // 0.0. From here the floats take every second index, 1613 through 1625, each at
            // subindex 0, so RatedCurrent has ID 161300.
            MotorParam d1613h00 = new MotorParam((ushort)(1613 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1613);
            d1613h00.Enabled = true;
            d1613h00.Visible = true;
            d1613h00.WriteEnabled = true;
            d1613h00.ReadEnabled = true;
            
            d1613h00.Name = "RatedCurrent";
            d1613h00.Text = LanguageManager.GetString("Name_RatedCurrent");
            d1613h00.Unit = "A rms";
            d1613h00.Note = LanguageManager.GetString("Note_RatedCurrent");
            
            AddParam(d1613h00);

            byte[] v2d1615 = new byte[4];
            System.Array.Clear(v2d1615, 0, v2d1615.Length);

            // Peak current uses the same 4-byte float layout and the same unit as the rated
            // current just above.
            MotorParam d1615h00 = new MotorParam((ushort)(1615 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1615);
            d1615h00.Enabled = true;
            d1615h00.Visible = true;
            d1615h00.WriteEnabled = true;
            d1615h00.ReadEnabled = true;

            d1615h00.Name = "PeakCurrent";
            d1615h00.Text = LanguageManager.GetString("Name_PeakCurrent");
            d1615h00.Unit = "A rms";
            d1615h00.Note = LanguageManager.GetString("Note_PeakCurrent");

            AddParam(d1615h00);

            byte[] v2d1617 = new byte[4];
            System.Array.Clear(v2d1617, 0, v2d1617.Length);

            MotorParam d1617h00 = new MotorParam((ushort)(1617 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1617);
            d1617h00.Enabled = true;
            d1617h00.Visible = true;
            d1617h00.WriteEnabled = true;
            d1617h00.ReadEnabled = true;

            d1617h00.Name = "TorqueConst";
            d1617h00.Text = LanguageManager.GetString("Name_TorqueConstant");
            d1617h00.Unit = "Nm/A";
            d1617h00.Note = LanguageManager.GetString("Note_TorqueConstant");

            AddParam(d1617h00);

            byte[] v2d1619 = new byte[4];
            System.Array.Clear(v2d1619, 0, v2d1619.Length);

            MotorParam d1619h00 = new MotorParam((ushort)(1619 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1619);
            d1619h00.Enabled = true;
            d1619h00.Visible = true;
            d1619h00.WriteEnabled = true;
            d1619h00.ReadEnabled = true;
            
            d1619h00.Name = "CoilResistance";
            d1619h00.Text = LanguageManager.GetString("Name_CoilResistance");
            d1619h00.Unit = "Ω";
            d1619h00.Note = LanguageManager.GetString("Note_CoilResistance");
            
            AddParam(d1619h00);

            byte[] v2d1621 = new byte[4];
            System.Array.Clear(v2d1621, 0, v2d1621.Length);

            MotorParam d1621h00 = new MotorParam((ushort)(1621 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1621);
            d1621h00.Enabled = true;
            d1621h00.Visible = true;
            d1621h00.WriteEnabled = true;
            d1621h00.ReadEnabled = true;

            d1621h00.Name = "CoilInductance";
            d1621h00.Text = LanguageManager.GetString("Name_CoilInductance");
            d1621h00.Unit = "mH";
            d1621h00.Note = LanguageManager.GetString("Note_CoilInductance");

            AddParam(d1621h00);

            byte[] v2d1623 = new byte[4];
            System.Array.Clear(v2d1623, 0, v2d1623.Length);

            MotorParam d1623h00 = new MotorParam((ushort)(1623 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1623);
            d1623h00.Enabled = true;
            d1623h00.Visible = true;
            d1623h00.WriteEnabled = true;
            d1623h00.ReadEnabled = true;

            d1623h00.Name = "EMF";
            d1623h00.Text = LanguageManager.GetString("Name_EMF");
            d1623h00.Unit = "V/Krpm";
            d1623h00.Note = LanguageManager.GetString("Note_EMF");

            AddParam(d1623h00);

            byte[] v2d1625 = new byte[4];
            System.Array.Clear(v2d1625, 0, v2d1625.Length);

            MotorParam d1625h00 = new MotorParam((ushort)(1625 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1625);
            d1625h00.Enabled = true;
            d1625h00.Visible = true;
            d1625h00.WriteEnabled = true;
            d1625h00.ReadEnabled = true;

            d1625h00.Name = "RotorInertia";
            d1625h00.Text = LanguageManager.GetString("Name_RotorInertia");
            d1625h00.Unit = "Kgcm^2";
            d1625h00.Note = LanguageManager.GetString("Note_RotorInertia");

            AddParam(d1625h00);

            byte[] v2d1627 = new byte[2];
            System.Array.Clear(v2d1627, 0, v2d1627.Length);

            // Speed entries are UNS16, so the largest RPM they can store is 65535.
            MotorParam d1627 = new MotorParam((ushort)(1627 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v2d1627);
            d1627.Enabled = true;
            d1627.Visible = true;
            d1627.WriteEnabled = true;
            d1627.ReadEnabled = true;

            d1627.Name = "RatedVelocity";
            d1627.Text = LanguageManager.GetString("Name_RatedSpeed");
            d1627.Unit = "RPM";
            d1627.Note = LanguageManager.GetString("Note_RatedSpeed");

            AddParam(d1627);

            byte[] v1628 = new byte[2];
            System.Array.Clear(v1628, 0, v1628.Length);

            // Maximum speed sits at the very next index, 1628, because a 2-byte entry needs no
            // gap.
            MotorParam d1628 = new MotorParam((ushort)(1628 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v1628);
            d1628.Enabled = true;
            d1628.Visible = true;
            d1628.WriteEnabled = true;
            d1628.ReadEnabled = true;

            d1628.Name = "MaxVelocity";
            d1628.Text = LanguageManager.GetString("Name_MaxSpeed");
            d1628.Unit = "RPM";
            d1628.Note = LanguageManager.GetString("Note_MaxSpeed");

            AddParam(d1628);

            byte[] v2d1629 = new byte[4];
            System.Array.Clear(v2d1629, 0, v2d1629.Length);

            // PoleOffset is an unsigned 32-bit pulse count, the same unit as EncoderResolution.
            MotorParam d1629h00 = new MotorParam((ushort)(1629 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS32, 4, v2d1629);
            d1629h00.Enabled = true;
            d1629h00.Visible = true;
            d1629h00.WriteEnabled = true;
            d1629h00.ReadEnabled = true;

            d1629h00.Name = "PoleOffset";
            d1629h00.Text = LanguageManager.GetString("Name_PoleOffset");
            d1629h00.Unit = "PLS";
            d1629h00.Note = LanguageManager.GetString("Note_PoleOffset");

            AddParam(d1629h00);

            byte[] v2d1631 = new byte[2];
            System.Array.Clear(v2d1631, 0, v2d1631.Length);

            // Pole pair count is another UNS16 entry with no limits written.
            MotorParam d1631 = new MotorParam((ushort)(1631 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v2d1631);
            d1631.Enabled = true;
            d1631.Visible = true;
            d1631.WriteEnabled = true;
            d1631.ReadEnabled = true;

            d1631.Name = "PolePairNumber";
            d1631.Text = LanguageManager.GetString("Name_PolePairNumber");
            d1631.Unit = "";
            d1631.Note = LanguageManager.GetString("Note_PolePairNumber");

            AddParam(d1631);

            byte[] v2d1632h00 = new byte[16];
            System.Array.Clear(v2d1632h00, 0, v2d1632h00.Length);

            // Model is a 16-byte visible string. SetParamValue(string) cuts longer text at 16
            // bytes and pads shorter text with zero bytes, and MotorLibHelper.MotorParamValueText
            // trims that padding for display.
            MotorParam d1632 = new MotorParam((ushort)(1632 + pnAddrBase), 0x00,
                MotorLibHelper.cVS, 16, v2d1632h00);
            d1632.Enabled = true;
            d1632.Visible = true;
            d1632.WriteEnabled = true;
            d1632.ReadEnabled = true;

            d1632.Name = "Model";
            d1632.Text = LanguageManager.GetString("Name_Model");
            d1632.Unit = "";
            d1632.Note = LanguageManager.GetString("Note_Model");

            AddParam(d1632);

            byte[] v2d1640 = new byte[4];
            System.Array.Clear(v2d1640, 0, v2d1640.Length);

            // Float ratio entry at index 1640, the last ID that theParamIDList lists.
            MotorParam d1640 = new MotorParam((ushort)(1640 + pnAddrBase), 0x00,
                MotorLibHelper.cFLOAT, 4, v2d1640);
            d1640.Enabled = true;
            d1640.Visible = true;
            d1640.WriteEnabled = true;
            d1640.ReadEnabled = true;

            d1640.Name = "TorqueCurrentRatio";
            d1640.Text = LanguageManager.GetString("Name_CurrentAccRatio");
            d1640.Unit = "";
            d1640.Note = LanguageManager.GetString("Note_CurrentAccRatio");

            AddParam(d1640);

            byte[] v2d1650 = new byte[2];
            System.Array.Clear(v2d1650, 0, v2d1650.Length);
            // 确认码
            MotorParam d1650 = new MotorParam((ushort)(1650 + pnAddrBase), 0x00,
                MotorLibHelper.cUNS16, 2, v2d1650);
            // CheckSum is hidden. It is registered through AddParam but left out of
            // theParamIDList, so GetParamIDList omits it while GetParamByID(165000) and
            // GetParamByIndex still return it.
            d1650.Enabled = true;
            d1650.Visible = false;
            d1650.WriteEnabled = true;
            d1650.ReadEnabled = true;

            d1650.Name = "CheckSum";
            d1650.Text = LanguageManager.GetString("Name_CheckWord");
            d1650.Unit = "";
            d1650.Note = "";

            AddParam(d1650);

            #endregion

            // 添加系统参数ID到电机参数
            theParamIDList.AddRange(new UInt32[]{
                //ID先转换为CIA驱动器中的参数ID
                (UInt32)(1600+pnAddrBase)*100,
                (UInt32)(1632+pnAddrBase)*100,
                (UInt32)(1604+pnAddrBase)*100,
                (UInt32)(1631+pnAddrBase)*100,
                (UInt32)(1613+pnAddrBase)*100,
                (UInt32)(1615+pnAddrBase)*100,
                (UInt32)(1617+pnAddrBase)*100,
                (UInt32)(1619+pnAddrBase)*100,
                (UInt32)(1621+pnAddrBase)*100,
                (UInt32)(1623+pnAddrBase)*100,
                (UInt32)(1625+pnAddrBase)*100,
                (UInt32)(1627+pnAddrBase)*100,
                (UInt32)(1628+pnAddrBase)*100,
                (UInt32)(1605+pnAddrBase)*100+0x01,    
                (UInt32)(1605+pnAddrBase)*100+0x02,    
                (UInt32)(1607+pnAddrBase)*100,
                (UInt32)(1629+pnAddrBase)*100,  
                (UInt32)(1601+pnAddrBase)*100+0x01,
                (UInt32)(1601+pnAddrBase)*100+0x02,
                (UInt32)(1602+pnAddrBase)*100,
                (UInt32)(1603+pnAddrBase)*100,               
                (UInt32)(1640+pnAddrBase)*100});
        }
    }
}
