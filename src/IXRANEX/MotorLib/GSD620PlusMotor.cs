/*
 * Builds the parameter table for one motor type and fills parameter values from raw bytes.
 * Initialize, run by both constructors, creates one MotorParam per setting at register addresses
 * 1600 to 1650 plus pnAddrBase. Each parameter gets a localized label, a note and access flags,
 * and is handed to AddParam from the Motor base class. Several 16-bit registers are split into a
 * low-byte parameter and a high-byte parameter. Initialize ends by appending IDs of the form
 * address*100 + sub-index to theParamIDList; LoadParamDefinedValue later finds a parameter by ID
 * through GetParamByID and overwrites its data bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using IXRANEX.MotorLib.Language;


namespace IXRANEX.MotorLib
{
    /// <summary>
    /// Apart from the offset given to the second constructor, every instance gets the same
    /// addresses, limits and labels from Initialize.
    /// </summary>
    public class GSD620PlusMotor : Motor
    {
        /// <summary>
        /// Overwrites the data of the parameter matching id with the first param.DataByteSize bytes
        /// of buffer, starting at index 0 on both sides. An id with no matching parameter is
        /// ignored without error. Array.Copy throws if buffer is null or shorter than DataByteSize,
        /// and any extra trailing bytes are left unread. No MinValue or MaxValue check happens
        /// here, so any byte pattern is stored as given.
        /// </summary>
        public void LoadParamDefinedValue(UInt32 id, Byte[] buffer)
        {

                // The lookup is done by the Motor base class; a null result means the id is not in
                // this motor's table.
                MotorParam param = GetParamByID(id);
                
                if (param != null)
                {
                    // Copies into the existing param.Data array instead of assigning a new one, so
                    // the parameter keeps the same array object and only its contents change.
                    Array.Copy(buffer, param.Data, param.DataByteSize);
                }
        }

        /// <summary>
        /// Builds the table at the base addresses, from 1600 onward, with no offset.
        /// </summary>
        public GSD620PlusMotor()
        {
            Initialize(0);
        }


        /// <summary>
        /// pnAddrBase is added to every register address and to every ID in theParamIDList. For
        /// example, a base of 100 moves Version from address 1600 to 1700 and its ID from 160000 to
        /// 170000.
        /// </summary>
        public GSD620PlusMotor(UInt16 pnAddrBase)
        {
            Initialize(pnAddrBase);
        }


        /// <summary>
        /// Adds 27 parameters, then registers 26 IDs. The MotorParam arguments are used as:
        /// register address; sub-index (0 for the whole register, 1 for its low byte, 2 for its
        /// high byte); a third value of 1, 2, 5 or 10 that is passed straight through; byte size;
        /// initial data; and, for split registers, a mask and a shift. The address casts to UInt16
        /// wrap once 1650 + pnAddrBase passes 65535, but the ID list uses UInt32 arithmetic and
        /// does not wrap. For addresses and IDs to match, pnAddrBase must therefore stay at or
        /// below 63885.
        /// </summary>
        private void Initialize(UInt16 pnAddrBase)
        {
            // Only Version starts with non-zero data; every later parameter starts from a
            // zero-filled array of its byte size.
            Byte[] arrData = new Byte[] { 1, 0 };


            MotorParam param = new MotorParam((UInt16)(1600 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            // Version is readable and writable but hidden, and so is CheckSum at the end; every
            // other parameter built here is visible.
            param.Visible = false;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Version";
            // Text is looked up once, during construction, while Name stays a fixed string.
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_MotorLibVersion);
            param.Unit = "";
            param.Note = "V1.0";
            AddParam(param);


            arrData = new Byte[2];
            // Sub-index 1 with mask 255 and shift 0 places CarryFrequency in the low byte of
            // register 1601. The next parameter takes the high byte of the same register with
            // sub-index 2, mask 65280 (0xFF00) and shift 8. With 0x0502 in the register, the low
            // byte reads 2 and the high byte reads 5.
            param = new MotorParam((UInt16)(1601 + pnAddrBase), (Byte)(1), (UInt16)1, (UInt16)(2), arrData, (UInt16)255, (UInt16)0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CarryFrequency";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_CurrentLoopFrequency) ;
            param.Unit = "";
            param.Note = "0: 32KHz, 1: 24KHz, 2: 16KHz, 3: 8KHz";
            // Limits are given as two bytes, with byte 0 holding the bound and byte 1 left at 0.
            // CarryFrequency is therefore bounded to 0..3, one step per entry in its Note.
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 3;
            param.MaxValue[1] = 0;
            AddParam(param);

            arrData = new Byte[2];
            // Bounded to 0..5, matching the six orders listed in the Note. This parameter shares
            // register 1601 with CarryFrequency, so both live in one 16-bit word.
            param = new MotorParam((UInt16)(1601 + pnAddrBase), (Byte)(2), (UInt16)1, (UInt16)(2), arrData, (UInt16)65280, (UInt16)8);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "UVWOutSequence";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_UVWPhaseSequence);
            param.Unit = "";
            param.Note = "0: UVW, 1: UWV, 2: VUW, 3: VWU, 4: WUV, 5: WVU";
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 5;
            param.MaxValue[1] = 0;
            AddParam(param);
            
            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // TLoopKp and the following whole-register 2-byte entries use sub-index 0 with no
            // mask, and no MinValue or MaxValue is set for them here.
            param = new MotorParam((UInt16)(1602 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TLoopKp";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_KPCurrent) ;
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_KPCurrent) ;
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1603 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TLoopKi";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_KICurrent);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_KICurrent);
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1604 + pnAddrBase), (Byte)0, (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Type";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_MotorType);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_MotorType);
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // This entry and the next split register 1605 into low and high bytes; the low byte
            // may take any value from 0 to 255.
            param = new MotorParam((UInt16)(1605 + pnAddrBase), (Byte)(1), (UInt16)1, (UInt16)(2), arrData, (UInt16)255, (UInt16)0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderType";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_EncoderType);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_GSD620PlusMotor);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 255;
            param.MaxValue[1] = 0;
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // The high byte of register 1605, bounded to 0..32.
            param = new MotorParam((UInt16)(1605 + pnAddrBase), (Byte)(2), (UInt16)1, (UInt16)(2), arrData, (UInt16)65280,(UInt16)8);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderType";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_EncoderTurnBitNumber);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_EncoderTurnBitNumber);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 32;
            param.MaxValue[1] = 0;
            AddParam(param);


            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            // Addresses step by 2 after each 4-byte value, so EncoderResolution at 1607 is
            // followed by the next parameter at 1609.
            param = new MotorParam((UInt16)(1607 + pnAddrBase), (Byte)(0), (UInt16)2, (UInt16)(4), arrData);
            param.Enabled = true;
            param.Visible = true;       
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderResolution";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_EncoderResolution);
            param.Unit = "PLS";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_EncoderResolution);
            AddParam(param);
            arrData = new Byte[2];

            Array.Clear(arrData, 0, arrData.Length);
            // Register 1609 is split, with ClockFrequency in the low byte (0..255) and CodeFormat
            // in the high byte (0..32).
            param = new MotorParam((UInt16)(1609 + pnAddrBase), (Byte)(1), (UInt16)1, (UInt16)(2), arrData, (UInt16)255, (UInt16)0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "ClockFrequency";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_ClockFrequency);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_ClockFrequency);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 255;
            param.MaxValue[1] = 0;
            AddParam(param);


            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1609 + pnAddrBase), (Byte)(2), (UInt16)1, (UInt16)(2), arrData, (UInt16)65280, (UInt16)8);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CodeFormat";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_CodeFormat);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_CodeFormat);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 32;
            param.MaxValue[1] = 0;
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // ExcitationFrequency uses only the low byte of 1610, and EncoderReverse uses only the
            // high byte of 1611. The ID list names just these sub-indices for those two registers.
            param = new MotorParam((UInt16)(1610 + pnAddrBase), (Byte)(1), (UInt16)1, (UInt16)(2), arrData, (UInt16)255, (UInt16)0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "ExcitationFrequency";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_ExcitationFrequency);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_ExcitationFrequency);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 255;
            param.MaxValue[1] = 0;
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1611 + pnAddrBase), (Byte)(2), (UInt16)1, (UInt16)(2), arrData, (UInt16)65280, (UInt16)8);
            param.Enabled = true;
            param.Visible = true;      
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderReverse";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_EncoderReverse);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_EncoderReverse);
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 32;
            param.MaxValue[1] = 0;
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            // From RatedCurrent to RotorInertia, 4-byte values sit at odd addresses from 1613 to
            // 1625, two apart. Here the size is read from arrData.Length, so changing the array
            // size also changes the declared size.
            param = new MotorParam((UInt16)(1613 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;       
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RatedCurrent";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_RatedCurrent);
            param.Unit = "A rms";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_RatedCurrent);
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1615 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PeakCurrent";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_PeakCurrent);
            param.Unit = "A rms";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_PeakCurrent);
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1617 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TorqueConst";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_TorqueConstant);
            param.Unit = "Nm/A";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_TorqueConstant);
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1619 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CoilResistance";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_CoilResistance);
            param.Unit = "Ω";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_CoilResistance);
            AddParam(param);


            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1621 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;       
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CoilInductance";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_CoilInductance);
            param.Unit = "mH";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_CoilInductance);
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1623 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;       
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EMF";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_EMF);
            param.Unit = "V/Krpm";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_EMF);
            AddParam(param);


            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1625 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)arrData.Length, arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RotorInertia";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_RotorInertia);
            param.Unit = "Kgcm^2";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_RotorInertia);
            AddParam(param);


            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // RatedVelocity at 1627 and MaxVelocity at 1628 are single-register 2-byte values
            // again, so their addresses step by 1.
            param = new MotorParam((UInt16)(1627 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RatedVelocity";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_RatedSpeed);
            param.Unit = "RPM";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_RatedSpeed);
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1628 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "MaxVelocity";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_MaxSpeed);
            param.Unit = "RPM";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_MaxSpeed);
            AddParam(param);

            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            // PoleOffset takes 4 bytes at 1629, so PolePairNumber follows at 1631.
            param = new MotorParam((UInt16)(1629 + pnAddrBase), (Byte)(0), (UInt16)2, (UInt16)(4), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PoleOffset";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_PoleOffset);
            param.Unit = "PLS";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_PoleOffset);
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            param = new MotorParam((UInt16)(1631 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PolePairNumber";
            param.Text =LanguageManager.GetString(MotorLibLanguageStringsID.Name_PolePairNumber);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_PolePairNumber);
            AddParam(param);

            arrData = new Byte[16];
            Array.Clear(arrData, 0, arrData.Length);
            // Model holds 16 bytes, which is eight 16-bit registers (1632 through 1639), so
            // TorqueCurrentRatio comes next at 1640.
            param = new MotorParam((UInt16)(1632 + pnAddrBase), (Byte)(0), (UInt16)10, (UInt16)(arrData.Length), arrData);
            param.Enabled = true;
            param.Visible = true;       /// visible
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Model";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_Model);
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_Model);
            AddParam(param);


            arrData = new Byte[4];
            Array.Clear(arrData, 0, arrData.Length);
            // TorqueCurrentRatio uses the same 4-byte form and third value 5 as the RatedCurrent
            // to RotorInertia block.
            param = new MotorParam((UInt16)(1640 + pnAddrBase), (Byte)(0), (UInt16)5, (UInt16)(4), arrData);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TorqueCurrentRatio";
            param.Text =LanguageManager.GetString(MotorLibLanguageStringsID.Name_CurrentAccRatio) ;
            param.Unit = "";
            param.Note = LanguageManager.GetString(MotorLibLanguageStringsID.Note_CurrentAccRatio);
            AddParam(param);

            arrData = new Byte[2];
            Array.Clear(arrData, 0, arrData.Length);
            // CheckSum at 1650 is hidden, and it is the one parameter left out of theParamIDList
            // below.
            param = new MotorParam((UInt16)(1650 + pnAddrBase), (Byte)(0), (UInt16)1, (UInt16)(2), arrData);
            param.Enabled = true;
            param.Visible = false;       /// NOT VISIBLE
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CheckSum";
            param.Text = LanguageManager.GetString(MotorLibLanguageStringsID.Name_CheckWord);
            param.Unit = "";
            param.Note = "";
            AddParam(param);          

   

            // Each ID is (address + pnAddrBase) * 100 + sub-index, computed in UInt32. With base
            // 0, the high byte of 1605 becomes 160502 and the whole register 1602 becomes 160200.
            // The order here differs from the order of the AddParam calls: Version, Model and Type
            // come first, and tuning entries such as TLoopKp come late. Code that reads this list
            // sees this order, not address order.
            theParamIDList.AddRange(new UInt32[] {
                (1600u+pnAddrBase)*100,
                (1632u+pnAddrBase)*100,
                (1604u+pnAddrBase)*100,
                (1631u+pnAddrBase)*100,
                (1613u+pnAddrBase)*100,
                (1615u+pnAddrBase)*100,
                (1617u+pnAddrBase)*100,
                (1619u+pnAddrBase)*100,
                (1621u+pnAddrBase)*100,
                (1623u+pnAddrBase)*100,
                (1625u+pnAddrBase)*100,
                (1627u+pnAddrBase)*100,
                (1628u+pnAddrBase)*100,
                (1605u+pnAddrBase)*100+1,
                (1605u+pnAddrBase)*100+2,
                (1607u+pnAddrBase)*100,
                (1629u+pnAddrBase)*100,
                (1601u+pnAddrBase)*100+1,
                (1601u+pnAddrBase)*100+2,
                (1602u+pnAddrBase)*100,
                (1603u+pnAddrBase)*100,
                (1640u+pnAddrBase)*100,
                (1609u+pnAddrBase)*100+1,
                (1609u+pnAddrBase)*100+2,
                (1610u+pnAddrBase)*100+1,
                (1611u+pnAddrBase)*100+2
            });
          
                      
        }
    }
}
