/*
 * Extends PnInfo with display text and value-format codes for a user-defined parameter. CopyTo
 * copies all of these values onto another instance.
 */
using System;
using IXRANEX.ProductInfo.Drive;

namespace ServoLib.DataX
{
    public class CustomParamInfo : PnInfo
    {
        public string NameText { get { return nameText; } set { nameText = value; } }

        public string NoteText { get { return noteText; } set { noteText = value; } }

        public uint DefaultValueFormat { get { return defaultValueFormat; } set { defaultValueFormat = value; } }

        public uint MinValueFormat { get { return minValueFormat; } set { minValueFormat = value; } }

        public uint MaxValueFormat { get { return maxValueFormat; } set { maxValueFormat = value; } }

        public string UnitText { get { return unitText; } set { unitText = value; } }

        /// <summary>
        /// Fills an existing target rather than creating a new one. The default, minimum and
        /// maximum byte arrays are copied into the target's own arrays. Each target array must
        /// therefore be at least as long as the source's, or Array.Copy throws; longer target
        /// arrays keep their extra bytes.
        /// </summary>
        public void CopyTo(CustomParamInfo target)
        {
            target.Enable = Enable;
            target.Group = Group;
            target.EnableBatchDownload = EnableBatchDownload;
            target.Address = Address;
            target.DataType = DataType;

            Array.Copy(DefaultValue, target.DefaultValue, DefaultValue.Length);
            Array.Copy(MinValue, target.MinValue, MinValue.Length);
            Array.Copy(MaxValue, target.MaxValue, MaxValue.Length);

            target.EffectiveTime = EffectiveTime;
            target.P = P;
            target.S = S;
            target.T = T;

            target.Name = Name;
            target.Note = Note;
            target.UnitText = UnitText;

            target.nameText = nameText;
            target.noteText = noteText;

            target.defaultValueFormat = defaultValueFormat;
            target.minValueFormat = minValueFormat;
            target.maxValueFormat = maxValueFormat;
        }

        /// <summary>
        /// These start as empty strings rather than null.
        /// </summary>
        private string nameText = "";
        private string noteText = "";
        private string unitText = "";

        private uint defaultValueFormat = 0;
        private uint minValueFormat = 0;
        private uint maxValueFormat = 0;
    }
}
