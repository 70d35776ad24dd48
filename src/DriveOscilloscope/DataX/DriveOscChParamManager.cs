/*
 * Builds and queries a fixed catalogue of oscilloscope channel parameters, each an
 * object-dictionary entry at index 0x2300 with a subindex, a data type code and a localized
 * display text. The constructor fills three parallel collections once, and AddItem appends to all
 * three in the same order. Lookups run either through the dictionary keyed by U32ID, a linear scan
 * of the list by index and subindex, or the text list by position. Subindices 24 and 25 each
 * appear as one word entry followed by one entry per bit, so several entries share one index and
 * subindex pair and scans return the word entry because it comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// Holds the channel catalogue for one instance; nothing is static, so each new manager reloads
    /// every entry and resolves every text again.
    /// </summary>
    public class DriveOscChParamManager
    {
        /// <summary>
        /// Maps U32ID to entry; keys must be unique, because Dictionary.Add throws
        /// ArgumentException on a repeated key. Word entries use their subindex as key (1 to 28),
        /// and bit entries use subindex*100 plus bit offset (2400 to 2411, 2500 to 2507).
        /// </summary>
        private Dictionary<uint, DriveOscChParam> theChParamDict = new Dictionary<uint, DriveOscChParam>();
        /// <summary>
        /// Entries in insertion order; each entry's Index equals its position here, which
        /// ChParamIndex and GetChParamByIdx depend on.
        /// </summary>
        private List<DriveOscChParam> theChParamList = new List<DriveOscChParam>();
        /// <summary>
        /// Display texts kept parallel to theChParamList, so position i here is the text of
        /// theChParamList[i]; GetChParamByText relies on the two lists never getting out of step.
        /// </summary>
        private List<string> theChParamTextList = new List<string>();

        /// <summary>
        /// The catalogue is complete once construction returns, so every lookup method can be
        /// called right away.
        /// </summary>
        public DriveOscChParamManager()
        {
            LoadChParamItems();
        }

        /// <summary>
        /// Adds 48 entries in a fixed order: subindices 1 to 23 at positions 0 to 22, the DI word
        /// at 23, DI bits 0 to 11 at 24 to 35, the DO word at 36, DO bits 0 to 7 at 37 to 44, then
        /// subindices 26, 27 and 28 at 45, 46 and 47. Every block writes the dictionary, list and
        /// text list together to keep them parallel.
        /// </summary>
        private void LoadChParamItems()
        {
            // Running position counter; it is copied into Index before each entry is stored and
            // advanced after, so Index matches the list position.
            int idx = 0;
            // A new object is built for each entry because the dictionary and list store
            // references; reusing one instance would make every slot point at the last values
            // written.
            DriveOscChParam item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 1;
            item.U32ID = 1;
            // Every built-in entry uses this same object-dictionary index and differs only in
            // subindex, or for bit entries also in mask and offset.
            item.OdIdx = 0x2300;
            item.OdSubIdx = 1;
            item.DataType = 0;
            // Text is looked up once here, so the stored string stays as resolved at construction
            // even if the language lookup would later return something else.
            item.Text = GetParamText("OSC_CH_Param01_InternalCurrentCommand");
            // Same three-way insert as every later block; dropping one of the three adds would
            // shift positions between the list and the text list.
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 2;
            item.U32ID = 2;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 2;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param02_ActualTorqueCurrent");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 3;
            item.U32ID = 3;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 3;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param03_InternalSpeedCommand");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 4;
            item.U32ID = 4;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 4;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param04_MotorSpeed");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 5;
            item.U32ID = 5;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 5;
            // From here the entries use data type code 1 instead of 0; the code treats both as
            // plain types that ChangeDataType may switch, unlike 11 and 12.
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param05_CyclePosInsInc");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 6;
            item.U32ID = 6;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 6;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param06_FeedbackPlsAcc");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 7;
            item.U32ID = 7;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 7;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param07_RemainPulseIns");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 8;
            item.U32ID = 8;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 8;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param08_PosInsPlsAcc");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 9;
            item.U32ID = 9;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 9;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param09_PosInsPlsFrequency");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 10;
            item.U32ID = 10;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 10;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param10_AIN0");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 11;
            item.U32ID = 11;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 11;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param11_AIN1");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 12;
            item.U32ID = 12;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 12;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param12_RegenerateBrakeLoad");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 13;
            item.U32ID = 13;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 13;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param13_AverageTorque15S");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 14;
            item.U32ID = 14;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 14;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param14_PeakTorque15S");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 15;
            item.U32ID = 15;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 15;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param15_InstantTorque");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 16;
            item.U32ID = 16;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 16;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param16_SingleAbsPos");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 17;
            item.U32ID = 17;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 17;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param17_MotorTurnsNumber");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 18;
            item.U32ID = 18;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 18;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param18_LoadInertiaRatio");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 19;
            item.U32ID = 19;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 19;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param19_BusVoltage");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 20;
            item.U32ID = 20;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 20;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param20_UCurrent");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 21;
            item.U32ID = 21;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 21;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param21_VCurrent");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 22;
            item.U32ID = 22;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 22;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param22_WCurrent");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 23;
            item.U32ID = 23;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 23;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param23_ElectricalDegree");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 24;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            // Code 11 marks a whole-word entry; ChangeDataType refuses to alter entries carrying
            // 11 or 12.
            item.DataType = 11;
            // Mask 0x0FFF keeps the low 12 bits, one for each of the DI bit entries 0 to 11 that
            // follow.
            item.BitMask = 0X0FFF;
            item.Text = GetParamText("OSC_CH_Param24_DIWord");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            // First of twelve bit entries sharing U16ID 24 and subindex 24 with the word entry;
            // only U32ID, mask and offset tell them apart.
            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            // Key 2400 is 24*100 + offset 0, which is the key IsLegalChParamId builds for id 24;
            // the following bits use 2401 to 2411.
            item.U32ID = 2400;//24*100;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            // Mask and offset agree: mask equals 1 shifted left by BitOffset, for example offset 3
            // gives 0x0008 in the DI3 block.
            item.BitMask = 0X0001;
            item.BitOffset = 0;
            item.Text = GetParamText("OSC_CH_Param24_DI0Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2401;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0002;
            item.BitOffset = 1;
            item.Text = GetParamText("OSC_CH_Param24_DI1Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2402;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0004;
            item.BitOffset = 2;
            item.Text = GetParamText("OSC_CH_Param24_DI2Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2403;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0008;
            item.BitOffset = 3;
            item.Text = GetParamText("OSC_CH_Param24_DI3Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2404;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0010;
            item.BitOffset = 4;
            item.Text = GetParamText("OSC_CH_Param24_DI4Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2405;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0020;
            item.BitOffset = 5;
            item.Text = GetParamText("OSC_CH_Param24_DI5Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2406;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0040;
            item.BitOffset = 6;
            item.Text = GetParamText("OSC_CH_Param24_DI6Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2407;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0080;
            item.BitOffset = 7;
            item.Text = GetParamText("OSC_CH_Param24_DI7Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2408;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0100;
            item.BitOffset = 8;
            item.Text = GetParamText("OSC_CH_Param24_DI8Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2409;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0200;
            item.BitOffset = 9;
            item.Text = GetParamText("OSC_CH_Param24_DI9Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2410;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0400;
            item.BitOffset = 10;
            item.Text = GetParamText("OSC_CH_Param24_DI10Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 24;
            item.U32ID = 2411;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 24;
            item.DataType = 12;
            item.BitMask = 0X0800;
            item.BitOffset = 11;
            item.Text = GetParamText("OSC_CH_Param24_DI11Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            // Second word/bit group, laid out like subindex 24 but with eight bits; the word lands
            // at position 36 after the twelve DI bits.
            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 25;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 11;
            // Mask 0x00FF keeps the low 8 bits, matching DO bit entries 0 to 7 (keys 2500 to
            // 2507).
            item.BitMask = 0X00FF;
            item.Text = GetParamText("OSC_CH_Param25_DOWord");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            // Key 2500 is 25*100 + offset 0, the key IsLegalChParamId builds for id 25.
            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2500;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0001;
            item.BitOffset = 0;
            item.Text = GetParamText("OSC_CH_Param25_DO0Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2501;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0002;
            item.BitOffset = 1;
            item.Text = GetParamText("OSC_CH_Param25_DO1Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2502;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0004;
            item.BitOffset = 2;
            item.Text = GetParamText("OSC_CH_Param25_DO2Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2503;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0008;
            item.BitOffset = 3;
            item.Text = GetParamText("OSC_CH_Param25_DO3Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2504;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0010;
            item.BitOffset = 4;
            item.Text = GetParamText("OSC_CH_Param25_DO4Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2505;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0020;
            item.BitOffset = 5;
            item.Text = GetParamText("OSC_CH_Param25_DO5Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2506;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0040;
            item.BitOffset = 6;
            item.Text = GetParamText("OSC_CH_Param25_DO6Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 25;
            item.U32ID = 2507;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 25;
            item.DataType = 12;
            item.BitMask = 0X0080;
            item.BitOffset = 7;
            item.Text = GetParamText("OSC_CH_Param25_DO7Bit");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 26;
            item.U32ID = 26;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 26;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param26_INP");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 27;
            item.U32ID = 27;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 27;
            item.DataType = 0;
            item.Text = GetParamText("OSC_CH_Param27_ThreeAxesAcceleration");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            idx++;

            // Last built-in entry at position 47; idx is not advanced afterwards because AddItem
            // takes the next position from theChParamList.Count instead.
            item = new DriveOscChParam();
            item.Index = idx;
            item.U16ID = 28;
            item.U32ID = 28;
            item.OdIdx = 0x2300;
            item.OdSubIdx = 28;
            item.DataType = 1;
            item.Text = GetParamText("OSC_CH_Param28_HALLState");
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
        }

        /// <summary>
        /// Appends a new entry at the end of all three collections and returns true, or returns
        /// false and adds nothing when an entry with the same index and subindex already exists.
        /// </summary>
        public bool AddItem(uint od_Idx, uint od_Subidx, int dataType,string od_Name)
        {
            // Matches on index and subindex only, so any built-in pair at 0x2300 with subindex 1
            // to 28 is refused whatever data type or name is passed.
            if (Contain(od_Idx,od_Subidx))
            {
                return false;
            }
            // The next free position; with only the 48 built-ins loaded this is 48, so the new
            // entry's Index, U16ID and U32ID all become 48.
            int idx = theChParamList.Count;
            DriveOscChParam item = new DriveOscChParam();
            item.Index = idx;
            // The id fields are set from the position rather than given by the caller, which keeps
            // ChParamIndex(U32ID) returning the same number as the position.
            item.U16ID = (ushort)idx;
            item.U32ID = (ushort)idx;
            item.OdIdx = od_Idx;
            item.OdSubIdx = od_Subidx;
            item.DataType = dataType;
            // The caller's name is stored as given, without the language lookup the built-ins use,
            // and becomes the text GetChParamByText matches against.
            item.Text = od_Name;
            theChParamDict.Add(item.U32ID, item);
            theChParamList.Add(item);
            theChParamTextList.Add(item.Text);
            return true;
        }
        /// <summary>
        /// Linear scan of the list; returns true on the first entry whose index and subindex both
        /// match.
        /// </summary>
        public bool Contain(uint od_Idx, uint Subidx)
        {
            foreach (DriveOscChParam item in theChParamList)
            {
                if ((item.OdIdx == od_Idx) && (item.OdSubIdx == Subidx))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first entry in list order with this index and subindex, or null. For
        /// 0x2300/24 that is the DI word at position 23 (type 11), never one of its bit entries,
        /// because the word was added first.
        /// </summary>
        public DriveOscChParam GetParamByIdxAndSubidx(uint od_Idx,uint Subidx)
        {
            foreach (DriveOscChParam item in theChParamList)
            {
                if ((item.OdIdx == od_Idx)&&(item.OdSubIdx==Subidx) )
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets a new data type on the entry found by index and subindex and returns true only when
        /// the value actually changed.
        /// </summary>
        public bool ChangeDataType(uint od_Idx, uint Subidx, int dataType)
        {
            // Uses the first-match lookup, so for subindex 24 or 25 the entry examined is always
            // the word entry.
            DriveOscChParam param = GetParamByIdxAndSubidx(od_Idx,Subidx);
            if (param == null)
            {
                // No such entry, so nothing changes.
                return false;
            }
            // Word (11) and bit (12) entries keep their type; for example ChangeDataType(0x2300,
            // 24, 0) hits the DI word and returns false here.
            if (param.DataType == 12||param.DataType == 11)
            {
                return false;
            }
            // Asking for the type already set counts as no change and returns false, so callers
            // can use the result to see whether anything was updated.
            if (param.DataType == dataType)
            {
                return false;
            }
            param.DataType = dataType;
            return true;
        }

        /// <summary>
        /// Gives the list position of the first entry with this index and subindex, or -1. With the
        /// built-ins, (0x2300, 25) returns 36, the DO word, and (0x2300, 26) returns 45.
        /// </summary>
        public int ChParamListIndex(uint od_Idx, uint Subidx)
        {
            for (int i = 0; i < theChParamList.Count; i++)
            {
                if ((theChParamList[i].OdIdx == od_Idx) && (theChParamList[i].OdSubIdx == Subidx))
                {
                    return i;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Checks whether a 16-bit channel id has an entry in the dictionary.
        /// </summary>
        public bool IsLegalChParamId(ushort u16ID)
        {
            // Widened to uint because the dictionary key is uint and the multiply below can go
            // past ushort range.
            uint id = u16ID;
            // Ids 24 and 25 are mapped to the key of their bit-0 entry, so 24 checks key 2400 and
            // 25 checks key 2500; every other id is looked up as it stands.
            if (u16ID == 24 || u16ID == 25)
            {
                //24、25参数为diWord和doWord
                id = u16ID * 100u;
            }
            return theChParamDict.ContainsKey(id);
        }

        /// <summary>
        /// Returns a new array in list order, so array position i is the text of
        /// GetChParamByIdx(i); changing the array does not touch the stored list.
        /// </summary>
        public string[] GetChParamTextItems()
        {
            return theChParamTextList.ToArray();
        }

        /// <summary>
        /// Looks up by U32ID and returns the stored Index, for example 2403 gives 27 (DI3 bit) and
        /// 25 gives 36; unknown ids give -1.
        /// </summary>
        public int ChParamIndex(uint u32Id)
        {
            if (theChParamDict.ContainsKey(u32Id))
            {
                return theChParamDict[u32Id].Index;
            }
            return -1;
        }

        /// <summary>
        /// Finds an entry by its display text, using the position of that text in the parallel text
        /// list.
        /// </summary>
        public DriveOscChParam GetChParamByText(string paramText)
        {
            // IndexOf returns the first exact, case-sensitive match, so if two entries resolve to
            // the same text the earlier entry is always returned; -1 when absent.
            int idx = theChParamTextList.IndexOf(paramText);
            // Checks the bounds of theChParamList as well, so a text list that somehow grew longer
            // could not cause an out-of-range index.
            if (idx >= 0 && idx < theChParamList.Count)
            {
                return theChParamList[idx];
            }
            return null;
        }

        /// <summary>
        /// Gets the entry at a list position, returning null instead of throwing for negative or
        /// too-large positions.
        /// </summary>
        public DriveOscChParam GetChParamByIdx(int idx)
        {
            if (idx >= 0 && idx < theChParamList.Count)
            {
                return theChParamList[idx];
            }
            return null;
        }

        /// <summary>
        /// Looks up by U32ID, returning null for unknown keys; bit entries are reached through keys
        /// like 2405, word entries through their subindex.
        /// </summary>
        public DriveOscChParam GetChParamByU32Id(uint u32ID)
        {
            if (theChParamDict.ContainsKey(u32ID))
            {
                return theChParamDict[u32ID];
            }
            return null;
        }
        /// <summary>
        /// Resolves a resource key through the shared language manager; the result is stored as
        /// Text and used for display and for GetChParamByText matching.
        /// </summary>
        private string GetParamText(string name)
        {
            return DriveOscilloscope.Language.LanguageManager.GetString(name);
        }
    }
}
