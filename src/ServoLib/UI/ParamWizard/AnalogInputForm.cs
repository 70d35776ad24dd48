/*
 * Implements a dialog for viewing and editing six parameters, Pn718 to Pn723, which hold a
 * function choice, a filter constant and a bias voltage for each of AIN0 and AIN1. The caller sets
 * the six properties before showing the form, and each setter copies its value into the matching
 * combo box or text box. Pressing OK runs one check per parameter, AIN0 first and then AIN1. Each
 * check parses its control and stores the result in a backing field. The first failing check
 * reports the error and focuses its control, and only when all six pass is DialogResult set to OK,
 * so the caller reads the properties back only after an OK result.
 */
#region using 语句
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ServoLib.Language;
using ServoLib.Device;
#endregion

namespace ServoLib.UI.ParamWizard
{
    /// <summary>
    /// 模拟量输入相关参数窗口类。
    /// </summary>
    public class AnalogInputForm : Form
    {
        #region 构造函数
        /// <summary>
        /// 模拟量输入相关参数窗口类构造函数。
        /// </summary>
        public AnalogInputForm(ParameterInfoManager piManager)
        {
            // InitializeComponent must run first because Initialize and InitText both read
            // controls that it creates. The manager is only read by the checks on OK, so assigning
            // it last is enough.
            InitializeComponent();
            Initialize();
            InitText();

            theParamInfoManager = piManager;
        }

        private void InitText()
        {
            // The "(&O)" and "(&C)" suffixes give the localized captions Alt+O and Alt+C
            // mnemonics, because WinForms turns "&" into an access key.
            buttonOK.Text = LanguageManager.GetCommonString("Msg_OK") + "(&O)";
            buttonCancel.Text = LanguageManager.GetCommonString("Msg_Cancel") + "(&C)";

            this.Text = LanguageManager.GetCommonString("AnalogInputPara") + "(" + LanguageManager.GetCommonString("ValidNow") + ")";
            // Each label starts with its parameter number, and buttonOK_Click reuses these label
            // texts to build error messages, so the text shown in the error always matches what
            // the user sees.
            lbAin0BiasVoltage.Text = "Pn722：AIN0 " + LanguageManager.GetCommonString("AinBiasVoltage");
            lbAin1BiasVoltage.Text = "Pn723：AIN1 " + LanguageManager.GetCommonString("AinBiasVoltage");
            lbAin1Filter.Text = "Pn721：AIN1 " + LanguageManager.GetCommonString("AinFiltConst");
            lbAin0Filter.Text = "Pn720：AIN0 " + LanguageManager.GetCommonString("AinFiltConst");
            lbAin1Func.Text = "Pn719：AIN1 " + LanguageManager.GetCommonString("Function");
            lbAin0Func.Text = "Pn718：AIN0 " + LanguageManager.GetCommonString("Function");
        }

        #endregion

        #region 初始化

        /// <summary>
        /// 基本初始化。
        /// </summary>
        private void Initialize()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = Resource.CustomPaneBackB;

            // Item order is the mapping between the function code and the list position. The
            // setters index this array with the stored code, and the checks store SelectedIndex as
            // the code, so index 2 is function code 2.
            ainFuncItems = new string[] 
            { 
                LanguageManager.GetCommonString("AinFuncItems0"),
                LanguageManager.GetCommonString("AinFuncItems1"),
                LanguageManager.GetCommonString("AinFuncItems2"),
                LanguageManager.GetCommonString("AinFuncItems3"),
                LanguageManager.GetCommonString("AinFuncItems4"),
                LanguageManager.GetCommonString("AinFuncItems5"),
            };

            // Clearing first means the list holds exactly these six entries. Both combo boxes
            // share the same array, so SelectedItem in the view updates finds the same string
            // instances.
            cbAIN0Func.Items.Clear();
            cbAIN0Func.Items.AddRange(ainFuncItems);

            cbAIN1Func.Items.Clear();
            cbAIN1Func.Items.AddRange(ainFuncItems);

