/*
 * Converts each option field of a motion table entry between its stored number and the localized
 * text shown for it. Each option uses a pair of parallel arrays, one of values and one of texts,
 * whose items correspond by index. Every option has a value-to-text lookup, a text-to-value lookup
 * and a getter for its text list. The texts come from LanguageManager.GetCommonString through
 * GetUiText, and the values match the flag bits that the table read and write workers pack into
 * each entry.
 */
using ServoLib.UI.LanguageX;

namespace ServoLib.UI
{
    public static class McTableHelper
    {
        //////////////////////////////////////////////////////////////////////////
        ///Enable Option

        static ushort[] enableValueItems = {0,1};
        /// <summary>
        /// Static initializers run only once, so these texts stay in whatever language is active
        /// when the class is first used, and later language changes don't reach them. Index 0 is
        /// disabled and index 1 is enabled; in the drive's flag word, Enable 0 is stored as bit 0
        /// set.
        /// </summary>
        static string[] enableItems = 
        {
            GetUiText("MC_Ins_disabled"),
            GetUiText("MC_Ins_Enabled"),
        };

        /// <summary>
        /// Searches the value array in order and returns the text at the same index; a value
        /// outside the array, such as 2, gives an empty string.
        /// </summary>
        public static string EnableOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < enableValueItems.Length; i++)
            {
                if (itemValue == enableValueItems[i])
                {
                    str = enableItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Searches in reverse by exact, case-sensitive string equality; any text not in the list,
        /// including null or empty, returns 0, which is the disabled value.
        /// </summary>
        public static ushort EnableOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < enableItems.Length; i++)
            {
                if (item == enableItems[i])
                {
                    itemValue = enableValueItems[i];
                    break;
                }
            }
            return itemValue;
        }

        /// <summary>
        /// Returns the shared static array itself, so writing into it changes what both lookups
        /// match.
        /// </summary>
        public static string[] GetEnableOptionItems()
        {
            return enableItems;
        }

        //////////////////////////////////////////////////////////////////////////
        ///Position Mode
        
        static ushort[] motionModeValueItems = {1,0};
        /// <summary>
        /// Value 1 is absolute and 0 is relative, so the text list starts with absolute; in the
        /// table flags, Mode 1 is bit 1.
        /// </summary>
        static string[] motionModeOptionItems =
        {
            GetUiText("MC_Ins_AbsPosition"),
            GetUiText("MC_Ins_RelaPosition"),
        };

