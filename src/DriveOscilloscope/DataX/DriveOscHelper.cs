using System;
using System.Globalization;
using DriveOscilloscope.Language;

namespace DriveOscilloscope.DataX
{
    /// <summary>
    /// The choice lists of the scope setup and the conversions between a list item and the value
    /// stored in the setup. Item positions equal the stored values where the value is a code.
    /// </summary>
    public static class DriveOscHelper
    {
        /// <summary>
        /// Codes the setup checks compare with: the two Pn trigger widths and the DI/DO bit type.
        /// </summary>
        public enum OscDataType
        {
            U16 = 0,
            S32 = 1,
            BIT = (int)DriveOscChDataType.OctetArray8
        }

        /// <summary>
        /// Values of DriveOscSampleSetup.SampleTimeViewMode.
        /// </summary>
        public enum OscDriveSampleTimeViewMode
        {
            XUnit_ControlCycle = 0,
            XUnit_Miliseconds = 1
        }

        private static readonly string[] theSampleCycleItems = { "1", "2", "4", "8", "16", "32", "64", "128", "256" };

        // Milliseconds; whole multiples of the usual 0.125 ms control cycle.
        private static readonly float[] theSampleCycleTimes = { 0.125f, 0.25f, 0.5f, 1f, 2f, 5f, 10f, 20f, 50f, 100f };

        private static readonly string[] theChannelYScaleItems = { "0.01", "0.02", "0.05", "0.1", "0.2", "0.5", "1", "2", "5", "10",
                                                                   "20", "50", "100", "200", "500", "1000", "2000", "5000", "10000" };

        private static string GetUiText(string name)
        {
            return LanguageManager.GetString(name);
        }

        public static string[] GetSampleTimeSetModeItems()
        {
            return new string[] { GetUiText("OSC_ControlCycleAsUnit"), GetUiText("OSC_MilisecondAsUnit") };
        }

        public static string SampleTimeSetModeItem(int sampleTimeSetMode)
        {
            return ItemAt(GetSampleTimeSetModeItems(), sampleTimeSetMode);
        }

        /// <summary>
        /// The list position is the DriveOscSampleTimeSetMode value; -1 (no selection) stays -1.
        /// </summary>
        public static int SampleTimeSetModeItemValue(int itemIndex)
        {
            return (itemIndex >= 0 && itemIndex < GetSampleTimeSetModeItems().Length) ? itemIndex : -1;
        }

        public static string[] GetSampleCycleItems()
        {
            return (string[])theSampleCycleItems.Clone();
        }

        public static string[] GetSampleCycleTimeItems()
        {
            string[] items = new string[theSampleCycleTimes.Length];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = theSampleCycleTimes[i].ToString(CultureInfo.InvariantCulture);
            }
            return items;
        }

        /// <summary>
        /// Milliseconds of the item at itemIndex; an index outside the list gives the first item.
        /// </summary>
        public static float SampleCycleTimeItemValue(int itemIndex)
        {
            if (itemIndex >= 0 && itemIndex < theSampleCycleTimes.Length)
            {
                return theSampleCycleTimes[itemIndex];
            }
            return theSampleCycleTimes[0];
        }

        /// <summary>
        /// Items are in DriveOscTrigerType order: channel, manual, alarm, Pn, DI/DO bit.
        /// </summary>
        public static string[] GetTrigerTypeItems()
        {
            return new string[] { GetUiText("OSC_TrigerMode_Condition"), GetUiText("OSC_TrigerMode_Manual"),
                                  GetUiText("OSC_TrigerMode_Alarm"), GetUiText("OSC_TrigerMode_Pn"),
                                  GetUiText("OSC_TrigerMode_DIDOBit") };
        }

        public static string TrigerTypeItem(int trigerType)
        {
            return ItemAt(GetTrigerTypeItems(), trigerType);
        }

        /// <summary>
        /// An unknown text gives -1, which the run worker refuses as an invalid trigger mode.
        /// </summary>
        public static int TrigerTypeItemValue(string item)
        {
            return Array.IndexOf(GetTrigerTypeItems(), item);
        }

        /// <summary>
        /// Items are in DriveOscTrigerCondition order.
        /// </summary>
        public static string[] GetTrigerConditionItems()
        {
            return new string[] { GetUiText("OSC_TrigerCondition_E"), GetUiText("OSC_TrigerCondition_GE"),
                                  GetUiText("OSC_TrigerCondition_LE"), GetUiText("OSC_TrigerCondition_AbsGE") };
        }

        public static string TrigerConditionItem(int trigerCondition)
        {
            return ItemAt(GetTrigerConditionItems(), trigerCondition);
        }

        public static int TrigerConditionItemValue(string item)
        {
            return Array.IndexOf(GetTrigerConditionItems(), item);
        }

        /// <summary>
        /// "Channel1" .. "ChannelN" for the channels in use.
        /// </summary>
        public static string[] GetTrigerChannelItems(int channelsCount)
        {
            if (channelsCount < 0)
            {
                channelsCount = 0;
            }
            string[] items = new string[channelsCount];
            for (int i = 0; i < channelsCount; i++)
            {
                items[i] = GetUiText("OSC_Channel") + (i + 1).ToString();
            }
            return items;
        }

