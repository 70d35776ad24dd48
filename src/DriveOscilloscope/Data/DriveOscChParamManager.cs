/*
 * Builds a fixed catalogue of 48 channel parameters in its constructor and answers lookups by list
 * position, by 32-bit key or by display text. Each entry goes into three stores at once: a
 * dictionary keyed by U32ID, a list in load order whose positions equal each entry's Index, and a
 * list of display texts at the same positions. The display-text array handed to callers is built
 * once, after the last entry. The digital-input and digital-output words each get a whole-word
 * entry plus one entry per bit, and each bit entry has a composite key derived from the word's ID.
 */
using System.Collections.Generic;
using DriveOscilloscope.Language;

namespace DriveOscilloscope.Data
{
    public class DriveOscChParamManager
    {
        /// <summary>
        /// Keyed by U32ID. Dictionary.Add throws on a repeated key, so two entries sharing a U32ID
        /// would make the constructor fail.
        /// </summary>
        private Dictionary<uint, DriveOscChParam> theChParamDict = new Dictionary<uint, DriveOscChParam>();
        /// <summary>
        /// A position in this list equals that entry's Index, because entries are appended in the
        /// same order in which Index is counted.
        /// </summary>
        private List<DriveOscChParam> theChParamList = new List<DriveOscChParam>();
        /// <summary>
        /// Kept parallel to theChParamList, so a position found here by text selects the matching
        /// parameter there.
        /// </summary>
        private List<string> theChParamTextList = new List<string>();

        /// <summary>
        /// Snapshot of theChParamTextList taken after the last entry. The text list is never
        /// changed afterwards, so the two stay equal in length and order.
        /// </summary>
        private string[] theChParamTextItems;

        public DriveOscChParamManager()
        {
            // The catalogue is complete before the constructor returns, so every query sees all 48
            // entries.
            LoadChParamItems();
        }