        public static string MotionModeOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < motionModeValueItems.Length; i++)
            {
                if (itemValue == motionModeValueItems[i])
                {
                    str = motionModeOptionItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Unknown text falls back to 0, which is the relative mode, not the first listed item.
        /// </summary>
        public static ushort MotionModeOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < motionModeOptionItems.Length; i++)
            {
                if (item == motionModeOptionItems[i])
                {
                    itemValue = motionModeValueItems[i];
                    break;
                }
            }
            return itemValue;
        }
        public static string[] GetMotionModeOptionItems()
        {
            return motionModeOptionItems;
        }

        /// <summary>
        /// Value 0 pairs with the first text and 1 with the second; FinishOption 1 is bit 2 of an
        /// entry's flags.
        /// </summary>
        static ushort[] motionFinishOptionValueItems = { 0, 1 };
        static string[] motionFinishOptionItems =
        {
            GetUiText("MC_Ins_PulseIssent"),
            GetUiText("MC_Ins_RetentionPulseLessPn417"),
        };

        public static string MotionFinishOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < motionFinishOptionValueItems.Length; i++)
            {
                if (itemValue == motionFinishOptionValueItems[i])
                {
                    str = motionFinishOptionItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Unmatched text gives 0, the first option.
        /// </summary>
        public static ushort MotionFinishOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < motionFinishOptionItems.Length; i++)
            {
                if (item == motionFinishOptionItems[i])
                {
                    itemValue = motionFinishOptionValueItems[i];
                    break;
                }
            }
            return itemValue;
        }
        public static string[] GetMotionFinishOptionItems()
        {
            return motionFinishOptionItems;
        }

        //////////////////////////////////////////////////////////////////////////
        ///is Jump
        
        static ushort[] jumpOptionValueItems = {1,0};
        /// <summary>
        /// Yes maps to 1 and No to 0, with Yes listed first; JumpOption 1 sets bit 3 of the flags.
        /// </summary>
        static string[] jumpOptionItems = 
        {
            GetUiText("MC_Ins_Yes"),
            GetUiText("MC_Ins_No"),
        };

        public static string JumpOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < jumpOptionValueItems.Length; i++)
            {
                if (itemValue == jumpOptionValueItems[i])
                {
                    str = jumpOptionItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Unmatched text returns 0, the same value as No.
        /// </summary>
        public static ushort JumpOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < jumpOptionItems.Length; i++)
            {
                if (item == jumpOptionItems[i])
                {
                    itemValue = jumpOptionValueItems[i];
                    break;
                }
            }
            return itemValue;
        }

        public static string[] GetJumpOptionItems()
        {
            return jumpOptionItems;
        }
        //////////////////////////////////////////////////////////////////////////
        ///Continuous Option
        static ushort[] continuousOptionValueItems = { 1, 0 };
        /// <summary>
        /// Uses the same Yes/No texts and values as the jump option; ContinuousOption 1 is flag bit
        /// 8.
        /// </summary>
        static string[] continuousOptionItems =
        {
            GetUiText("MC_Ins_Yes"),
            GetUiText("MC_Ins_No"),
        };

        public static string ContinuousOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < continuousOptionValueItems.Length; i++)
            {
                if (itemValue == continuousOptionValueItems[i])
                {
                    str = continuousOptionItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Unmatched text returns 0, the same value as No.
        /// </summary>
        public static ushort ContinuousOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < continuousOptionItems.Length; i++)
            {
                if (item == continuousOptionItems[i])
                {
                    itemValue = continuousOptionValueItems[i];
                    break;
                }
            }
            return itemValue;

        }
        public static string[] GetContinuousOptionItems()
        {
            return continuousOptionItems;
        }
        //////////////////////////////////////////////////////////////////////////

        //////////////////////////////////////////////////////////////////////////
        ///Interrupt Option
        static ushort[] InterruptOptionValueItems = { 1, 0 };
        /// <summary>
        /// InterruptOption 1 is flag bit 9; because the texts are the same Yes/No pair, a Yes
        /// string converts to 1 through any of the three Yes/No options.
        /// </summary>
        static string[] InterruptOptionItems =
        {
            GetUiText("MC_Ins_Yes"),
            GetUiText("MC_Ins_No"),
        };

        public static string InterruptOptionItem(ushort itemValue)
        {
            string str = "";
            for (int i = 0; i < InterruptOptionValueItems.Length; i++)
            {
                if (itemValue == InterruptOptionValueItems[i])
                {
                    str = InterruptOptionItems[i];
                    break;
                }
            }
            return str;
        }

        /// <summary>
        /// Unmatched text returns 0, the same value as No.
        /// </summary>
        public static ushort InterruptOptionItemValue(string item)
        {
            ushort itemValue = 0;
            for (int i = 0; i < InterruptOptionItems.Length; i++)
            {
                if (item == InterruptOptionItems[i])
                {
                    itemValue = InterruptOptionValueItems[i];
                    break;
                }
            }
            return itemValue;

        }
        public static string[] GetInterruptOptionItems()
        {
            return InterruptOptionItems;
        }
        //////////////////////////////////////////////////////////////////////////

        //////////////////////////////////////////////////////////////////////////
        ///Methods

        static string GetUiText(string stringName)
        {
            // Called only by the static initializers above, so each key is looked up once when the
            // type is initialized.
            return LanguageManager.GetCommonString(stringName);
        }
        //////////////////////////////////////////////////////////////////////////
    }
}
