/*
 * Maps encoder type codes 1 to 5 to localized display text, built once in the static constructor
 * from two parallel arrays. Index lookup serves list binding, code lookup serves display, and a
 * predicate tells which codes accept a reset command.
 */
using System.Collections.Generic;

namespace ServoLib.UI.Motor
{
	/// <summary>
	/// Encoder帮助类，用于定义Encoder的显示方式等。
	/// </summary>
	public static class EncoderHelper
	{
		static EncoderHelper()
		{
            // Texts are read from the language manager once, at type initialization, and never
            // refreshed here.
            theEncoderTypeTextItems = new string[] { GetParamText("Ecoder_Incremental"), GetParamText("Ecoder_TAMAGAWA_SingleAbs"), 
                GetParamText("Ecoder_TAMAGAWA_MultiAbs"), GetParamText("Ecoder_REAGLE_SingleAbs"), GetParamText("Ecoder_KELI_MultiAbs") };
			// Must match the text array in length and order, since position i pairs text i with
			// code i.
			theEncoderTypeValueItems = new ushort[] { 1, 2, 3, 4, 5 };
			theEncoderTypeTextDict = new Dictionary<ushort, string>();

			// Runs last because it reads both arrays.
			LoadEncoderType();
		}

		private static string[] theEncoderTypeTextItems;
		private static ushort[] theEncoderTypeValueItems;
		private static Dictionary<ushort, string> theEncoderTypeTextDict;

		private static void LoadEncoderType()
		{
			for (int i = 0; i < theEncoderTypeTextItems.Length; i++)
			{
				// Add throws if a code appears twice.
				theEncoderTypeTextDict.Add(theEncoderTypeValueItems[i], theEncoderTypeTextItems[i]);
			}
		}

		/// <summary>
		/// Encoder类型枚举组成的字符串数组，可直接用于绑定
		/// </summary>
		/// <returns></returns>
		public static string[] EncoderTypeItems()
		{
			// Returns the shared array itself, so a caller's change affects every user.
			return theEncoderTypeTextItems;
		}

		/// <summary>
		/// Encoder类型枚举值对应的文本
		/// </summary>
		/// <param name="itemValue"></param>
		/// <returns></returns>
		public static string EncoderTypeText(ushort itemValue)
		{
			if (theEncoderTypeTextDict.ContainsKey(itemValue))
			{
				return theEncoderTypeTextDict[itemValue];
			}
			else
			{
				// Unknown codes give an empty string instead of throwing.
				return "";
			}
		}

		/// <summary>
		/// Encoder类型枚举组成的字符串数组对应的值
		/// </summary>
		/// <param name="itemIndex"></param>
		/// <returns></returns>
		public static ushort EncoderTypeValue(int itemIndex)
		{
			if (itemIndex >= 0 && itemIndex < theEncoderTypeValueItems.Length)
			{
				return theEncoderTypeValueItems[itemIndex];
			}
			else
			{
				// An out-of-range index, such as -1, yields 0, which matches no listed code.
				return 0;
			}
		}

        public static bool EncoderSupportResetCMD(ushort encoderType)
        {
            // Codes 3 and 5 are the entries whose text keys end in MultiAbs.
            return (encoderType == 3 || encoderType == 5);
        }

        private static string GetParamText(string name)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(name);
        }
	}
}