        /// <summary>
        /// The number at the end of a channel text, such as 3 for "Channel3"; 0 when there is none.
        /// </summary>
        public static int GetTrigerChannelNo(string text)
        {
            if (text == null)
            {
                return 0;
            }
            int start = text.Length;
            while (start > 0 && char.IsDigit(text[start - 1]))
            {
                start--;
            }
            int channelNo;
            if (!int.TryParse(text.Substring(start), NumberStyles.None, CultureInfo.InvariantCulture, out channelNo))
            {
                return 0;
            }
            return channelNo;
        }

        /// <summary>
        /// "5%" to "95%" in steps of 5.
        /// </summary>
        public static string[] GetTrigerDelayItems()
        {
            string[] items = new string[19];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = ((i + 1) * 5).ToString() + "%";
            }
            return items;
        }

        /// <summary>
        /// The percent of a delay item; a text that is no percent gives 0, which the run worker
        /// refuses.
        /// </summary>
        public static byte TrigerDelayItemValue(string item)
        {
            byte delay;
            if (item == null || !byte.TryParse(item.TrimEnd('%'), NumberStyles.None, CultureInfo.InvariantCulture, out delay))
            {
                return 0;
            }
            return delay;
        }

        /// <summary>
        /// Name of a channel data type (DriveOscChDataType).
        /// </summary>
        public static string TrigerChannelDataTypeItem(int dataType)
        {
            switch ((DriveOscChDataType)dataType)
            {
                case DriveOscChDataType.Float32:
                    return GetUiText("OSC_DataType_Float32");
                case DriveOscChDataType.Int32:
                    return GetUiText("OSC_DataType_Int32");
                case DriveOscChDataType.UInt32:
                    return GetUiText("OSC_DataType_UInt32");
                case DriveOscChDataType.Int16:
                    return GetUiText("OSC_DataType_Int16");
                case DriveOscChDataType.UInt16:
                case DriveOscChDataType.OctetArray16:
                    return GetUiText("OSC_DataType_UInt16");
                case DriveOscChDataType.Int8:
                    return GetUiText("OSC_DataType_Int8");
                case DriveOscChDataType.UInt8:
                    return GetUiText("OSC_DataType_UInt8");
                case DriveOscChDataType.OctetArray8:
                    return GetUiText("OSC_DataType_BOOL");
                default:
                    return "";
            }
        }

        /// <summary>
        /// The code the drive gets for a channel data type (Pn1430.. and Pn1454): the numeric types
        /// as they are; DI/DO words and bits travel as the Int32 word they are taken from.
        /// </summary>
        public static ushort GetTrigerChannelDataTypeDataValue(int dataType)
        {
            if (dataType == (int)DriveOscChDataType.OctetArray16 || dataType == (int)DriveOscChDataType.OctetArray8)
            {
                return (ushort)DriveOscChDataType.Int32;
            }
            return (ushort)dataType;
        }

        /// <summary>
        /// Items are in DriveOscTrigerSetup.TrigerPnDataType_* order.
        /// </summary>
        public static string[] GetTrigerPnDataTypeItems()
        {
            return new string[] { GetUiText("OSC_DataType_UInt16"), GetUiText("OSC_DataType_Int32") };
        }

        public static string TrigerPnDataTypeItem(ushort trigerPnDataType)
        {
            return ItemAt(GetTrigerPnDataTypeItems(), trigerPnDataType);
        }

        /// <summary>
        /// An unknown text gives 0xFFFF, which the run worker refuses.
        /// </summary>
        public static ushort TrigerPnDataTypeItemValue(string item)
        {
            return (ushort)Array.IndexOf(GetTrigerPnDataTypeItems(), item);
        }

        public static string[] GetTrigerDiDoDataTypeItems()
        {
            return new string[] { GetUiText("OSC_DataType_BOOL") };
        }

        public static string[] GetDiDoBitTrigerItems()
        {
            return new string[] { "0", "1" };
        }

        public static string DiDoBitTrigerItem(bool bitValue)
        {
            return bitValue ? "1" : "0";
        }

        public static bool DiDoBitTrigerItemValue(string item)
        {
            return item == "1";
        }

        /// <summary>
        /// Vertical offsets in grid divisions, "+8" down to "-8".
        /// </summary>
        public static string[] GetChannelYOffsetItems()
        {
            string[] items = new string[17];
            for (int i = 0; i < items.Length; i++)
            {
                int offset = 8 - i;
                items[i] = (offset > 0 ? "+" : "") + offset.ToString();
            }
            return items;
        }

        /// <summary>
        /// Values per grid division.
        /// </summary>
        public static string[] GetChannelYScaleItems()
        {
            return (string[])theChannelYScaleItems.Clone();
        }

        private static string ItemAt(string[] items, int index)
        {
            return (index >= 0 && index < items.Length) ? items[index] : "";
        }
    }
}
