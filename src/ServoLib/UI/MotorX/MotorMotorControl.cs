/*
 * Edits the motor settings of one drive axis. These are a motor type, five required fields, a
 * brake check box, and five optional fields behind a collapsible section. LoadParameters formats
 * each parameter's ReadBuffer bytes into its field using the drive's parameter definition.
 * WriteParameters_Update parses every field back, by data type, into the matching WriteBuffer,
 * marks failed fields orange and raises one warning or OK event. Both directions find a buffer by
 * an ID built from a parameter number and the axis's PnAddrBase. The constructor builds and
 * localizes the controls, and Attach must then supply the drive, wizard data and axis before any
 * load or write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using ServoLib.UI.LanguageX;

using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.ProductInfo.Drive;

using ServoLib.Data;

namespace ServoLib.UI.MotorX
{
    /// <summary>
    /// Settings panel for one axis's motor. Values are read from each parameter's ReadBuffer and
    /// written to its WriteBuffer. Nothing here works until Attach has supplied the drive, wizard
    /// data and axis.
    /// </summary>
    public class MotorMotorControl : UserControl
    {
        #region--Local Properties-------

        /// <summary>
        /// These three stay null until Attach runs. The read and write helpers check all three and
        /// give up if any is missing.
        /// </summary>
        private AxisInfo theAxisInfo = null;
        /// <summary>
        /// Source of the per-axis DriveFeature, whose MotorCfg.TheMotor supplies each parameter's
        /// data type and byte size.
        /// </summary>
        private DriveInfo theDrvInfo = null;
        /// <summary>
        /// Holds one MotorParamBuffer per parameter ID, with ReadBuffer for display and WriteBuffer
        /// for edits, plus the brake switch value and the MotorInfoBuffer it is loaded from.
        /// </summary>
        private MotorWizardDataX theWizardData = null;

        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="message">消息。</param>
        public delegate void ShowMessage(String message);

        /// <summary>
        /// 显示错误消息
        /// </summary>
        public event ShowMessage ShowErrorMessage;
        /// <summary>
        /// 显示错误消息
        /// </summary>
        /// <param name="message">消息。</param>
        protected void Status_ShowErrorMessage(String message)
        {
            // With no subscriber the message is dropped silently, so validation results only reach
            // the user if the host wires these events.
            if (ShowErrorMessage != null)
            {
                ShowErrorMessage(message);
            }
        }

        /// <summary>
        /// 显示正常信息。
        /// </summary>
        public event ShowMessage ShowOkMessage;

        /// <summary>
        /// 显示正常信息。
        /// </summary>
        /// <param name="message">消息。</param>
        protected void Status_ShowOKMessage(String message)
        {
            // CheckParameters_Update raises this when every checked field was written
            // successfully.
            if (ShowOkMessage != null)
            {
                ShowOkMessage(message);
            }
        }

        /// <summary>
        /// 显示警告信息。
        /// </summary>
        public event ShowMessage ShowWarningMessage;

        /// <summary>
        /// 显示警告信息。
        /// </summary>
        /// <param name="message">消息。</param>
        protected void Status_ShowWarningMessage(String message)
        {
            // CheckParameters_Update raises this when at least one field failed to parse or had no
            // matching parameter.
            if (ShowWarningMessage != null)
            {
                ShowWarningMessage(message);
            }
        }

        //显示普通信息
        /// <summary>
        /// 显示正常消息。
        /// </summary>
        public event ShowMessage ShowNormalMessage;
        /// <summary>
        /// 显示正常消息。
        /// </summary>
        /// <param name="message">消息。</param>
        protected void Status_ShowNormalMessage(String message)
        {
            if (ShowNormalMessage != null)
            {
                ShowNormalMessage(message);
            }
        }
        #endregion

        /// <summary>
        /// Only the references are stored. Call this before LoadParameters or
        /// WriteParameters_Update, because LoadParameters dereferences theWizardData directly.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardDataX wizardData, AxisInfo axisInfo)
        {
            // Attach does not refresh the fields. After switching to another axis, LoadParameters
            // must run again, or the panel keeps showing the previous axis's values.
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }
        /// <summary>
        /// Field-to-parameter map used by both LoadParameters and CheckParameters_Update: rated
        /// current 1613, peak current 1615, rated speed 1627, maximum speed 1628, pole pairs 1631,
        /// and optional torque constant 1617, coil resistance 1619, coil inductance 1621, EMF 1623,
        /// rotor inertia 1625.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_MaxSpeed;
        private System.Windows.Forms.Label label_Unit1;
        private System.Windows.Forms.Label label_MaxSpeed;
        private System.Windows.Forms.Label label_Unit2;
        private System.Windows.Forms.TextBox textBox_RatedSpeed;
        private System.Windows.Forms.Label label_Unit3;
        private System.Windows.Forms.Label label_RatedSpeed;
        private System.Windows.Forms.Label label_Unit4;
        private System.Windows.Forms.TextBox textBox_PolePairNumber;
        /// <summary>
        /// Shows the help image set in Initialize, and a balloon tip explaining pole pairs when
        /// hovered.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_help;
        private System.Windows.Forms.Label label_PolePairNumber;
        private System.Windows.Forms.TextBox textBox_PeakCurrent;
        private System.Windows.Forms.Label label_PeakCurrent;
        private System.Windows.Forms.TextBox textBox_RatedCurrent;
        private System.Windows.Forms.Label label_RatedCurrent;
        /// <summary>
        /// Left column of the layout. It holds the required fields, the brake check box, the
        /// label12 toggle and the optional-parameter panel4.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Its SelectedIndex is written as the motor type code (parameter 1604), so the item order
        /// defines the codes.
        /// </summary>
        private ComboBox comboBox_MotorType;// 选择电机类型参数
        private Label label_MotorType;
        private Panel panel2;
        private Graph_Motor grahp_Motor;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label_Split2;
        private Label label_Split1;
        /// <summary>
        /// Narrow marker beside the motor type combo box, turned orange when the motor type write
        /// fails.
        /// </summary>
        private Label label1;
        private CheckBox checkBox_BrakeEnableSwitch;
        /// <summary>
        /// Clickable caption that shows or hides panel4. Its arrow text always reflects the current
        /// state.
        /// </summary>
        private Label label12;
        /// <summary>
        /// Holds the five optional fields. It is hidden at start and toggled by label12.
        /// </summary>
        private Panel panel4;
        private Label label_RotorInertia;
        private Label label_Unit10;
        private TextBox textBox_RotorInertia;
        private Label label_CoilResistance;
        private Label label_EMF;
        private Label label_Unit9;
        private TextBox textBox_CoilResistance;
        private Label label_Unit7;
        private TextBox textBox_EMF;
        private Label label_TorqueConstant;
        private Label label_CoilInductance;
        private Label label_Unit8;
        private TextBox textBox_TorqueConstant;
        private Label label_Unit6;
        private TextBox textBox_CoilInductance;


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Until LoadParameters runs, the text boxes show the designer's sample values, such as 11
        /// A rated current and 4 pole pairs.
        /// </summary>
        public MotorMotorControl()
        {
            // Initialize touches controls and their events, so the designer controls must exist
            // first.
            InitializeComponent();

            // Called exactly once per instance here. It must follow InitializeComponent because it
            // replaces designer text and items.
            Initialize();
        }
        public void Initialize()
        {
            // Double buffering limits flicker when the panel is redrawn.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Fills the host container, so the table layout inside stretches with it.
            this.Dock = DockStyle.Fill;
            // Overwrites the designer's hard-coded Chinese captions with the current language's
            // strings.
            LoadUiText();

            // 电机类型选项
            string[] str = new string[] { GetCommonString("Motor_PMSM") };

            // Replaces the designer's fixed item with a localized one. With a single entry, index
            // 0 is the only motor type this panel can select.
            comboBox_MotorType.Items.Clear();
            comboBox_MotorType.Items.AddRange(str);
            comboBox_MotorType.SelectedIndex = 0;

            // The help icon comes from the library's embedded resources, not from the designer.
            pictureBox_help.Image = global::ServoLib.Resource.help;
            // Handlers are attached once here; calling Initialize again would attach duplicate
            // handlers.
            pictureBox_help.MouseHover += new EventHandler(help_MouseHover);

            // Hover tips are attached to the ten text boxes. The check box and combo box get none.
            InitializeMouseHover();

            label12.Text = GetCommonString("Motor_OptionalArgumentCollapse"); //选填参数▼
            // Optional parameters start hidden. Label12 acts as the expand/collapse toggle, and
            // its text shows the state.
            panel4.Visible = false;
            // One click handler serves both directions, reading panel4.Visible to decide which way
            // to toggle.
            label12.Click += new EventHandler(Label12_Click);
        }

        /// <summary>
        /// The caption is fetched from the language strings on every click, so it follows the
        /// language active at click time.
        /// </summary>
        private void Label12_Click(object sender, EventArgs e)
        {
            if (panel4.Visible == true)
            {
                // Hiding the panel does not clear its fields. Their values are still checked and
                // written by CheckParameters_Update.
                panel4.Visible = false;
                label12.Text = GetCommonString("Motor_OptionalArgumentCollapse"); //选填参数▼
            }
            else
            {
                panel4.Visible = true;
                label12.Text = GetCommonString("Motor_OptionalArgumentExpand"); //选填参数▲
            }
        }

        /// <summary>
        /// 加载语言文本
        /// </summary>
        private void LoadUiText()
        {
            //标签文本
            label_MotorType.Text = GetCommonString("Motor_MotorType");   //电机类型
            // Only the captions are localized. The unit labels (A, RPM, Ω, mH, V/Krpm, Kgcm^2)
            // keep their designer text.
            label_RatedCurrent.Text = GetCommonString("Motor_RatedCurrent");    //额定电流(A)
            label_PeakCurrent.Text = GetCommonString("Motor_PeakCurrent");  //峰值电流（A）
            label_RatedSpeed.Text = GetCommonString("Motor_RatedSpeed");  //额定转速
            label_MaxSpeed.Text = GetCommonString("Motor_MaximumSpeed"); //最大转速
            label_PolePairNumber.Text = GetCommonString("Motor_PolePairs");  //极对数

            //抱闸使能开关
            checkBox_BrakeEnableSwitch.Text = GetCommonString("Motor_BrakeEnableSwitch");
            //标签文本
            label_TorqueConstant.Text = GetCommonString("Motor_TorqueConstant");  //扭矩系数(NM/A)
            label_CoilResistance.Text = GetCommonString("Motor_CoilResistance"); //线电阻
            label_CoilInductance.Text = GetCommonString("Motor_CoilInductance"); //线电感
            label_EMF.Text = GetCommonString("Motor_EMF"); //反电势系数
            label_RotorInertia.Text = GetCommonString("Motor_RotorInertia"); //转子惯量
        }


        /// <summary>
        /// 从axis中加载参数。
        /// </summary>
        public void LoadParameters()
        {
            //抱闸
            theWizardData.BrakeEnableSwitch = (short)theWizardData.MotorInfoBuffer.BrakeEnableSWitch;
            // Only 0 and 1 change the check box. Any other stored value leaves it as it was.
            if (theWizardData.BrakeEnableSwitch == 0)
            {
                // Unchecked for a stored 0.
                checkBox_BrakeEnableSwitch.Checked = false;
            }
            else if (theWizardData.BrakeEnableSwitch == 1)
            {
                checkBox_BrakeEnableSwitch.Checked = true;
            }

            //电机
            UInt16 motorType = Convert.ToUInt16(GetMotorParamValueString(1604u, 0)); //电机类型
            // Only type codes that have a combo box entry can be selected, so with one entry only
            // 0 is shown. Any other code clears the selection to -1. The write path would then
            // send the text "-1" as the type.
            if (motorType <= comboBox_MotorType.Items.Count - 1)
            {
                // The type code is used directly as the combo index. For example, code 0 selects
                // the first item.
                comboBox_MotorType.SelectedIndex = motorType;
            }
            else
            {   //不支持的电机类型
                comboBox_MotorType.SelectedIndex = -1;
            }

            // GetMotorParamValueString returns an empty string when the parameter is not found, so
            // a missing parameter shows as an empty field here.
            textBox_RatedCurrent.Text = GetMotorParamValueString(1613u, 0);   //额定电流
            // Each field shows the formatted ReadBuffer of its parameter, not any WriteBuffer
            // edits, so reloading discards unwritten and written-but-unread changes alike.
            textBox_PeakCurrent.Text = GetMotorParamValueString(1615u, 0);    //峰值电流
            textBox_RatedSpeed.Text = GetMotorParamValueString(1627u, 0);      //额定转速
            textBox_MaxSpeed.Text = GetMotorParamValueString(1628u, 0);        //最大转速
            textBox_PolePairNumber.Text = GetMotorParamValueString(1631u, 0);     //极对数
            //选填参数
            textBox_TorqueConstant.Text = GetMotorParamValueString(1617u, 0);   //扭矩系数
            textBox_CoilResistance.Text = GetMotorParamValueString(1619u, 0);   //线电阻
            textBox_CoilInductance.Text = GetMotorParamValueString(1621u, 0);   //线电感
            textBox_EMF.Text = GetMotorParamValueString(1623u, 0);                        //反电势系数
            textBox_RotorInertia.Text = GetMotorParamValueString(1625u, 0);        //转子惯量

            //将编辑框颜色恢复为白色
            Color color = Color.White;
            // Clears the orange marks left by an earlier failed check, since the fields now hold
            // freshly loaded values. label1 is a label and is not included here.
            textBox_RatedCurrent.BackColor = color;
            textBox_PeakCurrent.BackColor = color;
            textBox_RatedSpeed.BackColor = color;
            textBox_MaxSpeed.BackColor = color;
            textBox_PolePairNumber.BackColor = color;
            textBox_TorqueConstant.BackColor = color;
            textBox_CoilResistance.BackColor = color;
            textBox_CoilInductance.BackColor = color;
            textBox_EMF.BackColor = color;
            textBox_RotorInertia.BackColor = color;
        }

        /// <summary>
        /// Read-side lookup for one parameter number and sub-index. It returns display text, or an
        /// empty string at any missing step: attach objects, drive feature, parameter definition or
        /// wizard buffer.
        /// </summary>
        private string GetMotorParamValueString(uint pn, uint subidx)
        {
            // If Attach has not supplied all three objects, this returns an empty string.
            // Convert.ToUInt16 in LoadParameters cannot parse an empty string.
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return "";

            // The feature is looked up per axis index, so each axis can define its own parameter
            // set.
            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null) return "";

            // The parameter ID is (pn + PnAddrBase) * 100 + subidx. For example, pn 1613 with base
            // 0 and subidx 0 gives 161300. This formula must match the one in
            // MotorParam_WriteBuffer_Update, or reads and writes address different entries.
            uint pid = (uint)((pn + theAxisInfo.PnAddrBase) * 100 + subidx);

            // Both lookups use the same ID. The definition comes from the drive, while the bytes
            // come from the wizard data.
            MotorParam param = drvFeature.MotorCfg.TheMotor.GetParamByID(pid);
            MotorParamBuffer paramBuffer = theWizardData.GetMotorParamByID(pid);
            // Both the drive's parameter definition and the wizard's buffer must exist. The
            // definition supplies the data type and size used to format the ReadBuffer bytes.
            if (param != null && paramBuffer != null)
            {
                //调试值使用 buffer.ReadBuffer
                return MotorLibHelper.MotorParamValueText(param.DataType, paramBuffer.ReadBuffer, param.DataByteSize);
            }

            return "";
        }
        /// <summary>
        /// 参数有误，将用户可更改的参数设置为默认值。
        /// </summary>
        public void SetDefaultParamAfterCheckError()
        {
            //扭矩系数
            textBox_TorqueConstant.Text = "0.09";
            //线电阻
            textBox_CoilResistance.Text = "0.95";
            //线电感
            textBox_CoilInductance.Text = "4.1";
            //反电势系数
            textBox_EMF.Text = "6.3";
            //转子惯量
            textBox_RotorInertia.Text = "0.5";
        }

        // ----------------Motor 参数写入----------------//
        public bool WriteParameters_Update()        //刷新Buffer
        {
            // Checking and writing happen in one pass. A false result still leaves every field
            // that parsed already written to its buffer.
            return CheckParameters_Update();
        }

        /// <summary>
        /// Writes parameter 1600 with "1" first and ignores the result, so that write never marks a
        /// field or counts as an error. The eleven writes after it each set one field's colour and
        /// the shared error flag.
        /// </summary>
        private bool CheckParameters_Update()
        {
            // Every field is tried even after an earlier failure, so one click marks all invalid
            // fields at once rather than only the first.
            bool exsitErr = false;

            // White marks a field whose value was written; orange marks one that was rejected.
            Color color = Color.White;
            Color color2 = Color.Orange;

            // Buffer 刷新
            MotorParam_WriteBuffer_Update(1600u, 0, "1");
            // 电机类型
            if (MotorParam_WriteBuffer_Update(1604u, 0, comboBox_MotorType.SelectedIndex.ToString()))
            {
                // Label1 is a thin marker beside the combo box. It goes back to the control
                // colour, not white, because it is a label and not an edit box.
                label1.BackColor = SystemColors.Control;
            }
            else
            {
                // Marks the motor type as failed, for example when the selection is -1 and the
                // type's data type rejects the text "-1".
                exsitErr = true;
                label1.BackColor = color2;
            }

            // 极对数
            if (MotorParam_WriteBuffer_Update(1631u, 0, textBox_PolePairNumber.Text))
            {
                textBox_PolePairNumber.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_PolePairNumber.BackColor = color2;
            }

            // 额定电流
            if (MotorParam_WriteBuffer_Update(1613u, 0, textBox_RatedCurrent.Text))
            {
                textBox_RatedCurrent.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_RatedCurrent.BackColor = color2;
            }

            // 峰值电流
            if (MotorParam_WriteBuffer_Update(1615u, 0, textBox_PeakCurrent.Text))
            {
                textBox_PeakCurrent.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_PeakCurrent.BackColor = color2;
            }

            // 额定转速
            if (MotorParam_WriteBuffer_Update(1627u, 0, textBox_RatedSpeed.Text))
            {
                textBox_RatedSpeed.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_RatedSpeed.BackColor = color2;
            }

            // 最大转速
            if (MotorParam_WriteBuffer_Update(1628u, 0, textBox_MaxSpeed.Text))
            {
                textBox_MaxSpeed.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_MaxSpeed.BackColor = color2;
            }

            // 扭力系数
            if (MotorParam_WriteBuffer_Update(1617u, 0, textBox_TorqueConstant.Text))
            {
                textBox_TorqueConstant.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_TorqueConstant.BackColor = color2;
            }

            // 线电阻
            if (MotorParam_WriteBuffer_Update(1619u, 0, textBox_CoilResistance.Text))
            {
                textBox_CoilResistance.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_CoilResistance.BackColor = color2;
            }

            // 线电感
            if (MotorParam_WriteBuffer_Update(1621u, 0, textBox_CoilInductance.Text))
            {
                textBox_CoilInductance.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_CoilInductance.BackColor = color2;
            }

            // 反电势系数
            if (MotorParam_WriteBuffer_Update(1623u, 0, textBox_EMF.Text))
            {
                textBox_EMF.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_EMF.BackColor = color2;
            }

            // 转子惯量
            if (MotorParam_WriteBuffer_Update(1625u, 0, textBox_RotorInertia.Text))
            {
                textBox_RotorInertia.BackColor = color;
            }
            else
            {
                exsitErr = true;
                textBox_RotorInertia.BackColor = color2;
            }

            // The brake switch is stored on the wizard data and not through a buffer write, so it
            // is saved even when other fields fail.
            if (checkBox_BrakeEnableSwitch.Checked == true)
            {
                // The check box has only two states, so exactly one of these branches runs. The
                // value is stored whether or not any field failed.
                theWizardData.BrakeEnableSwitch = 1;
            }
            else if (checkBox_BrakeEnableSwitch.Checked == false)
            {
                theWizardData.BrakeEnableSwitch = 0;
            }

            // Exactly one summary message is raised per check: a warning if any field failed,
            // otherwise OK.
            if (exsitErr)
            {
                // The warning carries only a general text. Which fields failed is shown only by
                // their orange colour.
                string message = GetCommonString("Motor_Comm_ParamVerifyError");  //"电机参数验证失败";
                Status_ShowWarningMessage(message);
            }
            else
            {
                string message = GetCommonString("Motor_Comm_ParamVerifyOk");  //"电机参数验证成功";
                Status_ShowOKMessage(message);
            }

            // True only when all eleven field writes succeeded. The 1600 write does not count.
            return !exsitErr;
        }

        /// <summary>
        /// Write-side lookup: it resolves a parameter number to its definition and buffer, then
        /// hands off to the typed overload.
        /// </summary>
        private bool MotorParam_WriteBuffer_Update(uint pn, uint subidx, string valueText)
        {
            // Null text counts as invalid. Surrounding spaces are trimmed, so " 4 " is accepted as
            // 4.
            if (valueText != null)
            {
                // Trimming happens before the empty check in the typed overload, so a field of
                // only spaces becomes empty and fails.
                valueText = valueText.Trim();
            }
            else
            {
                return false;
            }

            // Without Attach every field fails here, so a single check turns all fields orange.
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null) return false;

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            // A drive with no feature for this axis also fails every field.
            if (drvFeature == null) return false;

            // Same ID formula as GetMotorParamValueString; for example, pn 1631 with base 0 gives
            // 163100.
            uint pid = (uint)((pn + theAxisInfo.PnAddrBase) * 100 + subidx);

            MotorParam param = drvFeature.MotorCfg.TheMotor.GetParamByID(pid);
            MotorParamBuffer paramBuffer = theWizardData.GetMotorParamByID(pid);
            // A parameter the drive does not define, or one missing from the wizard buffer, is
            // reported as invalid. The field is then marked orange.
            if (param != null && paramBuffer != null)
            {
                // The definition's DataType decides how the trimmed text is parsed.
                return MotorParam_WriteBuffer_Update(paramBuffer, valueText, param);
            }
            return false;
        }
        /// <summary>
        /// Parses the text according to param.DataType and copies the resulting bytes into
        /// paramBuffer.WriteBuffer. It returns false, leaving WriteBuffer untouched, when parsing
        /// fails or the type is not handled.
        /// </summary>
        private bool MotorParam_WriteBuffer_Update(MotorParamBuffer paramBuffer, string valueText, MotorParam param)
        {
            // A field left empty, or containing only spaces, fails here and is marked invalid.
            if (string.IsNullOrEmpty(valueText)) return false;

            // Integer and float branches assume WriteBuffer is at least 2 or 4 bytes long. Those
            // copies have no exception handling, unlike the text branch.
            byte[] bytes = null;
            // DataType codes handled: 1 ushort (2 bytes), 2 uint (4), 3 short (2), 4 int (4), 5
            // float (4), 10 ASCII text. Any other code is rejected. Bytes are copied in
            // BitConverter's host byte order into the start of WriteBuffer.
            if (param.DataType == 1)
            {
                ushort val16 = 0;
                // Integer types reject decimals and out-of-range values. For example, "1.5" and
                // "70000" both fail for ushort, while "4" is written as bytes 04 00.
                if (ushort.TryParse(valueText, out val16))
                {
                    bytes = BitConverter.GetBytes(val16);
                    // Only the first 2 bytes of WriteBuffer are replaced. Any later bytes keep
                    // their previous contents.
                    Array.Copy(bytes, paramBuffer.WriteBuffer, 2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (param.DataType == 2)
            {
                uint val32 = 0;
                // A leading minus sign fails the unsigned parse, so "-1" is rejected here and for
                // DataType 1.
                if (uint.TryParse(valueText, out val32))
                {
                    bytes = BitConverter.GetBytes(val32);
                    // Writes 4 bytes. For example, "3000" becomes B8 0B 00 00 in little-endian
                    // order.
                    Array.Copy(bytes, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (param.DataType == 3)
            {
                short val16 = 0;
                // Signed 16-bit range is -32768 to 32767, so "-5" is accepted and "40000" is
                // rejected.
                if (short.TryParse(valueText, out val16))
                {
                    bytes = BitConverter.GetBytes(val16);
                    Array.Copy(bytes, paramBuffer.WriteBuffer, 2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (param.DataType == 4)
            {
                int val32 = 0;
                // Signed 32-bit parse. Like the other integer branches, it accepts a leading sign
                // but no decimal point.
                if (int.TryParse(valueText, out val32))
                {
                    bytes = BitConverter.GetBytes(val32);
                    Array.Copy(bytes, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (param.DataType == 5)
            {
                // Under a culture whose decimal separator is a comma, "0,95" also succeeds through
                // the first parse. Under a dot culture "0,95" fails both parses, because
                // NumberStyles.Float does not allow group separators.
                float val = 0.0f;
                // The parse tries the current culture first, without group separators, and then
                // the invariant culture, so "0.95" is read as 0.95 under any regional settings.
                if (float.TryParse(valueText, NumberStyles.Float, CultureInfo.CurrentCulture, out val)
                    || float.TryParse(valueText, NumberStyles.Float, CultureInfo.InvariantCulture, out val))
                {
                    // The value is stored as the nearest single-precision float, so "0.95" is kept
                    // as about 0.949999988.
                    bytes = BitConverter.GetBytes(val);
                    Array.Copy(bytes, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (param.DataType == 10)
            {
                // Any exception from encoding or copying, for example a buffer shorter than the
                // copy length, turns into a failed field instead of propagating.
                try
                {
                    // Encoding.ASCII replaces each non-ASCII character with '?', so such text is
                    // stored changed, not rejected.
                    bytes = Encoding.ASCII.GetBytes(valueText);
                    if (bytes != null)
                    {
                        // Text at least DataByteSize bytes long is cut to DataByteSize. For
                        // example, 10 characters in an 8-byte field keeps the first 8. Shorter
                        // text copies only its own length.
                        if (bytes.Length >= param.DataByteSize)
                        {
                            // Exactly DataByteSize bytes are copied, so text that fills the field
                            // is stored with no terminating zero.
                            Array.Copy(bytes, paramBuffer.WriteBuffer, param.DataByteSize);
                        }
                        else
                        {
                            Array.Clear(paramBuffer.DefinedBuffer, 0, paramBuffer.ByteSize);
                            Array.Copy(bytes, paramBuffer.WriteBuffer, bytes.Length);
                        }
                        // Any non-null text reaching this branch is reported as written, whatever
                        // its length.
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    // Returning false here makes the caller mark the field orange, as for a parse
                    // error.
                    return false;
                }
            }
            else
            {
                // Data type codes other than 1, 2, 3, 4, 5 and 10 are always rejected, whatever
                // the text.
                return false;
            }
        }

        /// <summary>
        /// 实现参数鼠标移动事件
        /// </summary>
        private void InitializeMouseHover()
        {
            // Every hover handler builds a new ToolTip with the same timings: shown after 500 ms
            // and hidden after 5000 ms.
            textBox_RatedCurrent.MouseHover += new EventHandler(textBox_RatedCurrent_MouseHover);
            textBox_PeakCurrent.MouseHover += new EventHandler(textBox_PeakCurrent_MouseHover);
            textBox_RatedSpeed.MouseHover += new EventHandler(textBox_RatedSpeed_MouseHover);
            textBox_MaxSpeed.MouseHover += new EventHandler(textBox_MaxSpeed_MouseHover);
            textBox_PolePairNumber.MouseHover += new EventHandler(textBox_PolePairNumber_MouseHover);

            // Optional-field handlers are attached even while panel4 is hidden. They only fire
            // once the panel is shown.
            textBox_TorqueConstant.MouseHover += new EventHandler(TextBox_TorqueConstant_MouseHover);
            textBox_CoilResistance.MouseHover += new EventHandler(TextBox_CoilResistance_MouseHover);
            textBox_CoilInductance.MouseHover += new EventHandler(TextBox_CoilInductance_MouseHover);
            textBox_EMF.MouseHover += new EventHandler(TextBox_EMF_MouseHover);
            textBox_RotorInertia.MouseHover += new EventHandler(TextBox_RotorInertia_MouseHover);
        }

        private void TextBox_RotorInertia_MouseHover(object sender, EventArgs e)
        {
            // A fresh ToolTip is created on every hover. SetToolTip binds the localized note text
            // to this one text box.
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;   //提示信息的可见时间
            tips.InitialDelay = 500;    //事件触发多久后出现提示
            tips.ReshowDelay = 500;     //指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;     //是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_RotorInertia, GetCommonString("Motor_NoteRotorInertia"));
        }

        private void TextBox_EMF_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;   //提示信息的可见时间
            tips.InitialDelay = 500;    //事件触发多久后出现提示
            tips.ReshowDelay = 500;     //指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;     //是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_EMF, GetCommonString("Motor_NoteEMF"));
        }

        private void TextBox_CoilInductance_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;   //提示信息的可见时间
            tips.InitialDelay = 500;    //事件触发多久后出现提示
            tips.ReshowDelay = 500;     //指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;     //是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_CoilInductance, GetCommonString("Motor_NoteCoilInductance"));
        }

        private void TextBox_CoilResistance_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;   //提示信息的可见时间
            tips.InitialDelay = 500;    //事件触发多久后出现提示
            tips.ReshowDelay = 500;     //指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;     //是否显示提示框

            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_CoilResistance, GetCommonString("Motor_NoteCoilResistance"));
        }
        private void TextBox_TorqueConstant_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;   //提示信息的可见时间
            tips.InitialDelay = 500;    //事件触发多久后出现提示
            tips.ReshowDelay = 500;     //指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;     //是否显示提示框

            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_TorqueConstant, GetCommonString("Motor_NoteTorqueConstant"));
        }

        /// <summary>
        /// The pole-pair help combines three localized strings, one per line. It uses a fading
        /// balloon, unlike the plain field tips.
        /// </summary>
        private void help_MouseHover(object sender, EventArgs e)
        {
            // Balloon and fading settings apply only to this help icon tip. The field tips use the
            // default rectangle style.
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.UseFading = true;  //是否淡入显示
            tips.IsBalloon = true;  //是否显示为气泡样式
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)pictureBox_help, GetCommonString("Motor_PolePairs") + "\n" + GetCommonString("Motor_PolePairs_Formula") + "\n" + GetCommonString("Motor_PolePairs_Judge"));
        }

        private void textBox_RatedCurrent_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框

            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_RatedCurrent, GetCommonString("Motor_NoteRatedCurrent"));
        }


        private void textBox_PeakCurrent_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_PeakCurrent, GetCommonString("Motor_NotePeakCurrent"));
        }

        private void textBox_RatedSpeed_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_RatedSpeed, GetCommonString("Motor_NoteRatedSpeed"));
        }

        /// <summary>
        /// The maximum speed field uses the "Motor_NotePeakSpeed" string key.
        /// </summary>
        private void textBox_MaxSpeed_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框


            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_MaxSpeed, GetCommonString("Motor_NotePeakSpeed"));
        }

        private void textBox_PolePairNumber_MouseHover(object sender, EventArgs e)
        {
            // Same timing as the other field tips: shown after 500 ms and hidden after 5000 ms.
            System.Windows.Forms.ToolTip tips = new System.Windows.Forms.ToolTip();
            //设置伴随的对象.
            tips.AutoPopDelay = 5000;//提示信息的可见时间
            tips.InitialDelay = 500;//事件触发多久后出现提示
            tips.ReshowDelay = 500;//指针从一个控件移向另一个控件时，经过多久才会显示下一个提示框
            tips.ShowAlways = true;//是否显示提示框
            //设置提示按钮和提示内容
            tips.SetToolTip((Control)textBox_PolePairNumber, GetCommonString("Motor_NotePolePair"));
        }

        /// <summary>
        /// 获取字符串。
        /// </summary>
        /// <param name="stringName">字符串名称。</param>
        /// <returns>返回字符串。</returns>
        private string GetCommonString(string stringName)
        {
            // Returns the text for the language active at call time. Captions set by LoadUiText in
            // Initialize do not change later unless they are set again.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Standard dispose pattern. Managed components are released only when disposing is true,
        /// and base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. ToolTips created in the hover handlers
            // are not added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a two-column table with a fixed 370 px left column for the fields and a
        /// right column taking the rest for the graph. Its four rows are a 70 px header with the
        /// motor type, a 3 px separator, the filling content row, and a closing 3 px separator.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_MaxSpeed = new System.Windows.Forms.TextBox();
            this.label_Unit1 = new System.Windows.Forms.Label();
            this.label_MaxSpeed = new System.Windows.Forms.Label();
            this.label_Unit2 = new System.Windows.Forms.Label();
            this.textBox_RatedSpeed = new System.Windows.Forms.TextBox();
            this.label_Unit3 = new System.Windows.Forms.Label();
            this.label_RatedSpeed = new System.Windows.Forms.Label();
            this.label_Unit4 = new System.Windows.Forms.Label();
            this.textBox_PolePairNumber = new System.Windows.Forms.TextBox();
            this.pictureBox_help = new System.Windows.Forms.PictureBox();
            this.label_PolePairNumber = new System.Windows.Forms.Label();
            this.textBox_PeakCurrent = new System.Windows.Forms.TextBox();
            this.label_PeakCurrent = new System.Windows.Forms.Label();
            this.textBox_RatedCurrent = new System.Windows.Forms.TextBox();
            this.label_RatedCurrent = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBox_BrakeEnableSwitch = new System.Windows.Forms.CheckBox();
            this.comboBox_MotorType = new System.Windows.Forms.ComboBox();
            this.label_MotorType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grahp_Motor = new ServoLib.UI.MotorX.Graph_Motor();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_Split2 = new System.Windows.Forms.Label();
            this.label_Split1 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_RotorInertia = new System.Windows.Forms.Label();
            this.label_Unit10 = new System.Windows.Forms.Label();
            this.textBox_RotorInertia = new System.Windows.Forms.TextBox();
            this.label_CoilResistance = new System.Windows.Forms.Label();
            this.textBox_CoilResistance = new System.Windows.Forms.TextBox();
            this.label_Unit7 = new System.Windows.Forms.Label();
            this.label_EMF = new System.Windows.Forms.Label();
            this.label_Unit9 = new System.Windows.Forms.Label();
            this.textBox_EMF = new System.Windows.Forms.TextBox();
            this.label_TorqueConstant = new System.Windows.Forms.Label();
            this.textBox_TorqueConstant = new System.Windows.Forms.TextBox();
            this.label_Unit6 = new System.Windows.Forms.Label();
            this.label_CoilInductance = new System.Windows.Forms.Label();
            this.label_Unit8 = new System.Windows.Forms.Label();
            this.textBox_CoilInductance = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_MaxSpeed
            // 
            this.textBox_MaxSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_MaxSpeed.Location = new System.Drawing.Point(156, 160);
            this.textBox_MaxSpeed.Name = "textBox_MaxSpeed";
            this.textBox_MaxSpeed.Size = new System.Drawing.Size(112, 23);
            this.textBox_MaxSpeed.TabIndex = 38;
            this.textBox_MaxSpeed.Text = "4000";
            // 
            // label_Unit1
            // 
            this.label_Unit1.AutoSize = true;
            this.label_Unit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit1.Location = new System.Drawing.Point(274, 34);
            this.label_Unit1.Name = "label_Unit1";
            this.label_Unit1.Size = new System.Drawing.Size(16, 17);
            this.label_Unit1.TabIndex = 39;
            this.label_Unit1.Text = "A";
            // 
            // label_MaxSpeed
            // 
            this.label_MaxSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MaxSpeed.Location = new System.Drawing.Point(30, 159);
            this.label_MaxSpeed.Name = "label_MaxSpeed";
            this.label_MaxSpeed.Size = new System.Drawing.Size(120, 20);
            this.label_MaxSpeed.TabIndex = 37;
            this.label_MaxSpeed.Text = "最大转速";
            this.label_MaxSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit2
            // 
            this.label_Unit2.AutoSize = true;
            this.label_Unit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit2.Location = new System.Drawing.Point(274, 78);
            this.label_Unit2.Name = "label_Unit2";
            this.label_Unit2.Size = new System.Drawing.Size(16, 17);
            this.label_Unit2.TabIndex = 40;
            this.label_Unit2.Text = "A";
            // 
            // textBox_RatedSpeed
            // 
            this.textBox_RatedSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RatedSpeed.Location = new System.Drawing.Point(156, 116);
            this.textBox_RatedSpeed.Name = "textBox_RatedSpeed";
            this.textBox_RatedSpeed.Size = new System.Drawing.Size(112, 23);
            this.textBox_RatedSpeed.TabIndex = 36;
            this.textBox_RatedSpeed.Text = "3000";
            // 
            // label_Unit3
            // 
            this.label_Unit3.AutoSize = true;
            this.label_Unit3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit3.Location = new System.Drawing.Point(274, 122);
            this.label_Unit3.Name = "label_Unit3";
            this.label_Unit3.Size = new System.Drawing.Size(35, 17);
            this.label_Unit3.TabIndex = 41;
            this.label_Unit3.Text = "RPM";
            // 
            // label_RatedSpeed
            // 
            this.label_RatedSpeed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RatedSpeed.Location = new System.Drawing.Point(30, 115);
            this.label_RatedSpeed.Name = "label_RatedSpeed";
            this.label_RatedSpeed.Size = new System.Drawing.Size(120, 20);
            this.label_RatedSpeed.TabIndex = 35;
            this.label_RatedSpeed.Text = "额定转速";
            this.label_RatedSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit4
            // 
            this.label_Unit4.AutoSize = true;
            this.label_Unit4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit4.Location = new System.Drawing.Point(274, 166);
            this.label_Unit4.Name = "label_Unit4";
            this.label_Unit4.Size = new System.Drawing.Size(35, 17);
            this.label_Unit4.TabIndex = 42;
            this.label_Unit4.Text = "RPM";
            // 
            // textBox_PolePairNumber
            // 
            this.textBox_PolePairNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_PolePairNumber.Location = new System.Drawing.Point(156, 204);
            this.textBox_PolePairNumber.Name = "textBox_PolePairNumber";
            this.textBox_PolePairNumber.Size = new System.Drawing.Size(112, 23);
            this.textBox_PolePairNumber.TabIndex = 34;
            this.textBox_PolePairNumber.Text = "4";
            // 
            // pictureBox_help
            // 
            this.pictureBox_help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_help.Location = new System.Drawing.Point(277, 209);
            this.pictureBox_help.Name = "pictureBox_help";
            this.pictureBox_help.Size = new System.Drawing.Size(18, 18);
            this.pictureBox_help.TabIndex = 44;
            this.pictureBox_help.TabStop = false;
            // 
            // label_PolePairNumber
            // 
            this.label_PolePairNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PolePairNumber.Location = new System.Drawing.Point(30, 203);
            this.label_PolePairNumber.Name = "label_PolePairNumber";
            this.label_PolePairNumber.Size = new System.Drawing.Size(120, 20);
            this.label_PolePairNumber.TabIndex = 33;
            this.label_PolePairNumber.Text = "极对数";
            this.label_PolePairNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_PeakCurrent
            // 
            this.textBox_PeakCurrent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_PeakCurrent.Location = new System.Drawing.Point(156, 72);
            this.textBox_PeakCurrent.Name = "textBox_PeakCurrent";
            this.textBox_PeakCurrent.Size = new System.Drawing.Size(112, 23);
            this.textBox_PeakCurrent.TabIndex = 32;
            this.textBox_PeakCurrent.Text = "27.5";
            // 
            // label_PeakCurrent
            // 
            this.label_PeakCurrent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PeakCurrent.Location = new System.Drawing.Point(30, 71);
            this.label_PeakCurrent.Name = "label_PeakCurrent";
            this.label_PeakCurrent.Size = new System.Drawing.Size(120, 20);
            this.label_PeakCurrent.TabIndex = 31;
            this.label_PeakCurrent.Text = "峰值电流";
            this.label_PeakCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_RatedCurrent
            // 
            this.textBox_RatedCurrent.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox_RatedCurrent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RatedCurrent.Location = new System.Drawing.Point(156, 28);
            this.textBox_RatedCurrent.Name = "textBox_RatedCurrent";
            this.textBox_RatedCurrent.Size = new System.Drawing.Size(112, 23);
            this.textBox_RatedCurrent.TabIndex = 30;
            this.textBox_RatedCurrent.Text = "11";
            // 
            // label_RatedCurrent
            // 
            this.label_RatedCurrent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RatedCurrent.Location = new System.Drawing.Point(30, 27);
            this.label_RatedCurrent.Name = "label_RatedCurrent";
            this.label_RatedCurrent.Size = new System.Drawing.Size(120, 20);
            this.label_RatedCurrent.TabIndex = 29;
            this.label_RatedCurrent.Text = "额定电流";
            this.label_RatedCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.checkBox_BrakeEnableSwitch);
            this.panel1.Controls.Add(this.label_RatedCurrent);
            this.panel1.Controls.Add(this.textBox_RatedCurrent);
            this.panel1.Controls.Add(this.label_PeakCurrent);
            this.panel1.Controls.Add(this.textBox_PeakCurrent);
            this.panel1.Controls.Add(this.label_PolePairNumber);
            this.panel1.Controls.Add(this.pictureBox_help);
            this.panel1.Controls.Add(this.textBox_PolePairNumber);
            this.panel1.Controls.Add(this.label_Unit4);
            this.panel1.Controls.Add(this.label_RatedSpeed);
            this.panel1.Controls.Add(this.label_Unit3);
            this.panel1.Controls.Add(this.textBox_RatedSpeed);
            this.panel1.Controls.Add(this.label_Unit2);
            this.panel1.Controls.Add(this.label_MaxSpeed);
            this.panel1.Controls.Add(this.label_Unit1);
            this.panel1.Controls.Add(this.textBox_MaxSpeed);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(364, 504);
            this.panel1.TabIndex = 49;
            // 
            // checkBox_BrakeEnableSwitch
            // 
            this.checkBox_BrakeEnableSwitch.AutoSize = true;
            this.checkBox_BrakeEnableSwitch.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_BrakeEnableSwitch.Location = new System.Drawing.Point(156, 246);
            this.checkBox_BrakeEnableSwitch.Name = "checkBox_BrakeEnableSwitch";
            this.checkBox_BrakeEnableSwitch.Size = new System.Drawing.Size(99, 21);
            this.checkBox_BrakeEnableSwitch.TabIndex = 45;
            this.checkBox_BrakeEnableSwitch.Text = "抱闸使能开关";
            this.checkBox_BrakeEnableSwitch.UseVisualStyleBackColor = true;
            // 
            // comboBox_MotorType
            // 
            this.comboBox_MotorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MotorType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_MotorType.FormattingEnabled = true;
            this.comboBox_MotorType.Items.AddRange(new object[] {
            "永磁同步电机"});
            this.comboBox_MotorType.Location = new System.Drawing.Point(156, 24);
            this.comboBox_MotorType.Name = "comboBox_MotorType";
            this.comboBox_MotorType.Size = new System.Drawing.Size(200, 25);
            this.comboBox_MotorType.TabIndex = 45;
            // 
            // label_MotorType
            // 
            this.label_MotorType.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MotorType.Location = new System.Drawing.Point(60, 23);
            this.label_MotorType.Name = "label_MotorType";
            this.label_MotorType.Size = new System.Drawing.Size(90, 20);
            this.label_MotorType.TabIndex = 46;
            this.label_MotorType.Text = "电机类型";
            this.label_MotorType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label_MotorType);
            this.panel2.Controls.Add(this.comboBox_MotorType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(844, 64);
            this.panel2.TabIndex = 50;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(362, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 25);
            this.label1.TabIndex = 47;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.grahp_Motor);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(373, 76);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(474, 504);
            this.panel3.TabIndex = 51;
            // 
            // grahp_Motor
            // 
            this.grahp_Motor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grahp_Motor.Location = new System.Drawing.Point(0, 0);
            this.grahp_Motor.Margin = new System.Windows.Forms.Padding(3, 19, 3, 3);
            this.grahp_Motor.Name = "grahp_Motor";
            this.grahp_Motor.Size = new System.Drawing.Size(474, 504);
            this.grahp_Motor.TabIndex = 49;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label_Split2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label_Split1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(850, 586);
            this.tableLayoutPanel1.TabIndex = 54;
            // 
            // label_Split2
            // 
            this.label_Split2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split2, 2);
            this.label_Split2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split2.Location = new System.Drawing.Point(0, 583);
            this.label_Split2.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split2.Name = "label_Split2";
            this.label_Split2.Size = new System.Drawing.Size(850, 3);
            this.label_Split2.TabIndex = 57;
            // 
            // label_Split1
            // 
            this.label_Split1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel1.SetColumnSpan(this.label_Split1, 2);
            this.label_Split1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Split1.Location = new System.Drawing.Point(0, 70);
            this.label_Split1.Margin = new System.Windows.Forms.Padding(0);
            this.label_Split1.Name = "label_Split1";
            this.label_Split1.Size = new System.Drawing.Size(850, 3);
            this.label_Split1.TabIndex = 56;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(14, 279);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(333, 12);
            this.label12.TabIndex = 49;
            this.label12.Text = "---------------------选填参数▼---------------------";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label_RotorInertia);
            this.panel4.Controls.Add(this.label_Unit10);
            this.panel4.Controls.Add(this.textBox_RotorInertia);
            this.panel4.Controls.Add(this.label_CoilResistance);
            this.panel4.Controls.Add(this.label_EMF);
            this.panel4.Controls.Add(this.textBox_CoilResistance);
            this.panel4.Controls.Add(this.label_Unit7);
            this.panel4.Controls.Add(this.label_Unit9);
            this.panel4.Controls.Add(this.label_TorqueConstant);
            this.panel4.Controls.Add(this.label_CoilInductance);
            this.panel4.Controls.Add(this.label_Unit8);
            this.panel4.Controls.Add(this.textBox_TorqueConstant);
            this.panel4.Controls.Add(this.textBox_EMF);
            this.panel4.Controls.Add(this.label_Unit6);
            this.panel4.Controls.Add(this.textBox_CoilInductance);
            this.panel4.Location = new System.Drawing.Point(16, 297);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(331, 175);
            this.panel4.TabIndex = 48;
            // 
            // label_RotorInertia
            // 
            this.label_RotorInertia.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RotorInertia.Location = new System.Drawing.Point(31, 135);
            this.label_RotorInertia.Name = "label_RotorInertia";
            this.label_RotorInertia.Size = new System.Drawing.Size(103, 20);
            this.label_RotorInertia.TabIndex = 59;
            this.label_RotorInertia.Text = "转子惯量";
            this.label_RotorInertia.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit10
            // 
            this.label_Unit10.AutoSize = true;
            this.label_Unit10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit10.Location = new System.Drawing.Point(258, 141);
            this.label_Unit10.Name = "label_Unit10";
            this.label_Unit10.Size = new System.Drawing.Size(57, 17);
            this.label_Unit10.TabIndex = 61;
            this.label_Unit10.Text = "Kgcm^2";
            // 
            // textBox_RotorInertia
            // 
            this.textBox_RotorInertia.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RotorInertia.Location = new System.Drawing.Point(140, 135);
            this.textBox_RotorInertia.Name = "textBox_RotorInertia";
            this.textBox_RotorInertia.Size = new System.Drawing.Size(112, 23);
            this.textBox_RotorInertia.TabIndex = 60;
            this.textBox_RotorInertia.Text = "0.5";
            // 
            // label_CoilResistance
            // 
            this.label_CoilResistance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CoilResistance.Location = new System.Drawing.Point(31, 42);
            this.label_CoilResistance.Name = "label_CoilResistance";
            this.label_CoilResistance.Size = new System.Drawing.Size(103, 20);
            this.label_CoilResistance.TabIndex = 53;
            this.label_CoilResistance.Text = "线电阻";
            this.label_CoilResistance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_CoilResistance
            // 
            this.textBox_CoilResistance.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox_CoilResistance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_CoilResistance.Location = new System.Drawing.Point(140, 42);
            this.textBox_CoilResistance.Name = "textBox_CoilResistance";
            this.textBox_CoilResistance.Size = new System.Drawing.Size(112, 23);
            this.textBox_CoilResistance.TabIndex = 54;
            this.textBox_CoilResistance.Text = "0.95";
            // 
            // label_Unit7
            // 
            this.label_Unit7.AutoSize = true;
            this.label_Unit7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit7.Location = new System.Drawing.Point(258, 49);
            this.label_Unit7.Name = "label_Unit7";
            this.label_Unit7.Size = new System.Drawing.Size(18, 17);
            this.label_Unit7.TabIndex = 57;
            this.label_Unit7.Text = "Ω";
            // 
            // label_EMF
            // 
            this.label_EMF.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EMF.Location = new System.Drawing.Point(31, 104);
            this.label_EMF.Name = "label_EMF";
            this.label_EMF.Size = new System.Drawing.Size(103, 20);
            this.label_EMF.TabIndex = 55;
            this.label_EMF.Text = "反电势系数";
            this.label_EMF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit9
            // 
            this.label_Unit9.AutoSize = true;
            this.label_Unit9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit9.Location = new System.Drawing.Point(258, 110);
            this.label_Unit9.Name = "label_Unit9";
            this.label_Unit9.Size = new System.Drawing.Size(53, 17);
            this.label_Unit9.TabIndex = 58;
            this.label_Unit9.Text = "V/Krpm";
            // 
            // textBox_EMF
            // 
            this.textBox_EMF.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_EMF.Location = new System.Drawing.Point(140, 104);
            this.textBox_EMF.Name = "textBox_EMF";
            this.textBox_EMF.Size = new System.Drawing.Size(112, 23);
            this.textBox_EMF.TabIndex = 56;
            this.textBox_EMF.Text = "6.3";
            // 
            // label_TorqueConstant
            // 
            this.label_TorqueConstant.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_TorqueConstant.Location = new System.Drawing.Point(31, 11);
            this.label_TorqueConstant.Name = "label_TorqueConstant";
            this.label_TorqueConstant.Size = new System.Drawing.Size(103, 20);
            this.label_TorqueConstant.TabIndex = 47;
            this.label_TorqueConstant.Text = "扭矩系数";
            this.label_TorqueConstant.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_TorqueConstant
            // 
            this.textBox_TorqueConstant.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBox_TorqueConstant.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_TorqueConstant.Location = new System.Drawing.Point(140, 11);
            this.textBox_TorqueConstant.Name = "textBox_TorqueConstant";
            this.textBox_TorqueConstant.Size = new System.Drawing.Size(112, 23);
            this.textBox_TorqueConstant.TabIndex = 48;
            this.textBox_TorqueConstant.Text = "0.9";
            // 
            // label_Unit6
            // 
            this.label_Unit6.AutoSize = true;
            this.label_Unit6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit6.Location = new System.Drawing.Point(258, 17);
            this.label_Unit6.Name = "label_Unit6";
            this.label_Unit6.Size = new System.Drawing.Size(42, 17);
            this.label_Unit6.TabIndex = 51;
            this.label_Unit6.Text = "Nm/A";
            // 
            // label_CoilInductance
            // 
            this.label_CoilInductance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CoilInductance.Location = new System.Drawing.Point(31, 73);
            this.label_CoilInductance.Name = "label_CoilInductance";
            this.label_CoilInductance.Size = new System.Drawing.Size(103, 20);
            this.label_CoilInductance.TabIndex = 49;
            this.label_CoilInductance.Text = "线电感";
            this.label_CoilInductance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Unit8
            // 
            this.label_Unit8.AutoSize = true;
            this.label_Unit8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Unit8.Location = new System.Drawing.Point(258, 79);
            this.label_Unit8.Name = "label_Unit8";
            this.label_Unit8.Size = new System.Drawing.Size(28, 17);
            this.label_Unit8.TabIndex = 52;
            this.label_Unit8.Text = "mH";
            // 
            // textBox_CoilInductance
            // 
            this.textBox_CoilInductance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_CoilInductance.Location = new System.Drawing.Point(140, 73);
            this.textBox_CoilInductance.Name = "textBox_CoilInductance";
            this.textBox_CoilInductance.Size = new System.Drawing.Size(112, 23);
            this.textBox_CoilInductance.TabIndex = 50;
            this.textBox_CoilInductance.Text = "4.1";
            // 
            // MotorMotorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MotorMotorControl";
            this.Size = new System.Drawing.Size(850, 586);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_help)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
