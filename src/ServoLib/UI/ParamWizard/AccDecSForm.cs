/*
 * Edits servo parameters Pn419 to Pn425 for acceleration and deceleration in a modal dialog. Each
 * public property stores a ushort and at once writes it into its radio button or text box, so a
 * caller fills the form by setting properties. When the write button is clicked, the chosen radio
 * button and the six text boxes are read back. Each text is validated through ParamCheck against
 * the ParameterInfoManager passed to the constructor, and the dialog closes with DialogResult.OK
 * only when all six pass. The properties then return the parsed values.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ServoLib.UI.ParamWizard
{
    public partial class AccDecSForm : Form
    {
        /// <summary>
        /// Backing values for the properties. The OK handler overwrites them directly from parsed
        /// input, bypassing the setters, so the text boxes keep exactly what the user typed.
        /// </summary>
        ushort accDecType = 0;
        ushort accTimeConst1 = 0;
        ushort decTimeConst1 = 0;
        ushort accTimeConst2 = 0;
        ushort decTimeConst2 = 0;
        ushort ss1 = 0;
        ushort ss2 = 0;

        /// <summary>
        /// Pn419 codes matched by AccDecType_View_Update. AccDecType_Data_Update writes the same 0,
        /// 1 and 2 as literals, so a change to a code here must be made in both places.
        /// </summary>
        const ushort NA = 0;
        const ushort LINE = 1;
        const ushort SCURVE = 2;

        /// <summary>
        /// Read only by the six checks run on OK, so it can be assigned after the controls are
        /// built and captioned.
        /// </summary>
        ServoLib.Device.ParameterInfoManager theParamInfoManager = null;

        public AccDecSForm( ServoLib.Device.ParameterInfoManager piManager)
        {
            InitializeComponent();
            // InitText replaces the designer's fixed Chinese captions with strings from
            // LanguageManager, so it has to run after InitializeComponent has created the
            // controls.
            Initialize();
            this.InitText();
            theParamInfoManager = piManager;
        }

        /// <summary>
        /// The parameter numbers stay hard-coded while the words come from the language table. For
        /// example, lbS1 becomes "Pn424：S " plus the CurveRatio string plus " 1".
        /// </summary>
        private void InitText()
        {
            this.buttonOK.Text = Language.LanguageManager.GetCommonString("Write");
            this.buttonCancel.Text = Language.LanguageManager.GetCommonString("Msg_Cancel");
            this.Text = Language.LanguageManager.GetCommonString("AccDecPara") + "(" + Language.LanguageManager.GetCommonString("ValidNow") + ")";

            this.lbS1.Text = "Pn424：S " + Language.LanguageManager.GetCommonString("CurveRatio") + " 1";
            this.lbS2.Text = "Pn425：S " + Language.LanguageManager.GetCommonString("CurveRatio") + " 2";
            this.lbAccTimeConst2.Text = "Pn422：" + Language.LanguageManager.GetCommonString("AccTimeConstant") + " 2";
            this.lbDecTimeConst2.Text = "Pn423：" + Language.LanguageManager.GetCommonString("DecTimeConstant") + " 2";
            this.lbDecTimeConst1.Text = "Pn421：" + Language.LanguageManager.GetCommonString("DecTimeConstant") + " 1";
            this.lbAccTimeConst1.Text = "Pn420：" + Language.LanguageManager.GetCommonString("AccTimeConstant") + " 1";

            this.chkbCurve.Text = Language.LanguageManager.GetCommonString("CurveAccDec");
            this.chkbNA.Text = Language.LanguageManager.GetCommonString("NoUse");
            this.chkbLine.Text = Language.LanguageManager.GetCommonString("LineAccDec");
            this.lbAccDecType.Text = "Pn419："+ Language.LanguageManager.GetCommonString("AccDecMode");
        }
        /// <summary>
        /// Stretches the Resource background image to fill the form rather than tiling it.
        /// </summary>
        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;
        }

        #region 属性定义
        public ushort AccDecType
        {
            get
            {
                return this.accDecType;
            }
            set
            {
                // Setting the property refreshes the radio buttons at once. A value other than 0,
                // 1 or 2 is still stored but changes no selection.
                accDecType = value;
                this.AccDecType_View_Update();
            }
        }
        public ushort AccTimeConst1
        {
            get
            {
                return this.accTimeConst1;
            }
            set
            {
                this.accTimeConst1 = value;
                this.AccTimeConst1_View_Update();
            }
        }
        public ushort DecTimeConst1
        {
            get
            {
                return this.decTimeConst1;
            }
            set
            {
                this.decTimeConst1 = value;
                this.DecTimeConst1_View_Update();
            }
        }
        public ushort AccTimeConst2
        {
            get
            {
                return this.accTimeConst2;
            }
            set
            {
                this.accTimeConst2 = value;
                AccTimeConst2_View_Update();
            }
        }
        public ushort DecTimeConst2
        {
            get
            {
                return this.decTimeConst2;
            }
            set
            {
                this.decTimeConst2 = value;
                this.DecTimeConst2_View_Update();
            }
        }

        public ushort Ss1
        {
            get
            {
                return this.ss1;
            }
            set
            {
                this.ss1 = value;
                this.SS1_View_Update();
            }
        }
        public ushort Ss2
        {
            get
            {
                return this.ss2;
            }
            set
            {
                this.ss2 = value;
                this.SS2_View_Update();
            }
        }
        #endregion

        #region View_Update
        /// <summary>
        /// Only the radio button for a known code is checked. The default case leaves the current
        /// selection as it was.
        /// </summary>
        private void AccDecType_View_Update()
        {
            switch (accDecType)
            {
                case NA:
                    this.chkbNA.Checked = true;
                    break;
                case LINE:
                    this.chkbLine.Checked = true;
                    break;
                case SCURVE:
                    this.chkbCurve.Checked = true;
                    break;
                default:
                    break;
            }
        }
        private void AccTimeConst1_View_Update()
        {
            this.tbATC1.Text = accTimeConst1.ToString();
        }
        private void AccTimeConst2_View_Update()
        {
            this.tbATC2.Text = accTimeConst2.ToString();
        }
        private void DecTimeConst1_View_Update()
        {
            this.tbDTC1.Text = decTimeConst1.ToString();
        }
        private void DecTimeConst2_View_Update()
        {
            this.tbDTC2.Text = decTimeConst2.ToString();
        }
        private void SS1_View_Update()
        {
            this.tbS1.Text = ss1.ToString();
        }
        private void SS2_View_Update()
        {
            this.tbS2.Text = ss2.ToString();
        }
        #endregion
        #region 数据检查
        /// <summary>
        /// Validation runs in a fixed order: Pn420, Pn422, Pn421, Pn423, Pn424, Pn425. This differs
        /// from the tab order of the boxes. On the first failure the handler shows an error naming
        /// that parameter's label, focuses its box and stops without setting DialogResult, so the
        /// dialog stays open. Fields whose checks already passed keep their new values even then.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The radio selection is captured before any text check, so accDecType changes even
            // when a later check rejects the input and the dialog stays open.
            this.AccDecType_Data_Update();

            if (!this.Acc1_Check())
            {
                string msg = this.ErrorMessage(this.lbAccTimeConst1.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbATC1);
            }
            else if (!this.Acc2_Check())
            {
                string msg = this.ErrorMessage(this.lbAccTimeConst2.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbATC2);
            }
            else if (!this.Dec1_Check())
            {
                string msg = this.ErrorMessage(this.lbDecTimeConst1.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbDTC1);
            }
            else if (!this.Dec2_Check())
            {
                string msg = this.ErrorMessage(this.lbDecTimeConst2.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbDTC2);
            }
            else if (!this.SS1_Check())
            {
                string msg = this.ErrorMessage(this.lbS1.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbS1);
            }
            else if (!this.SS2_Check())
            {
                string msg = this.ErrorMessage(this.lbS2.Text);
                this.ShowErrorMessage(msg);
                this.SelectControl(tbS2);
            }
            else
                this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// If no radio button is checked, none of the branches runs and accDecType keeps its
        /// previous value.
        /// </summary>
        private void AccDecType_Data_Update()
        {
            if (chkbNA.Checked)
            {
                this.accDecType = 0;
            }
            else if (chkbLine.Checked)
            {
                this.accDecType = 1;
            }
            else if (chkbCurve.Checked)
            {
                this.accDecType = 2;
            }
        }

        /// <summary>
        /// Each check passes its box's text and its Pn number, here 420 as shown in
        /// lbAccTimeConst1, to ParamCheck.UInt16_Check. The parsed value is stored only on success,
        /// so a rejected entry leaves the old field value untouched.
        /// </summary>
        private bool Acc1_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbATC1.Text, 420, ref tempVal))
                return false;
            else
            {
                accTimeConst1 = tempVal;
                return true;
            }

        }
        /// <summary>
        /// Same pattern for tbATC2 with Pn422. It runs second, before either deceleration check.
        /// </summary>
        private bool Acc2_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbATC2.Text, 422, ref tempVal))
                return false;
            else
            {
                accTimeConst2 = tempVal;
                return true;
            }
        }
        private bool Dec1_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbDTC1.Text, 421, ref tempVal))
                return false;
            else
            {
                decTimeConst1 = tempVal;
                return true;
            }
        }
        private bool Dec2_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbDTC2.Text, 423, ref tempVal))
                return false;
            else
            {
                decTimeConst2 = tempVal;
                return true;
            }
        }

        /// <summary>
        /// Same pattern for the S-curve boxes, Pn424 here and Pn425 in SS2_Check. These are
        /// validated even when the S-curve mode is not selected.
        /// </summary>
        private bool SS1_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbS1.Text, 424, ref tempVal))
                return false;
            else
            {
                ss1 = tempVal;
                return true;
            }
        }
        private bool SS2_Check()
        {
            ushort tempVal = 0;
            if (!ParamCheck.UInt16_Check(this.theParamInfoManager, this.tbS2.Text, 425, ref tempVal))
                return false;
            else
            {
                ss2 = tempVal;
                return true;
            }
        }


        /// <summary>
        /// Takes a TextBox, so the TextBoxX fields passed in must derive from it. Focusing the box
        /// and selecting all its text lets the user retype the rejected value at once.
        /// </summary>
        private void SelectControl(TextBox control)
        {
            control.Focus();
            control.SelectAll();
        }
        /// <summary>
        /// Wraps the label text in Chinese quotation marks and appends the localized SettingError
        /// string. For example, lbAccTimeConst1 yields a message starting with “Pn420：” followed by
        /// the AccTimeConstant word, " 1", the closing mark and that error text.
        /// </summary>
        private string ErrorMessage(string paramName)
        {
            return "“" + paramName + "”" + Language.LanguageManager.GetCommonString("SettingError");
        }
        /// <summary>
        /// Shown with this form as owner, an error icon and a single OK button. The OK handler
        /// returns right after this call, so the form stays open.
        /// </summary>
        private void ShowErrorMessage(string msg)
        {
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }


        #endregion 


    }
}
