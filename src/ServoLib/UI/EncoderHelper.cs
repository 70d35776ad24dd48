/*
 * Maps encoder type codes to localized display names, both ways, and reports which codes accept a
 * reset command. Two parallel arrays pair each position with a display text and a ushort code, and
 * the static constructor copies them into a dictionary keyed by code. Lists read the text array by
 * index, turn an index into a code with EncoderTypeValue, and turn a stored code back into text
 * with EncoderTypeText.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoLib.Data;

namespace ServoLib.UI
{
	/// <summary>
	/// Static class to handle the encoder type related items.
	/// </summary>
	public static class EncoderHelper
	{
		/// <summary>
		/// C# runs the static field initializers before this constructor body, so both arrays are
		/// filled before LoadEncoderType reads them.
		/// </summary>
		static EncoderHelper()
		{
			LoadEncoderType();
		}

		/// <summary>
		/// The texts are fetched once, during type initialization, so later language changes do not
		/// reach this array.
		/// </summary>
		private static string[] theEncoderTypeTextItems = { GetParamText("Ecoder_Incremental"),
            GetParamText("Ecoder_TAMAGAWA_SingleAbs"), GetParamText("Ecoder_TAMAGAWA_MultiAbs"),
            GetParamText("Ecoder_REAGLE_SingleAbs"), GetParamText("Ecoder_KELI_MultiAbs"),
            GetParamText("Ecoder_KELI_SingleAbs"),GetParamText("Ecoder_IncrementalSaving"),
            GetParamText("Ecoder_IncrementalSingleHALL"), GetParamText("Ecoder_BISS-C"),
            GetParamText("Ecoder_SSI"), GetParamText("Ecoder_EnDAT"), GetParamText("Ecoder_Nikon"),
            GetParamText("Ecoder_Rotary"),};
		/// <summary>
		/// The arrays must be the same length and in the same order, and the codes must be unique,
		/// or Dictionary.Add throws. Code 9 is absent, so index 8 maps to 10.
		/// </summary>
		private static ushort[] theEncoderTypeValueItems = { 1, 2, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13, 14};
		private static Dictionary<ushort, string> theEncoderTypeTextDict = new Dictionary<ushort, string>();

		private static void LoadEncoderType()
		{
			for (int i = 0; i < theEncoderTypeTextItems.Length; ++i)
				theEncoderTypeTextDict.Add(theEncoderTypeValueItems[i], theEncoderTypeTextItems[i]);
		}

		public static string[] EncoderTypeItems()
		{
			return theEncoderTypeTextItems;
		}

        /// <summary>
        /// Unknown codes such as 0 or 9 give an empty string, not an exception.
        /// </summary>
        public static string EncoderTypeText(ushort itemValue)
		{
			if (theEncoderTypeTextDict.ContainsKey(itemValue))
				return theEncoderTypeTextDict[itemValue];
			else
				return "";
		}

        /// <summary>
        /// Any index outside 0 to 12 gives 0, which no table entry uses.
        /// </summary>
        public static ushort EncoderTypeValue(int itemIndex)
        {
            if(itemIndex >= 0 && itemIndex < theEncoderTypeValueItems.Length)
                return theEncoderTypeValueItems[itemIndex];
            else
				return 0;
        }

		/// <summary>
		/// 指定编码器类型是否支持初始化编码器命令
		/// </summary>
        public static bool EncoderSupportResetCMD(ushort encoderType)
        {
            // Codes 3, 5 and 13 sit at indices 2, 4 and 11 of the tables above.
            if ((encoderType == 3) || (encoderType == 5) || (encoderType == 13))
				return true;
			else 
				return false;
        }

        /// <summary>
        /// 获取参数名称对应的说明文字
        /// </summary>
		private static string GetParamText(string name)
		{
			return ServoLib.Language.LanguageManager.GetCommonString(name);
		}
	}
}
