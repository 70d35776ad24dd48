/*
 * Builds the motor library manager window and then replaces every designer caption with a
 * localized string fetched by key from LanguageManager. The constructor runs the designer setup
 * first, then Initialize, which calls LoadUiText, which reads each string through the
 * GetCommonString wrapper. MotorParamView is a separate plain holder for one motor parameter, kept
 * entirely as text apart from its numeric ID.
 */
using System;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class MotorLibForm : System.Windows.Forms.Form
    {
        public MotorLibForm()
        {
            // Must run before Initialize, because LoadUiText assigns to controls that only exist
            // once InitializeComponent has created them; reversing the order would throw a
            // NullReferenceException.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            LoadUiText();
        }

        /// <summary>
        /// Each assignment overwrites a Chinese caption set in the designer, so the visible
        /// language comes from these keys rather than from the designer file.
        /// </summary>
        private void LoadUiText()
        {
            this.groupBox_Operation.Text = GetCommonString("MotorLib_Operation");
            this.button5.Text = GetCommonString("MotorLib_DeleteMotor");
            this.button6.Text = GetCommonString("MotorLib_ExportMotor");
            this.button7.Text = GetCommonString("MotorLib_ImportMotor");
            this.button4.Text = GetCommonString("MotorLib_DeleteMotorLib");
            this.button3.Text = GetCommonString("MotorLib_ExportMotorLib");
            this.button2.Text = GetCommonString("MotorLib_ImportMotorLib");
            this.button1.Text = GetCommonString("MotorLib_NewMotorLib");
            this.groupBox_MotorLibPath.Text = GetCommonString("MotorLib_MotorLibPath");
            this.button_EditMotorLibPath.Text = GetCommonString("MotorLib_Set");
            this.groupBox_MotorLib.Text = GetCommonString("MotorLib_MotorLib");
            this.groupBox_Motor.Text = GetCommonString("MotorLib_Motor");
            this.Column_ParamName.HeaderText = GetCommonString("MotorLib_ClParamName");
            this.Column_ParamDefinedValue.HeaderText = GetCommonString("MotorLib_ClDefinedValue");
            this.Column_ParamNote.HeaderText = GetCommonString("MotorLib_ParamNote");
            this.Text = GetCommonString("MotorLib_MotorLibManager");
        }

        /// <summary>
        /// Every caption on this form passes through this one wrapper, so changing the lookup
        /// source affects only this method.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }
    }

    /// <summary>
    /// All string fields start as empty strings and the ID starts at 0, so a freshly created view
    /// never returns null from its getters.
    /// </summary>
    public class MotorParamView
    {
        //参数ID编号
        private UInt32 paramID = 0;
        public UInt32 ParamID
        {
            get { return paramID; }
            set { paramID = value; }
        }
        //名称
        private string nameText = "";
        public string NameText
        {
            get { return nameText; }
            set { nameText = value; }
        }
        //定义的参数值
        private string definedValueText = "";
        public string DefinedValueText
        {
            get { return definedValueText; }
            set { definedValueText = value; }
        }

        //电机比较值
        private string compareText = "";
        public string CompareText
        {
            get { return compareText; }
            set { compareText = value; }
        }

        //控制参数的值
        private string driveValueText = "";
        public string DriveValueText
        {
            get { return driveValueText; }
            set { driveValueText = value; }
        }

        //说明
        private string noteText = "";
        public string NoteText
        {
            get { return noteText; }
            set { noteText = value; }
        }
    }
}