            string tipText;
            // Each tooltip text is shared by the AIN0 and AIN1 box of the same kind, so one
            // localized string covers both.
            tipText = LanguageManager.GetCommonString("AINFilterTipText");
            this.SetTooltip(this.tbAIN0Filter, tipText);
            this.SetTooltip(this.tbAIN1Filter, tipText);

            tipText = LanguageManager.GetCommonString("AINBiasVoltageTipText");
            this.SetTooltip(this.tbAIN0BiasVoltage, tipText);
            this.SetTooltip(this.tbAIN1BiasVoltage, tipText);
        }

        /// <summary>
        /// Wraps the text in a SuperTooltipInfo body and registers it on the shared tooltip
        /// component for the given control.
        /// </summary>
        private void SetTooltip(Control control, string tipText)
        {
            DevComponents.DotNetBar.SuperTooltipInfo info = new DevComponents.DotNetBar.SuperTooltipInfo();
            info.BodyText = tipText;
            tooltip.SetSuperTooltip(control, info);
        }

        #endregion

        #region 属性

        /// <summary>
        /// AIN0输入功能。
        /// </summary>
        public ushort Ain0Func
        {
            // The setter stores the code and immediately reselects the combo item. If the code has
            // no matching item, the backing field still changes but the combo keeps its old
            // selection.
            set
            {
                ain0Func = value;
                Ain0Func_View_Update();
            }

            get
            {
                return ain0Func;
            }
        }

        /// <summary>
        /// AIN1输入功能。
        /// </summary>
        public ushort Ain1Func
        {
            set
            {
                ain1Func = value;
                Ain1Func_View_Update();
            }

            get
            {
                return ain1Func;
            }
        }

        /// <summary>
        /// AIN0输入滤波器常数。
        /// </summary>
        public ushort Ain0Filter
        {
            // Writes the filter constant into the text box as plain decimal, for example 40
            // becomes "40", so the check on OK can parse it back unchanged.
            set
            {
                ain0Filter = value;
                Ain0Filter_View_Update();
            }

            get
            {
                return ain0Filter;
            }
        }

        /// <summary>
        /// AIN1输入滤波器常数。
        /// </summary>
        public ushort Ain1Filter
        {
            set
            {
                ain1Filter = value;
                Ain1Filter_View_Update();
            }

            get
            {
                return ain1Filter;
            }
        }

        /// <summary>
        /// AIN0输入偏置补偿。
        /// </summary>
        public short Ain0BiasVoltage
        {
            // The bias value is signed, so a value of -120 shows as "-120" in the text box.
            set
            {
                ain0BiasVoltage = value;
                Ain0BiasVoltage_View_Update();
            }

            get
            {
                return ain0BiasVoltage;
            }
        }

        /// <summary>
        /// AIN1输入偏置补偿。
        /// </summary>
        public short Ain1BiasVoltage
        {
            set
            {
                ain1BiasVoltage = value;
                Ain1BiasVoltage_View_Update();
            }

            get
            {
                return ain1BiasVoltage;
            }
        }

        #endregion

        #region 模拟量输入视图更新

        private void Ain0Func_View_Update()
        {
            // Only codes below the item count, 0 to 5 with six items, select an entry. A code of 6
            // or more leaves the current selection as it is.
            if (ain0Func >=  0 && ain0Func < ainFuncItems.Length)
            {
                cbAIN0Func.SelectedItem = ainFuncItems[ain0Func];
            }
        }

        private void Ain1Func_View_Update()
        {
            if (ain1Func >= 0 && ain1Func < ainFuncItems.Length)
            {
                cbAIN1Func.SelectedItem = ainFuncItems[ain1Func];
            }
        }

        private void Ain0Filter_View_Update()
        {
            tbAIN0Filter.Text = ain0Filter.ToString();
        }

        private void Ain1Filter_View_Update()
        {
            tbAIN1Filter.Text = ain1Filter.ToString();
        }

        private void Ain0BiasVoltage_View_Update()
        {
            tbAIN0BiasVoltage.Text = ain0BiasVoltage.ToString();
        }

        private void Ain1BiasVoltage_View_Update()
        {
            tbAIN1BiasVoltage.Text = ain1BiasVoltage.ToString();
        }

