/*
 * Keeps two kinds of error state for the cam editor: four indexed slots, each pairing a flag with
 * a message, and a table that maps codes 1 through 11 to localized text. The constructor builds
 * both. The table's text is fetched once from LanguageManager at that point and stored, so later
 * lookups return that stored text. Slot accessors ignore or default out-of-range indices, and code
 * lookup returns an empty string for unknown codes.
 */
namespace ServoLib.UI.ECam
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ECamError
    {
        /// <summary>
        /// Both slot arrays are created in Initialize with length 4; the bounds checks below read
        /// each array's own Length.
        /// </summary>
        private bool[] errorFlags;
        private Dictionary<uint, string> errorMessageItems = new Dictionary<uint, string>();
        private string[] errorMessages;
        /// <summary>
        /// These constants match the keys Initialize adds, ER_001 = 1 through ER_011 = 11, and are
        /// the codes GetErrorMessage can resolve.
        /// </summary>
        public const uint ER_001 = 1;
        public const uint ER_002 = 2;
        public const uint ER_003 = 3;
        public const uint ER_004 = 4;
        public const uint ER_005 = 5;
        public const uint ER_006 = 6;
        public const uint ER_007 = 7;
        public const uint ER_008 = 8;
        public const uint ER_009 = 9;
        public const uint ER_010 = 10;
        public const uint ER_011 = 11;

        public ECamError()
        {
            this.Initialize();
        }

        /// <summary>
        /// Indices 0 to 3 return the stored flag; anything else, such as 4 or -1, returns false
        /// rather than throwing.
        /// </summary>
        public bool GetFlag(int index)
        {
            if ((index >= 0) && (index < this.errorFlags.Length))
            {
                return this.errorFlags[index];
            }
            return false;
        }

        public string GetMessage(int index)
        {
            if ((index >= 0) && (index < this.errorMessages.Length))
            {
                return this.errorMessages[index];
            }
            return "";
        }

        /// <summary>
        /// Unknown codes such as 0 or 12 return an empty string instead of throwing
        /// KeyNotFoundException.
        /// </summary>
        public string GetErrorMessage(uint errCode)
        {
            if (!this.errorMessageItems.ContainsKey(errCode))
            {
                return "";
            }
            return this.errorMessageItems[errCode];
        }

        private string GetCommonString(string strName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(strName);
        }

        /// <summary>
        /// Runs once, from the constructor; a second call would throw from Dictionary.Add on the
        /// repeated key 1.
        /// </summary>
        private void Initialize()
        {
            this.errorFlags = new bool[4];
            this.errorMessages = new string[4] { "", "", "", "" };
            this.errorMessageItems.Add(1, this.GetCommonString("ERR_SetPointTooFewEntirety4"));
            this.errorMessageItems.Add(2, this.GetCommonString("ERR_SetPointTooFewSegmentation2"));
            this.errorMessageItems.Add(3, this.GetCommonString("ERR_CtlPointDisPlacementTooLarge"));
            this.errorMessageItems.Add(4, this.GetCommonString("ERR_SetPointCntErr"));
            this.errorMessageItems.Add(5, this.GetCommonString("ERR_SyncStartPhaseSetErr"));
            this.errorMessageItems.Add(6, this.GetCommonString("ERR_SyncEndPhaseSetErr"));
            this.errorMessageItems.Add(7, this.GetCommonString("SyncStartPhaseNotGreaterThanEnd"));
            this.errorMessageItems.Add(8, this.GetCommonString("SyncStartPhaseSmallerThanEnd"));
            this.errorMessageItems.Add(9, this.GetCommonString("WaitZoneWidthSetErr"));
            this.errorMessageItems.Add(10, this.GetCommonString("ChaseCutParaErrAdjustSync"));
            this.errorMessageItems.Add(11, this.GetCommonString("ChaseCutParaErrAdjustReturn"));
        }

        /// <summary>
        /// Out-of-range indices are ignored, so a write to slot 4 leaves all four flags unchanged;
        /// SetMessage follows the same rule.
        /// </summary>
        public void SetFlag(int index, bool errorFlag)
        {
            if ((index >= 0) && (index < this.errorFlags.Length))
            {
                this.errorFlags[index] = errorFlag;
            }
        }

        public void SetMessage(int index, string errorMessage)
        {
            if ((index >= 0) && (index < this.errorMessages.Length))
            {
                this.errorMessages[index] = errorMessage;
            }
        }
    }
}
