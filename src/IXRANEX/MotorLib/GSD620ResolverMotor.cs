/*
 * Builds the parameter table for a resolver-fed motor and gives callers a way to overwrite a
 * registered parameter's bytes by ID. Both constructors run Initialize with an address offset, so
 * the same layout can be placed at 1600 (offset 0) or shifted, for example to 1700 with offset
 * 100. Initialize creates one MotorParam per field with a zeroed buffer, display settings,
 * localized text and optional limits, and registers each through AddParam. It then appends the
 * field IDs to the inherited theParamIDList in its own listing order, not in address order.
 * LoadParamDefinedValue later looks a parameter up by one of those IDs and copies caller bytes
 * into its data.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace IXRANEX.MotorLib
{
	/// <summary>
	/// 旋变电机类
	/// </summary>
	public class GSD620ResolverMotor:Motor
	{
        /// <summary>
        /// 以预定义值加载电机参数
        /// </summary>
        /// <param name="buffer">预定义值</param>
        public void LoadParamDefinedValue(uint id, byte[] buffer)
        {
            // A lookup that finds nothing returns without any change, so an unknown ID is silently
            // ignored rather than raising an error.
            MotorParam mp = GetParamByID(id);
            if(mp!=null)
            {
                // Copies exactly DataByteSize bytes, so the buffer must hold at least that many;
                // Array.Copy throws on a null or too-short buffer, and any extra bytes beyond that
                // size are ignored.
                Array.Copy(buffer, mp.Data, mp.DataByteSize);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
		public GSD620ResolverMotor():base()
		{
			// Offset zero places the table at its base addresses, 1600 through 1650.
			Initialize(0);
		}

		/// <summary>
		/// 构造函数
		/// </summary>
        /// <param name="pnAddrBase">参数地址偏移量</param>
        public GSD620ResolverMotor(ushort pnAddrBase)
            : base()
		{
			// Every address below is 16xx plus this offset and is cast to ushort, so offsets above
			// 63885 would push 1650 plus the offset past 65535 and wrap.
			Initialize(pnAddrBase);
		}

		/// <summary>
		/// 初始化
		/// </summary>
        /// <param name="pnAddrBase">参数地址偏移量</param>
        void Initialize(ushort pnAddrBase)
		{
			//Driver defined parameter
            byte[] bufVer = { 1, 0 };
			// Address 1600 at sub-index 0, two bytes, preloaded with the bytes 1 and 0 rather than
			// zeros like the other fields.
			MotorParam mpVer = new MotorParam((ushort)(1600 + pnAddrBase), 
				(byte)0, 1, 2, bufVer);
			mpVer.Enabled = true;
			// Hidden from display but still readable and writable, the same settings the checksum
			// field gets.
			mpVer.Visible = false;
			mpVer.WriteEnabled = true;
			mpVer.ReadEnabled = true;
			mpVer.Name = "Version";
            mpVer.Text = Language.LanguageManager.GetString("Name_MotorLibVersion");
			mpVer.Unit = "";
			mpVer.Note = "V1.0";
			AddParam(mpVer);

            byte[] bufCarryFreq = { 0, 0 };
			// Shares address 1601 with the phase-sequence field; sub-index 1 with mask 0xff and
			// shift 0 selects the low byte of that word, while the next field uses the high byte.
			MotorParam mpCarryFreq = new MotorParam((ushort)(1601 + pnAddrBase), 
				(byte)1, 1, 2, bufCarryFreq, 0xff, 0);
			mpCarryFreq.Enabled = true;
			mpCarryFreq.Visible = true;
			mpCarryFreq.WriteEnabled = true;
			mpCarryFreq.ReadEnabled = true;
			mpCarryFreq.Name = "CarryFrequency";
            mpCarryFreq.Text = Language.LanguageManager.GetString("Name_CurrentLoopFrequency");
			mpCarryFreq.Unit = "";
			mpCarryFreq.Note = "0: 32KHz, 1: 24KHz, 2: 16KHz, 3: 8KHz";
			// The bounds are written byte by byte with only element 0 non-zero, giving 0 to 3 to
			// match the four carrier codes in the note.
			mpCarryFreq.MinValue[0] = 0;
			mpCarryFreq.MinValue[1] = 0;
			mpCarryFreq.MaxValue[0] = 3;
			mpCarryFreq.MaxValue[1] = 0;
			AddParam(mpCarryFreq);

			byte[] bufPhaseSeq = { 0, 0 };
			// Same address as the carrier frequency but sub-index 2, with mask 0xff00 and shift 8
			// selecting the high byte, so the two fields share one two-byte word.
			MotorParam mpPhaseSeq = new MotorParam((ushort)(1601 + pnAddrBase), 
				(byte)2, 1, 2, bufPhaseSeq, 0xff00, 8);
			mpPhaseSeq.Enabled = true;
			mpPhaseSeq.Visible = true;
			mpPhaseSeq.WriteEnabled = true;
			mpPhaseSeq.ReadEnabled = true;
			mpPhaseSeq.Name = "UVWOutSequence";
            mpPhaseSeq.Text = Language.LanguageManager.GetString("Name_UVWPhaseSequence");
			mpPhaseSeq.Unit = "";
			mpPhaseSeq.Note = "0: UVW, 1: UWV, 2: VUW, 3: VWU, 4: WUV, 5: WVU";
			mpPhaseSeq.MinValue[0] = 0;
			mpPhaseSeq.MinValue[1] = 0;
			// An upper bound of 5 matches the six phase orders listed in the note, numbered 0 to
			// 5.
			mpPhaseSeq.MaxValue[0] = 5;
			mpPhaseSeq.MaxValue[1] = 0;
			AddParam(mpPhaseSeq);

			//Current Loop Parameters
			byte[] bufKpCurrent = { 0, 0 };
			// Sub-index 0 with no mask or shift, so this gain takes the whole two-byte word at
			// 1602.
			MotorParam mpKpCurrent = new MotorParam((ushort)(1602 + pnAddrBase), 
				(byte)0, 1, 2, bufKpCurrent);
			mpKpCurrent.Enabled = true;
			mpKpCurrent.Visible = true;
			mpKpCurrent.WriteEnabled = true;
			mpKpCurrent.ReadEnabled = true;
			mpKpCurrent.Name = "TLoopKp";
            mpKpCurrent.Text = Language.LanguageManager.GetString("Name_KPCurrent");
			mpKpCurrent.Unit = "";
			mpKpCurrent.Note = Language.LanguageManager.GetString("Note_KPCurrent");
			AddParam(mpKpCurrent);

			byte[] bufKiCurrent = { 0, 0 };
			MotorParam mpKiCurrent = new MotorParam((ushort)(1603 + pnAddrBase), 
				(byte)0, 1, 2, bufKiCurrent);
			mpKiCurrent.Enabled = true;
			mpKiCurrent.Visible = true;
			mpKiCurrent.WriteEnabled = true;
			mpKiCurrent.ReadEnabled = true;
			mpKiCurrent.Name = "TLoopKi";
            mpKiCurrent.Text = Language.LanguageManager.GetString("Name_KICurrent");
			mpKiCurrent.Unit = "";
            mpKiCurrent.Note = Language.LanguageManager.GetString("Note_KICurrent");
			AddParam(mpKiCurrent);

			// Structure
			byte[] bufStruct = { 0, 0 };
			// A full word at 1604, listed third in the ID list right after the version and model.
			MotorParam mpStruct = new MotorParam((ushort)(1604 + pnAddrBase), 
				(byte)0, 1, 2, bufStruct);
			mpStruct.Enabled = true;
			mpStruct.Visible = true;
			mpStruct.WriteEnabled = true;
			mpStruct.ReadEnabled = true;
			mpStruct.Name = "Type";
            mpStruct.Text = Language.LanguageManager.GetString("Name_MotorType");
			mpStruct.Unit = "";
			mpStruct.Note = Language.LanguageManager.GetString("Note_MotorType");
			AddParam(mpStruct);

			byte[] bufEncoType = { 0, 0 };
			// Low byte of address 1605, allowed over the full byte range 0 to 0xff.
			MotorParam mpEncoType = new MotorParam((ushort)(1605 + pnAddrBase), 
				(byte)1, 1, 2, bufEncoType, 0xff, 0);
			mpEncoType.Enabled = true;
			mpEncoType.Visible = true;
			mpEncoType.WriteEnabled = true;
			mpEncoType.ReadEnabled = true;
			mpEncoType.Name = "EncoderType";
            mpEncoType.Text = Language.LanguageManager.GetString("Name_EncoderType");
			mpEncoType.Unit = "";
            mpEncoType.Note = Language.LanguageManager.GetString("Note_ResolverEncoderType");
			mpEncoType.MinValue[0] = 0;
			mpEncoType.MinValue[1] = 0;
			mpEncoType.MaxValue[0] = 0xff;
			mpEncoType.MaxValue[1] = 0;
			AddParam(mpEncoType);

			byte[] bufEncoTurnBitNum = { 0, 0 };
			// High byte of the same 1605 word as the encoder type, limited to 0 to 32.
			MotorParam mpEncoTurnBitNum = new MotorParam((ushort)(1605 + pnAddrBase),
				(byte)2, 1, 2, bufEncoTurnBitNum, 0xff00, 8);
			mpEncoTurnBitNum.Enabled = true;
			mpEncoTurnBitNum.Visible = true;
			mpEncoTurnBitNum.WriteEnabled = true;
			mpEncoTurnBitNum.ReadEnabled = true;
			mpEncoTurnBitNum.Name = "EncoderType";
            mpEncoTurnBitNum.Text = Language.LanguageManager.GetString("Name_EncoderTurnBitNumber");
			mpEncoTurnBitNum.Unit = "";
            mpEncoTurnBitNum.Note = Language.LanguageManager.GetString("Note_EncoderTurnBitNumber");
			mpEncoTurnBitNum.MinValue[0] = 0;
			mpEncoTurnBitNum.MinValue[1] = 0;
			mpEncoTurnBitNum.MaxValue[0] = 32;
			mpEncoTurnBitNum.MaxValue[1] = 0;
			AddParam(mpEncoTurnBitNum);

            //Encoder Parameters
            byte[] bufEncoResolution = { 0, 0,0,0 };
            // Four bytes starting at 1607; with two bytes per address this field also spans 1608,
            // which is why the next field starts at 1609.
            MotorParam mpEncoResolution = new MotorParam((ushort)(1607 + pnAddrBase),
                (byte)0, 2, 4, bufEncoResolution);
            mpEncoResolution.Enabled = true;
            mpEncoResolution.Visible = true;
            mpEncoResolution.WriteEnabled = true;
            mpEncoResolution.ReadEnabled = true;
            mpEncoResolution.Name = "EncoderResolution";
            mpEncoResolution.Text = Language.LanguageManager.GetString("Name_EncoderResolution");
            mpEncoResolution.Unit = "PLS";
            mpEncoResolution.Note = Language.LanguageManager.GetString("Note_EncoderResolution");
            AddParam(mpEncoResolution);
			
			//Resolver Parameters
			byte[] bufClockFreq = {0, 0 };
			// Low byte of address 1609; the code format below takes the high byte.
			MotorParam mpClockFreq = new MotorParam((ushort)(1609 + pnAddrBase),
				(byte)1, 1, 2, bufClockFreq, 0xff, 0);
			mpClockFreq.Enabled = true;
			mpClockFreq.Visible = true;
			mpClockFreq.WriteEnabled = true;
			mpClockFreq.ReadEnabled = true;
			mpClockFreq.Name = "ClockFrequency";
            mpClockFreq.Text = Language.LanguageManager.GetString("Name_ClockFrequency");
			mpClockFreq.Unit = "";
            mpClockFreq.Note = Language.LanguageManager.GetString("Note_ClockFrequency");
			mpClockFreq.MinValue[0] = 0;
			mpClockFreq.MinValue[1] = 0;
            mpClockFreq.MaxValue[0] = 0xff;
			mpClockFreq.MaxValue[1] = 0;
			AddParam(mpClockFreq);

			byte[] bufCodeFormat = { 0 ,  0};
			// High byte of 1609 with an upper bound of 32.
			MotorParam mpCodeFormat = new MotorParam((ushort)(1609 + pnAddrBase),
				(byte)2, 1, 2, bufCodeFormat, 0xff00, 8);
			mpCodeFormat.Enabled = true;
			mpCodeFormat.Visible = true;
			mpCodeFormat.WriteEnabled = true;
			mpCodeFormat.ReadEnabled = true;
			mpCodeFormat.Name = "CodeFormat";
            mpCodeFormat.Text = Language.LanguageManager.GetString("Name_CodeFormat");
			mpCodeFormat.Unit = "";
            mpCodeFormat.Note = Language.LanguageManager.GetString("Note_CodeFormat");
			mpCodeFormat.MinValue[0] = 0;
			mpCodeFormat.MinValue[1] = 0;
			mpCodeFormat.MaxValue[0] = 32;
			mpCodeFormat.MaxValue[1] = 0;
			AddParam(mpCodeFormat);

			byte[] bufExcitaFreq = { 0, 0 };
			// Address 1610 registers only its low byte here, and 1611 below only its high byte, so
			// each of these words has one field.
			MotorParam mpExcitaFreq = new MotorParam((ushort)(1610 + pnAddrBase),
				(byte)1, 1, 2, bufExcitaFreq, 0xff, 0);
			mpExcitaFreq.Enabled = true;
			mpExcitaFreq.Visible = true;
			mpExcitaFreq.WriteEnabled = true;
			mpExcitaFreq.ReadEnabled = true;
			mpExcitaFreq.Name = "ExcitationFrequency";
            mpExcitaFreq.Text = Language.LanguageManager.GetString("Name_ExcitationFrequency"); 
			mpExcitaFreq.Unit = "";
            mpExcitaFreq.Note = Language.LanguageManager.GetString("Note_ExcitationFrequency");
			mpExcitaFreq.MinValue[0] = 0;
			mpExcitaFreq.MinValue[1] = 0;
			mpExcitaFreq.MaxValue[0] = 0xff;
			mpExcitaFreq.MaxValue[1] = 0;
			AddParam(mpExcitaFreq);

			byte[] bufDecoderDirection = { 0,0 };
			// High byte of address 1611, set through mask 0xff00 and shift 8.
			MotorParam mpDecoderDirection = new MotorParam((ushort)(1611 + pnAddrBase),
				(byte)2, 1, 2, bufDecoderDirection, 0xff00, 8);
			mpDecoderDirection.Enabled = true;
			mpDecoderDirection.Visible = true;
			mpDecoderDirection.WriteEnabled = true;
			mpDecoderDirection.ReadEnabled = true;
			mpDecoderDirection.Name = "EncoderReverse";
            mpDecoderDirection.Text = Language.LanguageManager.GetString("Name_EncoderReverse");
			mpDecoderDirection.Unit = "";
            mpDecoderDirection.Note = Language.LanguageManager.GetString("Note_EncoderReverse");
			mpDecoderDirection.MinValue[0] = 0;
			mpDecoderDirection.MinValue[1] = 0;
            mpDecoderDirection.MaxValue[0] = 32;
			mpDecoderDirection.MaxValue[1] = 0;
			AddParam(mpDecoderDirection);

			//Model Parameter
			byte[] bufRatedCurrent = { 0, 0,0,0 };
			// The model fields from here are four bytes each, so their addresses step by two:
			// 1613, 1615, 1617 and on to 1625.
			MotorParam mpRatedCurrent = new MotorParam((ushort)(1613 + pnAddrBase),
				(byte)0, 5, 4, bufRatedCurrent);
			mpRatedCurrent.Enabled = true;
			mpRatedCurrent.Visible = true;
			mpRatedCurrent.WriteEnabled = true;
			mpRatedCurrent.ReadEnabled = true;
			mpRatedCurrent.Name = "RatedCurrent";
            mpRatedCurrent.Text = Language.LanguageManager.GetString("Name_RatedCurrent");
			mpRatedCurrent.Unit = "A rms";
            mpRatedCurrent.Note = Language.LanguageManager.GetString("Note_RatedCurrent");
			AddParam(mpRatedCurrent);

			byte[] bufPeakCurrent = { 0, 0,0,0 };
			MotorParam mpPeakCurrent = new MotorParam((ushort)(1615 + pnAddrBase),
				(byte)0, 5, 4, bufPeakCurrent);
			mpPeakCurrent.Enabled = true;
			mpPeakCurrent.Visible = true;
			mpPeakCurrent.WriteEnabled = true;
			mpPeakCurrent.ReadEnabled = true;
			mpPeakCurrent.Name = "PeakCurrent";
            mpPeakCurrent.Text = Language.LanguageManager.GetString("Name_PeakCurrent");
			mpPeakCurrent.Unit = "A rms";
            mpPeakCurrent.Note = Language.LanguageManager.GetString("Note_PeakCurrent");
			AddParam(mpPeakCurrent);

			byte[] bufTorqueConst = { 0, 0,0,0 };
			MotorParam mpTorqueConst = new MotorParam((ushort)(1617 + pnAddrBase),
				(byte)0, 5, 4, bufTorqueConst);
			mpTorqueConst.Enabled = true;
			mpTorqueConst.Visible = true;
			mpTorqueConst.WriteEnabled = true;
			mpTorqueConst.ReadEnabled = true;
			mpTorqueConst.Name = "TorqueConst";
            mpTorqueConst.Text = Language.LanguageManager.GetString("Name_TorqueConstant");
			mpTorqueConst.Unit = "Nm/A";
            mpTorqueConst.Note = Language.LanguageManager.GetString("Note_TorqueConstant");
			AddParam(mpTorqueConst);

			// The variable is named as rest resistance, but the fixed Name is CoilResistance and
			// its unit is ohms.
			byte[] bufRestResistance = { 0, 0,0,0 };
			MotorParam mpRestResistance = new MotorParam((ushort)(1619 + pnAddrBase),
				(byte)0, 5, 4, bufRestResistance);
			mpRestResistance.Enabled = true;
			mpRestResistance.Visible = true;
			mpRestResistance.WriteEnabled = true;
			mpRestResistance.ReadEnabled = true;
			mpRestResistance.Name = "CoilResistance";
            mpRestResistance.Text = Language.LanguageManager.GetString("Name_CoilResistance");
			mpRestResistance.Unit = "Ω";
            mpRestResistance.Note = Language.LanguageManager.GetString("Note_CoilResistance");
			AddParam(mpRestResistance);

			byte[] bufRestInductance = { 0, 0,0,0 };
			MotorParam mpRestInductance = new MotorParam((ushort)(1621 + pnAddrBase),
				(byte)0, 5, 4, bufRestInductance);
			mpRestInductance.Enabled = true;
			mpRestInductance.Visible = true;
			mpRestInductance.WriteEnabled = true;
			mpRestInductance.ReadEnabled = true;
			mpRestInductance.Name = "CoilInductance";
            mpRestInductance.Text = Language.LanguageManager.GetString("Name_CoilInductance");
			mpRestInductance.Unit = "mH";
            mpRestInductance.Note = Language.LanguageManager.GetString("Note_CoilInductance");
			AddParam(mpRestInductance);

			byte[] bufCounterEMF = { 0, 0,0,0 };
			MotorParam mpCounterEMF = new MotorParam((ushort)(1623 + pnAddrBase),
				(byte)0, 5, 4, bufCounterEMF);
			mpCounterEMF.Enabled = true;
			mpCounterEMF.Visible = true;
			mpCounterEMF.WriteEnabled = true;
			mpCounterEMF.ReadEnabled = true;
			mpCounterEMF.Name = "EMF";
            mpCounterEMF.Text = Language.LanguageManager.GetString("Name_EMF");
			mpCounterEMF.Unit = "V/Krpm";
            mpCounterEMF.Note = Language.LanguageManager.GetString("Note_EMF");
			AddParam(mpCounterEMF);

			byte[] bufInertia = { 0, 0,0,0 };
			MotorParam mpInertia = new MotorParam((ushort)(1625 + pnAddrBase),
				(byte)0, 5, 4, bufInertia);
			mpInertia.Enabled = true;
			mpInertia.Visible = true;
			mpInertia.WriteEnabled = true;
			mpInertia.ReadEnabled = true;
			mpInertia.Name = "RotorInertia";
            mpInertia.Text = Language.LanguageManager.GetString("Name_RotorInertia");
			mpInertia.Unit = "Kgcm^2";
            mpInertia.Note = Language.LanguageManager.GetString("Note_RotorInertia");
			AddParam(mpInertia);

			// Back to two-byte fields, so 1627 and 1628 are adjacent addresses after the four-byte
			// inertia at 1625.
			byte[] bufRatedVel = { 0, 0 };
			MotorParam mpRatedVel = new MotorParam((ushort)(1627 + pnAddrBase),
				(byte)0, 1, 2, bufRatedVel);
			mpRatedVel.Enabled = true;
			mpRatedVel.Visible = true;
			mpRatedVel.WriteEnabled = true;
			mpRatedVel.ReadEnabled = true;
			mpRatedVel.Name = "RatedVelocity";
            mpRatedVel.Text = Language.LanguageManager.GetString("Name_RatedSpeed");
			mpRatedVel.Unit = "RPM";
            mpRatedVel.Note = Language.LanguageManager.GetString("Note_RatedSpeed");
			AddParam(mpRatedVel);

			byte[] bufMaxVel = { 0, 0 };
			MotorParam mpMaxVel = new MotorParam((ushort)(1628 + pnAddrBase),
				(byte)0, 1, 2, bufMaxVel);
			mpMaxVel.Enabled = true;
			mpMaxVel.Visible = true;
			mpMaxVel.WriteEnabled = true;
			mpMaxVel.ReadEnabled = true;
			mpMaxVel.Name = "MaxVelocity";
            mpMaxVel.Text = Language.LanguageManager.GetString("Name_MaxSpeed");
			mpMaxVel.Unit = "RPM";
            mpMaxVel.Note = Language.LanguageManager.GetString("Note_MaxSpeed");
			AddParam(mpMaxVel);

			byte[] bufElecZeroPole = { 0, 0,0,0 };
			// Four bytes at 1629 in the same pulse unit as the encoder resolution, covering 1629
			// and 1630 so the pole pair count lands on 1631.
			MotorParam mpElecZeroPole = new MotorParam((ushort)(1629 + pnAddrBase),
				(byte)0, 2, 4, bufElecZeroPole);
			mpElecZeroPole.Enabled = true;
			mpElecZeroPole.Visible = true;
			mpElecZeroPole.WriteEnabled = true;
			mpElecZeroPole.ReadEnabled = true;
			mpElecZeroPole.Name = "PoleOffset";
            mpElecZeroPole.Text = Language.LanguageManager.GetString("Name_PoleOffset");
			mpElecZeroPole.Unit = "PLS";
            mpElecZeroPole.Note = Language.LanguageManager.GetString("Note_PoleOffset");
			AddParam(mpElecZeroPole);

			byte[] bufPolePairNum = { 0,0 };
			MotorParam mpPolePairNum = new MotorParam((ushort)(1631 + pnAddrBase),
				(byte)0, 1, 2, bufPolePairNum);
			mpPolePairNum.Enabled = true;
			mpPolePairNum.Visible = true;
			mpPolePairNum.WriteEnabled = true;
			mpPolePairNum.ReadEnabled = true;
			mpPolePairNum.Name = "PolePairNumber";
            mpPolePairNum.Text = Language.LanguageManager.GetString("Name_PolePairNumber");
			mpPolePairNum.Unit = "";
            mpPolePairNum.Note = Language.LanguageManager.GetString("Note_PolePairNumber");
			AddParam(mpPolePairNum);

			// Sixteen bytes starting at 1632 cover eight two-byte addresses, 1632 through 1639, so
			// the next field starts at 1640.
			byte[] bufMotorType = new byte[16];
			MotorParam mpMotorType = new MotorParam((ushort)(1632 + pnAddrBase), 
				(byte)0, 10, 16, bufMotorType);
			mpMotorType.Enabled = true;
			mpMotorType.Visible = true;
			mpMotorType.WriteEnabled = true;
			mpMotorType.ReadEnabled = true;
			mpMotorType.Name = "Model";
            mpMotorType.Text = Language.LanguageManager.GetString("Name_Model");
			mpMotorType.Unit = "";
            mpMotorType.Note = Language.LanguageManager.GetString("Note_Model");
			AddParam(mpMotorType);

			// Four bytes at 1640, after the sixteen-byte model field; its place in the ID list is
			// right after the current loop gains.
			byte[] bufRateOfForceToCurrent = new byte[4];
			MotorParam mpRateOfForceToCurrent = new MotorParam((ushort)(1640 + pnAddrBase),
				(byte)0, 5, 4, bufRateOfForceToCurrent);
			mpRateOfForceToCurrent.Enabled = true;
			mpRateOfForceToCurrent.Visible = true;
			mpRateOfForceToCurrent.WriteEnabled = true;
			mpRateOfForceToCurrent.ReadEnabled = true;
			mpRateOfForceToCurrent.Name = "TorqueCurrentRatio";
            mpRateOfForceToCurrent.Text = Language.LanguageManager.GetString("Name_CurrentAccRatio");
			mpRateOfForceToCurrent.Unit = "";
            mpRateOfForceToCurrent.Note = Language.LanguageManager.GetString("Note_CurrentAccRatio");
			AddParam(mpRateOfForceToCurrent);

			byte[] bufChkSum = new byte[2];
			// Placed at 1650, leaving 1642 to 1649 without any field in this table.
			MotorParam mpChkSum = new MotorParam((ushort)(1650 + pnAddrBase), 
				(byte)0, 1, 2, bufChkSum);
			mpChkSum.Enabled = true;
			// Hidden from display, and it is the only registered field left out of the ID list
			// below.
			mpChkSum.Visible = false;
			mpChkSum.WriteEnabled = true;
			mpChkSum.ReadEnabled = true;
			mpChkSum.Name = "CheckSum";
            mpChkSum.Text = Language.LanguageManager.GetString("Name_CheckWord");
			mpChkSum.Unit = "";
			mpChkSum.Note = "";
			AddParam(mpChkSum);

			// Each ID is its address times 100 plus the sub-index given to the MotorParam
			// constructor, so with offset 0 the carrier frequency is 1601 × 100 + 1 = 160101 and
			// the version is 160000. These are the IDs a caller passes to LoadParamDefinedValue.
			// The listing groups the model data first, then the encoder, current loop and resolver
			// fields, and it covers 26 of the 27 registered parameters, every one except the
			// checksum.
			theParamIDList.AddRange(new uint[] {(uint)((1600 + pnAddrBase) * 100),		//LibVer
				(uint)((1632 + pnAddrBase) * 100),	//Model
				(uint)((1604 + pnAddrBase) * 100),	//Struct
				(uint)((1631 + pnAddrBase) * 100),	//PolePairNum
				(uint)((1613 + pnAddrBase) * 100),	//RatedCurrent
				(uint)((1615 + pnAddrBase) * 100),	//PeakCurrent
				(uint)((1617 + pnAddrBase) * 100),	//TorqueConst
				(uint)((1619 + pnAddrBase) * 100),	//RestResistance
				(uint)((1621 + pnAddrBase) * 100),	//RestInductance
				(uint)((1623 + pnAddrBase) * 100),	//CounterEMF
				(uint)((1625 + pnAddrBase) * 100),	//Inertia
				(uint)((1627 + pnAddrBase) * 100),	//RatedVel
				(uint)((1628 + pnAddrBase) * 100),	//MaxVel
				(uint)((1605 + pnAddrBase) * 100) + 1,	//EncoderType
				(uint)((1605 + pnAddrBase) * 100) + 2,	//EncoderType
				(uint)((1607 + pnAddrBase) * 100),	//EncoderResol
				(uint)((1629 + pnAddrBase) * 100),	//ElecZeroPole
				(uint)((1601 + pnAddrBase) * 100) + 1,	//CarryFreq
				(uint)((1601 + pnAddrBase) * 100) + 2,	//PhaseSeq
				(uint)((1602 + pnAddrBase) * 100),	//KpCurrent
				(uint)((1603 + pnAddrBase) * 100),	//KiCurrent
				(uint)((1640 + pnAddrBase) * 100),	//RateOfForceToCurrent
				(uint)((1609 + pnAddrBase) * 100) + 1,	//ClockFreq
				(uint)((1609 + pnAddrBase) * 100) + 2,	//CodeFormat
				(uint)((1610 + pnAddrBase) * 100) + 1,	//ExcitaFreq
				(uint)((1611 + pnAddrBase) * 100) + 2	//DecoderDirection
				});
		}
	}
}