        /// <summary>
        /// For most IDs the 16-bit value itself is the key. For DI and DO the key becomes the ID
        /// times OSC_BIT_PARAM_U32_ID_FACTOR with no offset added. That is the key a bit entry with
        /// offset 0 would have, not the plain-ID key of the word entry.
        /// </summary>
        public bool IsLegalChParamId(ushort u16ID)
        {
            uint u32ID = u16ID;
            if(u16ID == DriveOscPreDef.OSC_CH_PARAM_DI || u16ID == DriveOscPreDef.OSC_CH_PARAM_DO)
            {
                u32ID = u16ID * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR;
            }
            return theChParamDict.ContainsKey(u32ID);
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so any element a caller overwrites also
        /// shows up in every later call.
        /// </summary>
        public string[] GetChParamTextItems()
        {
            return theChParamTextItems;
        }

        /// <summary>
        /// Returns -1 for an unknown key. For a known key the result is also the entry's position
        /// for GetChParamByIdx and in the text array; for example, the DI word's plain key gives
        /// 23.
        /// </summary>
        public int ChParamIndex(uint u32Id)
        {
            if(theChParamDict.ContainsKey(u32Id))
            {
                return theChParamDict[u32Id].Index;
            }
            return (-1);
        }

        /// <summary>
        /// Uses the first match in load order, so if two entries had the same translated text the
        /// later one could not be reached by text. Returns null when the text is absent.
        /// </summary>
        public DriveOscChParam GetChParamByText(string paramText)
        {
            // IndexOf gives -1 when the text is not found, and the range check below turns that
            // into null.
            int idx = theChParamTextList.IndexOf(paramText);
            if(idx >= 0 && idx < theChParamList.Count)
            {
                return theChParamList[idx];
            }
            return null;
        }

        /// <summary>
        /// Valid positions run from 0 to 47. Anything else returns null instead of throwing.
        /// </summary>
        public DriveOscChParam GetChParamByIdx(int idx)
        {
            if(idx >= 0 && idx < theChParamList.Count)
            {
                return theChParamList[idx];
            }
            return null;
        }

        /// <summary>
        /// Matches exact keys only, so a bit entry is found by its composite key and never by the
        /// bare DI or DO ID.
        /// </summary>
        public DriveOscChParam GetChParamByU32Id(uint u32ID)
        {
            if(theChParamDict.ContainsKey(u32ID))
            {
                return theChParamDict[u32ID];
            }
            return null;
        }

        /// <summary>
        /// Each block creates an entry, sets the next Index, fills in the ID, key, data type and
        /// text, and then appends the entry to the dictionary, the list and the text list. Adding
        /// every entry to all three stores inside its own block is what keeps positions and Index
        /// aligned. Texts are fetched from LanguageManager once, here, so a later language switch
        /// does not change the stored texts.
        /// </summary>
        private void LoadChParamItems()
        {
            // Running entry counter. After each block it becomes the next Index, so the first
            // entry gets 0 and the last gets 47.
            int idx = 0;

            // Index 0. Indices 0 through 3 are 16-bit signed values.
            DriveOscChParam chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_INTERNAL_CURRENT_COMMAND;
            // For whole-value entries U32ID is the same as U16ID. Only the DI and DO bit entries
            // further down differ.
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_INTERNAL_CURRENT_COMMAND;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param01_InternalCurrentCommand");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 1. It has the same 16-bit signed type and plain-ID key as the entry before it.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_ACTUAL_TORQUE_CURRENT;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_ACTUAL_TORQUE_CURRENT;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param02_ActualTorqueCurrent");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 2.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_INTERNAL_SPEED_COMMAND;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_INTERNAL_SPEED_COMMAND;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param03_InternalSpeedCommand");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 3, the last of the first run of TYPE_DATA_INT16 entries.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_MOTOR_SPEED;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_MOTOR_SPEED;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param04_MotorSpeed");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 4 through 8 switch to TYPE_DATA_INT32, which is the default in
            // DriveOscChParam, although each block sets it explicitly anyway.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_CYCLE_POSITION_INS_INC;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_CYCLE_POSITION_INS_INC;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param05_CyclePosInsInc");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_FEEDBACK_PLS_ACC;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_FEEDBACK_PLS_ACC;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param06_FeedbackPlsAcc");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_REMAINPULSE_INS;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_REMAINPULSE_INS;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param07_RemainPulseIns");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_POSITION_INS_PLS_ACC;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_POSITION_INS_PLS_ACC;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param08_PosInsPlsAcc");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 8, the last entry of the 32-bit run.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_POSITION_INS_PLS_FREQUENCY;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_POSITION_INS_PLS_FREQUENCY;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param09_PosInsPlsFrequency");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 9 through 14 go back to TYPE_DATA_INT16.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_AIN0;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_AIN0;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param10_AIN0");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_AIN1;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_AIN1;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param11_AIN1");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 11.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_REGENERATE_BRAKE_LOAD;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_REGENERATE_BRAKE_LOAD;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param12_RegenerateBrakeLoad");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_AVERAGE_TORQUE_15S;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_AVERAGE_TORQUE_15S;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param13_AverageTorque15S");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_PEAK_TORQUE_15S;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_PEAK_TORQUE_15S;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param14_PeakTorque15S");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 14, the end of this 16-bit run.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_INSTANT_TORQUE;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_INSTANT_TORQUE;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param15_InstantTorque");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 15 and 16 are TYPE_DATA_INT32.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_SINGLE_ABS_POSITION;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_SINGLE_ABS_POSITION;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param16_SingleAbsPos");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_MOTOR_TURNS_NUMBER;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_MOTOR_TURNS_NUMBER;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param17_MotorTurnsNumber");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 17 through 22 are TYPE_DATA_INT16.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_LOAD_INERTIA_RATIO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_LOAD_INERTIA_RATIO;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param18_LoadInertiaRatio");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_BUS_VOLTAGE;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_BUS_VOLTAGE;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param19_BusVoltage");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 19, 20 and 21 are set up identically except for their ID and text.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_U_CURRENT;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_U_CURRENT;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param20_UCurrent");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_V_CURRENT;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_V_CURRENT;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param21_VCurrent");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_W_CURRENT;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_W_CURRENT;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param22_WCurrent");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 22, the last of the plain 16-bit signed entries before the DI block.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_ELECTRICAL_DEGREE;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_ELECTRICAL_DEGREE;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param23_ElectricalDegree");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 23 is the whole DI word. Its key is the plain DI ID and it is unsigned 16-bit.
            // It gets DI_DO_INDICATOR_MASK while its BitOffset stays 0.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_UINT16;
            chParam.BitMask = DriveOscPreDef.DI_DO_INDICATOR_MASK;
            chParam.Text = GetParamText("OSC_CH_Param24_DIWord");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 24 through 35 are the twelve DI bits DI_BIT0 to DI_BIT11. Each keeps U16ID
            // equal to the DI word's ID and differs only in key, mask, offset and text.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            // The key is the DI ID scaled by the factor plus the bit offset; for example, an ID of
            // 5 with a factor of 1000 and offset 3 would give 5003. The sum must not equal any
            // other entry's key, or Dictionary.Add throws.
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT0;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            // The mask and the offset use the same bit number, and every bit entry pairs
            // DI_DO_BITn_MASK with DI_BITn in this way.
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT0_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT0;
            chParam.Text = GetParamText("OSC_CH_Param24_DI0Bit");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT1;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT1_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT1;
            chParam.Text = GetParamText("OSC_CH_Param24_DI1Bit");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT2;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT2_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT2;
            chParam.Text = GetParamText("OSC_CH_Param24_DI2Bit");            
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT3;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT3_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT3;
            chParam.Text = GetParamText("OSC_CH_Param24_DI3Bit");
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT4;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT4_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT4;
            chParam.Text = GetParamText("OSC_CH_Param24_DI4Bit");            
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT5;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT5_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT5;
            chParam.Text = GetParamText("OSC_CH_Param24_DI5Bit");            
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT6;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT6_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT6;
            chParam.Text = GetParamText("OSC_CH_Param24_DI6Bit");            
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT7;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT7_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT7;
            chParam.Text = GetParamText("OSC_CH_Param24_DI7Bit");                 
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT8;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT8_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT8;
            chParam.Text = GetParamText("OSC_CH_Param24_DI8Bit");               
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT9;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT9_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT9;
            chParam.Text = GetParamText("OSC_CH_Param24_DI9Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT10;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT10_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT10;
            chParam.Text = GetParamText("OSC_CH_Param24_DI10Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 35, the last DI bit.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DI;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DI * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DI_BIT11;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT11_MASK;
            chParam.BitOffset = DriveOscPreDef.DI_BIT11;
            chParam.Text = GetParamText("OSC_CH_Param24_DI11Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 36 is the whole DO word, set up like the DI word but with DO_MASK.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_UINT16;
            chParam.BitMask = DriveOscPreDef.DO_MASK;
            chParam.Text = GetParamText("OSC_CH_Param25_DOWord");            
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Indices 37 through 44 are the eight DO bits. They reuse the shared DI_DO_BITn_MASK
            // masks but take their offsets from DO_BITn, and their keys come from the DO ID.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT0;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT0_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT0;
            chParam.Text = GetParamText("OSC_CH_Param25_DO0Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT1;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT1_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT1;
            chParam.Text = GetParamText("OSC_CH_Param25_DO1Bit");                 
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT2;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT2_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT2;
            chParam.Text = GetParamText("OSC_CH_Param25_DO2Bit"); 
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT3;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT3_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT3;
            chParam.Text = GetParamText("OSC_CH_Param25_DO3Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT4;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT4_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT4;
            chParam.Text = GetParamText("OSC_CH_Param25_DO4Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT5;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT5_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT5;
            chParam.Text = GetParamText("OSC_CH_Param25_DO5Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT6;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT6_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT6;
            chParam.Text = GetParamText("OSC_CH_Param25_DO6Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 44, the last DO bit. The DO set has eight bit entries against twelve for DI.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_DO;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_DO * DriveOscPreDef.OSC_BIT_PARAM_U32_ID_FACTOR + DriveOscPreDef.DO_BIT7;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_BIT;
            chParam.BitMask = DriveOscPreDef.DI_DO_BIT7_MASK;
            chParam.BitOffset = DriveOscPreDef.DO_BIT7;
            chParam.Text = GetParamText("OSC_CH_Param25_DO7Bit");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 45 returns to a plain-ID key with TYPE_DATA_INT32.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_INP;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_INP;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param26_INP");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 46, 16-bit signed.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_THREE_AXES_ACCELERATION;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_THREE_AXES_ACCELERATION;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT16;
            chParam.Text = GetParamText("OSC_CH_Param27_ThreeAxesAcceleration");                
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            idx++;

            // Index 47, the final entry. It has no idx++ after it because no further entry reads
            // the counter.
            chParam = new DriveOscChParam();
            chParam.Index = idx;
            chParam.U16ID = DriveOscPreDef.OSC_CH_PARAM_HALL_STATE;
            chParam.U32ID = DriveOscPreDef.OSC_CH_PARAM_HALL_STATE;
            chParam.DataType = DriveOscPreDef.TYPE_DATA_INT32;
            chParam.Text = GetParamText("OSC_CH_Param28_HALLState");                 
            theChParamDict.Add(chParam.U32ID, chParam);
            theChParamList.Add(chParam);
            theChParamTextList.Add(chParam.Text);
            // Built only after all 48 entries are in, so the array's length and order match
            // theChParamList.
            theChParamTextItems = theChParamTextList.ToArray();

        }

        /// <summary>
        /// Every display text in the catalogue is looked up through this wrapper.
        /// </summary>
        private string GetParamText(string name)
        {
            return LanguageManager.GetString(name);
        }

    }
}