        #endregion

        #region 模拟量输入参赛检查

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so at most one error box
        /// appears per click. Fields that passed earlier checks keep their newly parsed values even
        /// when a later check fails and the dialog stays open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!AIN0Func_Check())
            {
                string errorParaName = ErrorMessage(lbAin0Func.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(cbAIN0Func);
            }
            else if (!AIN0FilterConst_Check())
            {
                string errorParaName = ErrorMessage(lbAin0Filter.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(tbAIN0Filter);
            }
            else if (!AIN0BiasVoltage_Check())
            {
                string errorParaName = ErrorMessage(lbAin0BiasVoltage.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(tbAIN0BiasVoltage);
            }
            else if (!AIN1Func_Check())
            {
                string errorParaName = ErrorMessage(lbAin1Func.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(cbAIN1Func);
            }
            else if (!AIN1FilterConst_Check())
            {
                string errorParaName = ErrorMessage(lbAin1Filter.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(tbAIN1Filter);
            }
            else if (!AIN1BiasVoltage_Check())
            {
                string errorParaName = ErrorMessage(lbAin1BiasVoltage.Text);
                ShowErrorMessage(errorParaName);
                SelectControl(tbAIN1BiasVoltage);
            }
            else
                DialogResult = DialogResult.OK;
        }

        private bool AIN0Func_Check()
        {
            // SelectedIndex is -1 when nothing is chosen. Because the list is DropDownList-style,
            // that is the only invalid case, so any index of 0 or more converts safely to ushort.
            if (cbAIN0Func.SelectedIndex < 0)
            {
                return false;
            }
            else
            {
                ain0Func = (ushort)cbAIN0Func.SelectedIndex;
                return true;
            }
        }

        private bool AIN0FilterConst_Check()
        {
            ushort value = 0;
            // The number 720 tells ParamCheck which parameter's rules apply. The parsed value
            // comes back through ref and is copied to the field only when the check succeeds.
            bool flag = ParamCheck.UInt16_Check(theParamInfoManager, tbAIN0Filter.Text, 720, ref value);

            if (!flag)
                return false;

            ain0Filter = value;
            return true;
        }

        private bool AIN0BiasVoltage_Check()
        {
            short value = 0;
            // This uses the signed Int16 check because the bias may be negative. Parameter 722
            // selects its rules.
            bool flag = ParamCheck.Int16_Check(theParamInfoManager, tbAIN0BiasVoltage.Text, 722, ref value);

            if (!flag)
                return false;

            ain0BiasVoltage = value;
            return true;
        }

        private bool AIN1Func_Check()
        {
            if (cbAIN1Func.SelectedIndex < 0)
            {
                return false;
            }
            else
            {
                ain1Func = (ushort)cbAIN1Func.SelectedIndex;
                return true;
            }
        }

        private bool AIN1FilterConst_Check()
        {
            ushort value = 0;
            // This is the same flow as the AIN0 filter, but for parameter 721.
            bool flag = ParamCheck.UInt16_Check(theParamInfoManager, tbAIN1Filter.Text, 721, ref value);

            if (!flag)
                return false;

            ain1Filter = value;
            return true;
        }

        private bool AIN1BiasVoltage_Check()
        {
            short value = 0;
            // This is the same flow as the AIN0 bias, but for parameter 723.
            bool flag = ParamCheck.Int16_Check(theParamInfoManager, tbAIN1BiasVoltage.Text, 723, ref value);

            if (!flag)
                return false;

            ain1BiasVoltage = value;
            return true;
        }

        private void SelectControl(TextBox control)
        {
            control.Focus();
            // Selecting all the text lets the user type over the rejected value at once.
            control.SelectAll();
        }

        private void SelectControl(ComboBox control)
        {
            // A DropDownList combo has no editable text, so focusing it is enough.
            control.Focus();
        }
        #endregion

        #region 消息提示

        private string ErrorMessage(string paramName)
        {
            // Wraps the label text in full-width quotes and appends the localized error suffix.
            // For example, a label "Pn720：AIN0 X" yields "“Pn720：AIN0 X”" followed by that suffix.
            return "“" + paramName + "”" + LanguageManager.GetCommonString("SettingError");
        }

        private void ShowErrorMessage(string msg)
        {
            // Passing this form as owner makes the error box modal over the dialog, so the user
            // returns to the focused control after closing it.
            MessageService.ShowMessageBox(this, msg, MessageIcon.Error, MessageBoxButtons.OK);
        }
        #endregion

        #region 资源释放
        /// <summary>
        /// 重载资源释放函数。
        /// </summary>
        /// <param name="disposing"><c>true</c>释放所有资源；否则，仅释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))//如果disposing为true,且components不为NULL
            {
                components.Dispose();//先让components组件(Container类,继承于IContainer接口)释放自己所用的资源 
            }
            // The base call must always run so the Form releases its own handle and child
            // controls, whether or not components exist.
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonOK = new DevComponents.DotNetBar.ButtonX();
            this.lbAin0Func = new DevComponents.DotNetBar.LabelX();
            this.lbAin1Func = new DevComponents.DotNetBar.LabelX();
            this.lbAin0Filter = new DevComponents.DotNetBar.LabelX();
            this.lbAin1Filter = new DevComponents.DotNetBar.LabelX();
            this.lbAin1BiasVoltage = new DevComponents.DotNetBar.LabelX();
            this.lbAin0BiasVoltage = new DevComponents.DotNetBar.LabelX();
            this.cbAIN0Func = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cbAIN1Func = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tbAIN0Filter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAIN0BiasVoltage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAIN1BiasVoltage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tbAIN1Filter = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.tooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.CallBasePaintBackground = true;
            this.buttonCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(428, 59);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "取消";
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.CallBasePaintBackground = true;
            this.buttonOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonOK.Location = new System.Drawing.Point(428, 32);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "写入";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // lbAin0Func
            // 
            this.lbAin0Func.AutoSize = true;
            this.lbAin0Func.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin0Func.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin0Func.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin0Func.Location = new System.Drawing.Point(11, 13);
            this.lbAin0Func.Name = "lbAin0Func";
            this.lbAin0Func.Size = new System.Drawing.Size(99, 18);
            this.lbAin0Func.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin0Func.TabIndex = 36;
            this.lbAin0Func.Text = "Pn718：AIN0功能";
            // 
            // lbAin1Func
            // 
            this.lbAin1Func.AutoSize = true;
            this.lbAin1Func.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin1Func.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin1Func.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin1Func.Location = new System.Drawing.Point(11, 175);
            this.lbAin1Func.Name = "lbAin1Func";
            this.lbAin1Func.Size = new System.Drawing.Size(99, 18);
            this.lbAin1Func.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin1Func.TabIndex = 37;
            this.lbAin1Func.Text = "Pn719：AIN1功能";
            // 
            // lbAin0Filter
            // 
            this.lbAin0Filter.AutoSize = true;
            this.lbAin0Filter.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin0Filter.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin0Filter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin0Filter.Location = new System.Drawing.Point(11, 64);
            this.lbAin0Filter.Name = "lbAin0Filter";
            this.lbAin0Filter.Size = new System.Drawing.Size(149, 18);
            this.lbAin0Filter.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin0Filter.TabIndex = 38;
            this.lbAin0Filter.Text = "Pn720：AIN0滤波时间常数";
            // 
            // lbAin1Filter
            // 
            this.lbAin1Filter.AutoSize = true;
            this.lbAin1Filter.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin1Filter.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin1Filter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin1Filter.Location = new System.Drawing.Point(11, 226);
            this.lbAin1Filter.Name = "lbAin1Filter";
            this.lbAin1Filter.Size = new System.Drawing.Size(149, 18);
            this.lbAin1Filter.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin1Filter.TabIndex = 39;
            this.lbAin1Filter.Text = "Pn721：AIN1滤波时间常数";
            // 
            // lbAin1BiasVoltage
            // 
            this.lbAin1BiasVoltage.AutoSize = true;
            this.lbAin1BiasVoltage.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin1BiasVoltage.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin1BiasVoltage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin1BiasVoltage.Location = new System.Drawing.Point(11, 277);
            this.lbAin1BiasVoltage.Name = "lbAin1BiasVoltage";
            this.lbAin1BiasVoltage.Size = new System.Drawing.Size(124, 18);
            this.lbAin1BiasVoltage.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin1BiasVoltage.TabIndex = 41;
            this.lbAin1BiasVoltage.Text = "Pn723：AIN1偏置电压";
            // 
            // lbAin0BiasVoltage
            // 
            this.lbAin0BiasVoltage.AutoSize = true;
            this.lbAin0BiasVoltage.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbAin0BiasVoltage.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.lbAin0BiasVoltage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbAin0BiasVoltage.Location = new System.Drawing.Point(11, 116);
            this.lbAin0BiasVoltage.Name = "lbAin0BiasVoltage";
            this.lbAin0BiasVoltage.Size = new System.Drawing.Size(124, 18);
            this.lbAin0BiasVoltage.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.lbAin0BiasVoltage.TabIndex = 40;
            this.lbAin0BiasVoltage.Text = "Pn722：AIN0偏置电压";
            // 
            // cbAIN0Func
            // 
            this.cbAIN0Func.DisplayMember = "Text";
            this.cbAIN0Func.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAIN0Func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAIN0Func.FormattingEnabled = true;
            this.cbAIN0Func.ItemHeight = 15;
            this.cbAIN0Func.Location = new System.Drawing.Point(12, 32);
            this.cbAIN0Func.Name = "cbAIN0Func";
            this.cbAIN0Func.Size = new System.Drawing.Size(392, 21);
            this.cbAIN0Func.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbAIN0Func.TabIndex = 0;
            // 
            // cbAIN1Func
            // 
            this.cbAIN1Func.DisplayMember = "Text";
            this.cbAIN1Func.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbAIN1Func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAIN1Func.FormattingEnabled = true;
            this.cbAIN1Func.ItemHeight = 15;
            this.cbAIN1Func.Location = new System.Drawing.Point(12, 194);
            this.cbAIN1Func.Name = "cbAIN1Func";
            this.cbAIN1Func.Size = new System.Drawing.Size(392, 21);
            this.cbAIN1Func.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.cbAIN1Func.TabIndex = 3;
            // 
            // tbAIN0Filter
            // 
            // 
            // 
            // 
            this.tbAIN0Filter.Border.Class = "TextBoxBorder";
            this.tbAIN0Filter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAIN0Filter.Location = new System.Drawing.Point(11, 83);
            this.tbAIN0Filter.Name = "tbAIN0Filter";
            this.tbAIN0Filter.Size = new System.Drawing.Size(145, 21);
            this.tbAIN0Filter.TabIndex = 1;
            // 
            // tbAIN0BiasVoltage
            // 
            // 
            // 
            // 
            this.tbAIN0BiasVoltage.Border.Class = "TextBoxBorder";
            this.tbAIN0BiasVoltage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAIN0BiasVoltage.Location = new System.Drawing.Point(11, 135);
            this.tbAIN0BiasVoltage.Name = "tbAIN0BiasVoltage";
            this.tbAIN0BiasVoltage.Size = new System.Drawing.Size(145, 21);
            this.tbAIN0BiasVoltage.TabIndex = 2;
            // 
            // tbAIN1BiasVoltage
            // 
            // 
            // 
            // 
            this.tbAIN1BiasVoltage.Border.Class = "TextBoxBorder";
            this.tbAIN1BiasVoltage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAIN1BiasVoltage.Location = new System.Drawing.Point(11, 296);
            this.tbAIN1BiasVoltage.Name = "tbAIN1BiasVoltage";
            this.tbAIN1BiasVoltage.Size = new System.Drawing.Size(145, 21);
            this.tbAIN1BiasVoltage.TabIndex = 5;
            // 
            // tbAIN1Filter
            // 
            // 
            // 
            // 
            this.tbAIN1Filter.Border.Class = "TextBoxBorder";
            this.tbAIN1Filter.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbAIN1Filter.Location = new System.Drawing.Point(11, 245);
            this.tbAIN1Filter.Name = "tbAIN1Filter";
            this.tbAIN1Filter.Size = new System.Drawing.Size(145, 21);
            this.tbAIN1Filter.TabIndex = 4;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(157, 86);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(136, 18);
            this.labelX7.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.labelX7.TabIndex = 48;
            this.labelX7.Text = "（0-65535）（0.25mS）";
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(157, 138);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(124, 18);
            this.labelX9.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.labelX9.TabIndex = 50;
            this.labelX9.Text = "（-999-999）（1mV）";
            // 
            // tooltip
            // 
            this.tooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.tooltip.MinimumTooltipSize = new System.Drawing.Size(0, 0);
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(157, 298);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(124, 18);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.labelX1.TabIndex = 51;
            this.labelX1.Text = "（-999-999）（1mV）";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = SimplifiedChineseParams.AL_Name_32;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(157, 247);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(136, 18);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.labelX2.TabIndex = 52;
            this.labelX2.Text = "（0-65535）（0.25mS）";
            // 
            // AnalogInputForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(545, 330);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.tbAIN1BiasVoltage);
            this.Controls.Add(this.tbAIN1Filter);
            this.Controls.Add(this.tbAIN0BiasVoltage);
            this.Controls.Add(this.tbAIN0Filter);
            this.Controls.Add(this.cbAIN1Func);
            this.Controls.Add(this.cbAIN0Func);
            this.Controls.Add(this.lbAin1BiasVoltage);
            this.Controls.Add(this.lbAin0BiasVoltage);
            this.Controls.Add(this.lbAin1Filter);
            this.Controls.Add(this.lbAin0Filter);
            this.Controls.Add(this.lbAin1Func);
            this.Controls.Add(this.lbAin0Func);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnalogInputForm";
            this.ShowInTaskbar = false;
            this.Text = "模拟量输入相关参数（立即生效）";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 变量定义
        /// <summary>
        /// Designer 变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 按钮
        /// <summary>
        /// buttonCancel carries DialogResult.Cancel and serves as CancelButton, so it closes the
        /// dialog without running any check. buttonOK has no preset result and relies on
        /// buttonOK_Click.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonOK;
        #endregion

        #region 标签
        private DevComponents.DotNetBar.LabelX lbAin0Func;
        private DevComponents.DotNetBar.LabelX lbAin1Func;
        private DevComponents.DotNetBar.LabelX lbAin0Filter;
        private DevComponents.DotNetBar.LabelX lbAin1Filter;
        private DevComponents.DotNetBar.LabelX lbAin1BiasVoltage;
        private DevComponents.DotNetBar.LabelX lbAin0BiasVoltage;
        #endregion

        #region 输入框
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAIN0Func;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbAIN1Func;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAIN0Filter;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAIN0BiasVoltage;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAIN1BiasVoltage;
        private DevComponents.DotNetBar.Controls.TextBoxX tbAIN1Filter;
        #endregion

        #region 单位
        /// <summary>
        /// These labels show the fixed range and unit hint next to the AIN0 filter and bias boxes.
        /// labelX2 and labelX1 do the same for AIN1.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX9;
        #endregion

        #region 提示条及其他
        /// <summary>
        /// This is the one tooltip component shared by all four text boxes through SetTooltip.
        /// </summary>
        private DevComponents.DotNetBar.SuperTooltip tooltip;//超级Tool提示条
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        #endregion

        /// <summary>
        /// This value is supplied by the constructor and passed to ParamCheck on every validation.
        /// It stays null only during the constructor's earlier calls, which do not use it.
        /// </summary>
        private ParameterInfoManager theParamInfoManager = null;

        /// <summary>
        /// This array is filled once in Initialize and fixes the order that links function codes to
        /// list entries.
        /// </summary>
        private string[] ainFuncItems;
        #endregion

        #region 对话框成员变量

        /// <summary>
        /// These fields hold the values last given by the caller or last accepted by a passing
        /// check, and the public properties read them directly.
        /// </summary>
        ushort ain0Func;
        ushort ain1Func;
        ushort ain0Filter;
        ushort ain1Filter;
        short ain0BiasVoltage;
        short ain1BiasVoltage;

        #endregion
    }
}
