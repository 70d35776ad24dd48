/*
 * Shows a servo axis's rated motor parameters as editable text for a motor wizard, and turns the
 * edited text back into raw parameter bytes. The host hands in the drive description, the wizard
 * data and the axis through Attach. LoadParameters then turns each parameter number and subindex
 * into an ID, looks that ID up in both the drive's motor description and the wizard data, and
 * formats the read bytes by the description's data type. On Next, WriteParameters_Update runs a
 * check pass that uses the same lookup to parse each box into the write buffer, colours the box
 * and sets the status label. The two buttons only raise events for the host, which wraps its port
 * work in CommStart_Update and CommEnd_Update.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Drive = IXRANEX.ProductInfo.Drive;
using Motor = IXRANEX.MotorLib;
using ServoLib.Language;
using System.Drawing;
using System.IO;

namespace ServoLib.UI
{
    /// <summary>
    /// Wizard page for a motor's rated data. It shows values from the wizard's read buffers and, on
    /// "Next", parses each field into the matching write buffer. Nothing works until Attach has
    /// been called.
    /// </summary>
    public class MotorWizardBasicPane : UserControl
    {
        #region 成员变量
        /// <summary>
        /// Receives the message of any exception caught while encoding a text parameter in
        /// MotorParam_WriteBuffer_Update.
        /// </summary>
        private string theDummyMessage = "";
        /// <summary>
        /// Each parameter row is a grey name label, a text box and a hint or unit label to its
        /// right. Their runtime texts come from LoadUiText, not from the designer texts.
        /// </summary>
        private Label label1;
        private TextBox textBox_Model;
        private Label label2;
        private Label label3;
        private TextBox textBox_MotorType;
        private Label label4;
        private Label label5;
        private TextBox textBox_RatedCurrent;
        private Label label6;
        private Label label7;
        private TextBox textBox_PolePairNumber;
        private Label label8;
        private Label label9;
        private TextBox textBox_LineInductance;
        private Label label10;
        private Label label11;
        private TextBox textBox_LineResistance;
        private Label label12;
        private Label label13;
        private TextBox textBox_TorqueFactor;
        private Label label14;
        private Label label15;
        private TextBox textBox_PeakCurrent;
        private Label label16;
        private Label label21;
        private TextBox textBox_RotorInertia;
        private Label label22;
        private Label label23;
        private TextBox textBox_BackEmfFactor;
        private Label label24;
        private Label label25;
        private TextBox textBox_MaxSpeed;
        private Label label26;
        private Label label27;
        private TextBox textBox_RatedSpeed;
        private Label label28;
        private Label label_OperationNote;
        private Label label_Warning;
        /// <summary>
        /// Gets its image in the constructor from the project resources. The designer leaves it
        /// empty.
        /// </summary>
        private PictureBox pictureBox_Warning;
        // 与驱动器的连接信息
        private Data.AxisInfo theAxisInfo = null;
        // 电子文档信息
        private Drive.DriveInfo theDrvInfo = null;
        // 向导模式下的数据
        private MotorWizardData theWizardData = null;

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button button_ReadFromDrive;
        private Button button_ImportFromFile;
        #endregion

        #region 对外接口
        /// <summary>
        /// Raised by the read button's click handler with this pane as sender and the click's
        /// EventArgs. With no subscriber, the click does nothing.
        /// </summary>
        public event EventHandler<EventArgs> ReadMotorParametersFromDrive;

        /// <summary>
        /// Raised the same way by the import button. The pane itself never touches a file.
        /// </summary>
        public event EventHandler<EventArgs> ImportMotorParametersFromFile;

        // 向导基础页在连接驱动器后进入页面时调用
        public void Attach(Drive.DriveInfo drvInfo, MotorWizardData wizardData, Data.AxisInfo axisInfo)
        {
            // Until Attach runs, every read returns "" and every write returns false, because both
            // paths check all three references first.
            theAxisInfo = axisInfo;
            // GetMotorParamValueString and MotorParam_WriteBuffer_Update share these three
            // references. If Attach is called again, later loads and writes use the new axis and
            // buffers, but the boxes keep their text until LoadParameters runs again.
            theDrvInfo = drvInfo;
            theWizardData = wizardData;
        }

        // 向导基础页下一步按钮按下之后调用执行，把输入数据写入向导缓冲区
        public bool WriteParameters_Update()
        {
            // Returns false if any field failed. Fields that parsed are still written to the write
            // buffer, so a failed pass leaves the buffer partly updated.
            return CheckParameters_Update();
        }

        /// <summary>
        /// All four status methods overwrite the same single label and differ only in colours, so
        /// the last call decides what the user sees. CheckParameters_Update uses the error and
        /// normal variants.
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            this.label_OperationNote.BackColor = System.Drawing.Color.DarkGreen;
            this.label_OperationNote.ForeColor = System.Drawing.Color.White;
            this.label_OperationNote.Text = message;
        }

        /// <summary>
        /// Red background with white text; CheckParameters_Update uses it when at least one field
        /// failed.
        /// </summary>
        public void Status_ShowErrorMessage(string message)
        {
            this.label_OperationNote.BackColor = System.Drawing.Color.Red;
            this.label_OperationNote.ForeColor = System.Drawing.Color.White;
            this.label_OperationNote.Text = message;
        }

        /// <summary>
        /// Dark orange with white text; nothing in the shown methods calls it.
        /// </summary>
        public void Status_ShowWarningMessage(string message)
        {
            this.label_OperationNote.BackColor = System.Drawing.Color.DarkOrange;
            this.label_OperationNote.ForeColor = System.Drawing.Color.White;
            this.label_OperationNote.Text = message;
        }

        /// <summary>
        /// Light grey with black text, close to the designer's grey; CheckParameters_Update uses it
        /// after a pass with no failed field.
        /// </summary>
        public void Status_ShowNormalMessage(string message)
        {
            this.label_OperationNote.BackColor = System.Drawing.Color.LightGray;
            this.label_OperationNote.ForeColor = System.Drawing.Color.Black;
            this.label_OperationNote.Text = message;
        }

        // 通迅口开始工作
        public void CommStart_Update()
        {
            // Both buttons stay disabled while the port is busy, so a second read or import cannot
            // start before CommEnd_Update re-enables them.
            this.button_ReadFromDrive.Enabled = false;
            this.button_ImportFromFile.Enabled = false;
        }

        // 通讯口结束工作
        public void CommEnd_Update()
        {
            // Only re-enables the buttons and has no counter, so a single call undoes any number
            // of CommStart_Update calls.
            this.button_ReadFromDrive.Enabled = true;
            this.button_ImportFromFile.Enabled = true;
        }

        /// <summary>
        /// Each box shows the ReadBuffer of its parameter, not the WriteBuffer. Values written by
        /// CheckParameters_Update are not shown until the read buffer changes. A field whose
        /// parameter cannot be found is cleared to "".
        /// </summary>
        public void LoadParameters()
        {
            // Each line repeats the full lookup on its own, so one missing parameter clears only
            // its own box. PN 1600, which the check pass writes with a fixed value, has no box and
            // is not loaded here.
            this.textBox_Model.Text = GetMotorParamValueString(1632u, 0);
            this.textBox_MotorType.Text = GetMotorParamValueString(1604u, 0);
            this.textBox_PolePairNumber.Text = GetMotorParamValueString(1631u, 0);
            this.textBox_RatedCurrent.Text= GetMotorParamValueString(1613u, 0);
            this.textBox_PeakCurrent.Text = GetMotorParamValueString(1615u, 0);
            this.textBox_TorqueFactor.Text= GetMotorParamValueString(1617u, 0);
            this.textBox_LineResistance.Text = GetMotorParamValueString(1619u, 0);
            this.textBox_LineInductance.Text = GetMotorParamValueString(1621u, 0);
            this.textBox_BackEmfFactor.Text = GetMotorParamValueString(1623u, 0);
            this.textBox_RotorInertia.Text = GetMotorParamValueString(1625u, 0);
            this.textBox_RatedSpeed.Text = GetMotorParamValueString(1627u, 0);
            this.textBox_MaxSpeed.Text = GetMotorParamValueString(1628u, 0);
        }

        // 通过PN号、子索引来获取参数值的文本字符串
        private string GetMotorParamValueString(uint pn, uint subidx)
        {
            // 预检测
            if (null == theWizardData || null == theDrvInfo || null == theAxisInfo)
                return "";
            // The drive feature is chosen by the attached axis index. A drive description without
            // a feature for that axis leaves every box empty.
            Drive.Feature.DriveFeature driveFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (null == driveFeature)
                return "";

            // 根据PN、子索引获取 电机参数的ID号、电机参数缓冲数据
            uint paramID = (pn + theAxisInfo.PnAddrBase) * 100 + subidx;
            // paramID adds the axis base to the PN, multiplies by 100 and adds the subindex. For
            // example, PN 1613 with PnAddrBase 0 and subindex 0 gives 161300, and with PnAddrBase
            // 1000 it gives 261300. The same ID keys both lookups below, so the motor description
            // and the wizard data must use the same numbering.
            IXRANEX.MotorLib.MotorParam motorParam = driveFeature.MotorCfg.TheMotor.GetParamByID(paramID);
            // The wizard buffer supplies the bytes and the motor description supplies their
            // interpretation. Both must exist, or the box shows "".
            MotorParamBuffer paramBuffer = theWizardData.GetMotorParamByID(paramID);
            if (null == motorParam || null == paramBuffer)
                return "";
            // The data type and byte size come from the drive's motor description. The raw bytes
            // come from the wizard buffer.
            return IXRANEX.MotorLib.MotorLibHelper.MotorParamValueText(motorParam.DataType, paramBuffer.ReadBuffer, motorParam.DataByteSize);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Order matters: the controls must exist before LoadUiText sets their texts and before the
        /// warning image is assigned. No parameter data is shown yet, because nothing is attached.
        /// </summary>
        public MotorWizardBasicPane()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it replaces the designer's texts on controls
            // that must already exist.
            this.LoadUiText();
            // 设置双缓冲
            this.SetStyle(ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.OptimizedDoubleBuffer, true);
            // Takes the warning bitmap from the project resources.
            this.pictureBox_Warning.Image = Resource.Warning_48x48;
            LoadDefaultParameters();
        }

        /// <summary>
        /// Replaces every designer text with the localized string for its key. Unit labels that
        /// share a key show the same text: label5 and label15 share the current key, and label25
        /// and label27 share the speed key. Adding a row needs a new line here as well as in
        /// InitializeComponent.
        /// </summary>
        private void LoadUiText()
        {
            this.button_ReadFromDrive.Text = GetCommonString("MotorWizardBasic_ReadFromDrive");
            this.button_ImportFromFile.Text = GetCommonString("MotorWizardBasic_ImportFromFile");
            this.label1.Text = GetCommonString("MotorWizardBasic_MotorModel");
            this.label2.Text = GetCommonString("MotorWizardBasic_TipsMustInput");
            this.label3.Text = GetCommonString("MotorWizardBasic_TipsPMSM");
            this.label4.Text = GetCommonString("MotorWizardBasic_MotorType");
            this.label5.Text = GetCommonString("MotorWizardBasic_UnitCurrent");
            this.label6.Text = GetCommonString("MotorWizardBasic_RatedCurrent");
            this.label7.Text = GetCommonString("MotorWizardBasic_TipsPolePairs");
            this.label8.Text = GetCommonString("MotorWizardBasic_PolePairs");
            this.label9.Text = GetCommonString("MotorWizardBasic_UnitInductance");
            this.label10.Text = GetCommonString("MotorWizardBasic_LineInductance");
            this.label11.Text = GetCommonString("MotorWizardBasic_UnitResistance");
            this.label12.Text = GetCommonString("MotorWizardBasic_WireResistance");
            this.label13.Text = GetCommonString("MotorWizardBasic_UnitTorque");
            this.label14.Text = GetCommonString("MotorWizardBasic_TorqueCoefficient");
            this.label15.Text = GetCommonString("MotorWizardBasic_UnitCurrent");
            this.label16.Text = GetCommonString("MotorWizardBasic_PeakCurrent");
            this.label21.Text = GetCommonString("MotorWizardBasic_UnitInertia");
            this.label22.Text = GetCommonString("MotorWizardBasic_RotorInertia");
            this.label23.Text = GetCommonString("MotorWizardBasic_UnitPotential");
            this.label24.Text = GetCommonString("MotorWizardBasic_BackEMFCoefficient");
            this.label25.Text = GetCommonString("MotorWizardBasic_UnitSpeed");
            this.label26.Text = GetCommonString("MotorWizardBasic_MaximumSpeed");
            this.label27.Text = GetCommonString("MotorWizardBasic_UnitSpeed");
            this.label28.Text = GetCommonString("MotorWizardBasic_RatedSpeed");
            this.label_OperationNote.Text = GetCommonString("MotorWizardBasic_OperationTips");
            this.label_Warning.Text = GetCommonString("MotorWizardBasic_ImporantTips");
        }

        private void LoadDefaultParameters()
        {

        }
        #endregion

        #region 内部方法
        // （点击下一步按钮之后的处理）更新输入错误检查
        private bool CheckParameters_Update()
        {
            // Every field is checked even after an earlier one fails, so all bad fields turn
            // orange in one pass. Good fields are reset to white.
            bool errorExisted = false;
            // White marks a field that parsed and was stored, orange one that did not. Every box
            // is recoloured on each pass, so a corrected field loses its orange.
            Color correctBackColor = System.Drawing.Color.White;
            Color wrongBackColor = System.Drawing.Color.Orange;
            // Each block below writes one box to its PN, in the same order LoadParameters reads
            // them. A failure only sets errorExisted and never stops the pass.
            if (this.MotorParam_WriteBuffer_Update(1632u, 0, this.textBox_Model.Text))
                this.textBox_Model.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_Model.BackColor = wrongBackColor;
            }
            // This parameter is written on every pass with a fixed "1" and no text box. Its result
            // does not affect errorExisted.
            this.MotorParam_WriteBuffer_Update(1600u, 0, "1");
            if (this.MotorParam_WriteBuffer_Update(1604u, 0, this.textBox_MotorType.Text))
                this.textBox_MotorType.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_MotorType.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1631u, 0, this.textBox_PolePairNumber.Text))
                this.textBox_PolePairNumber.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_PolePairNumber.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1613u, 0, this.textBox_RatedCurrent.Text))
                this.textBox_RatedCurrent.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_RatedCurrent.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1615u, 0, this.textBox_PeakCurrent.Text))
                this.textBox_PeakCurrent.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_PeakCurrent.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1617u, 0, this.textBox_TorqueFactor.Text))
                this.textBox_TorqueFactor.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_TorqueFactor.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1619u, 0, this.textBox_LineResistance.Text))
                this.textBox_LineResistance.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_LineResistance.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1621u, 0, this.textBox_LineInductance.Text))
                this.textBox_LineInductance.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_LineInductance.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1623u, 0, this.textBox_BackEmfFactor.Text))
                this.textBox_BackEmfFactor.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_BackEmfFactor.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1625u, 0, this.textBox_RotorInertia.Text))
                this.textBox_RotorInertia.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_RotorInertia.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1627u, 0, this.textBox_RatedSpeed.Text))
                this.textBox_RatedSpeed.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_RatedSpeed.BackColor = wrongBackColor;
            }
            if (this.MotorParam_WriteBuffer_Update(1628u, 0, this.textBox_MaxSpeed.Text))
                this.textBox_MaxSpeed.BackColor = correctBackColor;
            else
            {
                errorExisted = true;
                this.textBox_MaxSpeed.BackColor = wrongBackColor;
            }
            // The status label reports the outcome of the whole pass, not of single fields.
            if (errorExisted)
            {
                string message = GetCommonString("OperationTips_ParamVerifyError");
                Status_ShowErrorMessage(message);
            }
            else
            {
                string message = GetCommonString("OperationTips_AfterInputMotorParam");
                Status_ShowNormalMessage(message);
            } 
            // True only when all twelve box fields were stored. The fixed PN 1600 write is not
            // counted.
            return !errorExisted;
        }

        // 把输入数据写入向导缓冲区
        // 成功，返回true；失败，返回false
        // 因为输入数据格式，或者文件定义不正确，导致失败，都返回false
        private bool MotorParam_WriteBuffer_Update(uint pn, uint subidx, string valueText)
        {
            // Trimming lets " 12 " parse as 12. A null text fails before any lookup.
            if (null != valueText)
                valueText = valueText.Trim();
            else
                return false;
            // 预检测
            if (null == theWizardData || null == theDrvInfo || null == theAxisInfo)
                return false;
            // Same lookup as in GetMotorParamValueString. Both must build the ID the same way, or
            // the page would show one parameter and write another.
            Drive.Feature.DriveFeature driveFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (null == driveFeature)
                return false;

            // 根据PN、子索引获取 电机参数的ID号、电机参数缓冲数据
            uint paramID = (pn + theAxisInfo.PnAddrBase) * 100 + subidx;
            // The motor description decides the data type and size used to parse the text.
            IXRANEX.MotorLib.MotorParam motorParam = driveFeature.MotorCfg.TheMotor.GetParamByID(paramID);
            MotorParamBuffer paramBuffer = theWizardData.GetMotorParamByID(paramID);
            if (null == motorParam || null == paramBuffer)
                return false;
            // Returns false if the axis has no drive feature, or if the ID is missing from either
            // the motor description or the wizard data.
            return this.MotorParam_WriteBuffer_Update(paramBuffer, valueText, motorParam);
        }

        /// <summary>
        /// Picks the parser from param.DataType and copies the parsed bytes to the start of
        /// paramBuffer.WriteBuffer. It returns true only when bytes were copied.
        /// </summary>
        private bool MotorParam_WriteBuffer_Update(MotorParamBuffer paramBuffer, string valueText, IXRANEX.MotorLib.MotorParam param)
        {
            // A blank field, or one holding only spaces (already trimmed), fails. A required value
            // left empty is therefore marked as an error.
            if (String.IsNullOrEmpty(valueText))
                return false;
            byte[] buffer = null;
            // Type codes handled here: 1 UInt16, 2 UInt32, 3 Int16, 4 Int32, 5 float, 10 ASCII
            // text. Any other code returns false, so that field is always flagged.
            if (param.DataType == 1)
            {
                UInt16 value = 0;
                // TryParse rejects values out of range for the type. For example, "70000" fails as
                // UInt16 and "-1" fails as UInt32.
                if (UInt16.TryParse(valueText, out value))
                {
                    // BitConverter uses the machine's byte order. Only the first 2 bytes of
                    // WriteBuffer are replaced and any later bytes keep their old contents.
                    buffer = BitConverter.GetBytes(value);
                    Array.Copy(buffer, paramBuffer.WriteBuffer, 2);
                    return true;
                }
                return false;
            }
            else if (param.DataType == 2)
            {
                // Integer TryParse with default styles accepts an optional sign and surrounding
                // spaces but no decimal point or thousands separator, so "1.5" or "1,000" fails.
                // WriteBuffer needs at least 4 bytes for the copy.
                UInt32 value = 0;
                if (UInt32.TryParse(valueText, out value))
                {
                    buffer = BitConverter.GetBytes(value);
                    Array.Copy(buffer, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                return false;
            }
            else if (param.DataType == 3)
            {
                // Accepts -32768 to 32767; "40000" fails here although it would pass as UInt16.
                Int16 value = 0;
                if (Int16.TryParse(valueText, out value))
                {
                    buffer = BitConverter.GetBytes(value);
                    Array.Copy(buffer, paramBuffer.WriteBuffer, 2);
                    return true;
                }
                return false;
            }
            else if (param.DataType == 4)
            {
                // Accepts the full Int32 range, negative values included; stored as 4 bytes in
                // machine byte order like the other numeric types.
                Int32 value = 0;
                if (Int32.TryParse(valueText, out value))
                {
                    buffer = BitConverter.GetBytes(value);
                    Array.Copy(buffer, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                return false;
            }
            else if (param.DataType == 5)
            {
                // Default float parsing also accepts exponent notation, so "1e3" is stored as
                // 1000.
                float value = 0;
                // float.TryParse uses the current culture, so the accepted decimal separator
                // depends on the Windows regional settings.
                if (float.TryParse(valueText, out value))
                {
                    // Converted to a 4-byte single-precision value, so digits beyond float
                    // precision are lost.
                    buffer = BitConverter.GetBytes(value);
                    Array.Copy(buffer, paramBuffer.WriteBuffer, 4);
                    return true;
                }
                return false;
            }
            else if (param.DataType == 10)
            {
                // The try block covers the encoding and both copies. An exception from any of
                // them, such as a copy longer than WriteBuffer, turns into a false result instead
                // of leaving the method.
                try
                {
                    // Encoding.ASCII turns any non-ASCII character into '?', so such input is
                    // stored without an error.
                    buffer = System.Text.Encoding.ASCII.GetBytes(valueText);
                    // ASCII gives one byte per character, so the byte count equals the trimmed
                    // text length. With DataByteSize 16, an 18-character text keeps its first 16
                    // bytes.
                    if (null != buffer)
                    {
                        // Text at least DataByteSize bytes long is cut to exactly DataByteSize
                        // bytes, with no terminating zero.
                        if (!(buffer.Length < param.DataByteSize))
                            Array.Copy(buffer, paramBuffer.WriteBuffer, param.DataByteSize);
                        else
                        {
                            // Shorter text clears the whole buffer first, so no tail of an
                            // earlier, longer value remains. For example, with a size of 16, "ABC"
                            // is stored as 3 bytes followed by 13 zeros.
                            Array.Clear(paramBuffer.WriteBuffer, 0, paramBuffer.WriteBuffer.Length);
                            // Reached only when buffer.Length is less than DataByteSize, so the
                            // copy never exceeds the parameter size.
                            Array.Copy(buffer, paramBuffer.WriteBuffer, buffer.Length);
                        }
                        return true;
                    }
                    return false;
                }
                catch (Exception exp)
                {
                    // The exception text is kept only in this field. The caller sees just the
                    // false result.
                    theDummyMessage = exp.Message;
                    return false;
                }
            }
            // Reached for any type code not handled above.
            return false;
        }

        /// <summary>
        /// Thin wrapper so every UI text on this page goes through LanguageManager by key.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        #endregion 

        #region Even Handling
        /// <summary>
        /// Wired to the button in InitializeComponent. The handler passes the pane, not the button,
        /// as sender, so subscribers can tell which pane asked.
        /// </summary>
        private void button_ReadFromDrive_Click(object sender, EventArgs e)
        {
            // Raised only when a handler is attached. The page itself does no reading or
            // importing.
            if (null != this.ReadMotorParametersFromDrive)
                this.ReadMotorParametersFromDrive(this, e);
        }

        /// <summary>
        /// Same pattern for the import button: the host does the import and then usually refreshes
        /// the page through LoadParameters.
        /// </summary>
        private void button_ImportFromFile_Click(object sender, EventArgs e)
        {
            if (null != this.ImportMotorParametersFromFile)
                this.ImportMotorParametersFromFile(this, e);
        }
        #endregion

        #region 临时添加
        /// <summary>
        /// Releases the components container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: a warning row at the top, the two buttons below it, twelve
        /// parameter rows 25 pixels apart, and the status label at the bottom. The texts set here
        /// are placeholders that LoadUiText replaces. The order of the Controls.Add calls decides
        /// the stacking order of overlapping controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Model = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_MotorType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_RatedCurrent = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_PolePairNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_LineInductance = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_LineResistance = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox_TorqueFactor = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox_PeakCurrent = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_RotorInertia = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_BackEmfFactor = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox_MaxSpeed = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox_RatedSpeed = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label_OperationNote = new System.Windows.Forms.Label();
            this.label_Warning = new System.Windows.Forms.Label();
            this.pictureBox_Warning = new System.Windows.Forms.PictureBox();
            this.button_ReadFromDrive = new System.Windows.Forms.Button();
            this.button_ImportFromFile = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(3, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "电机型号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_Model
            // 
            this.textBox_Model.Location = new System.Drawing.Point(108, 90);
            this.textBox_Model.Name = "textBox_Model";
            this.textBox_Model.Size = new System.Drawing.Size(176, 23);
            this.textBox_Model.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(286, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(417, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "最大允许输入16个英文字符或数字";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(286, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(417, 21);
            this.label3.TabIndex = 5;
            this.label3.Text = "0：永磁同步电机（PMSM）";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MotorType
            // 
            this.textBox_MotorType.Location = new System.Drawing.Point(108, 115);
            this.textBox_MotorType.Name = "textBox_MotorType";
            this.textBox_MotorType.Size = new System.Drawing.Size(176, 23);
            this.textBox_MotorType.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label4.Location = new System.Drawing.Point(3, 115);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 21);
            this.label4.TabIndex = 3;
            this.label4.Text = "电机类型";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(286, 165);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(417, 21);
            this.label5.TabIndex = 11;
            this.label5.Text = "单位：A，有效值，请查阅电机规格书";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RatedCurrent
            // 
            this.textBox_RatedCurrent.Location = new System.Drawing.Point(108, 165);
            this.textBox_RatedCurrent.Name = "textBox_RatedCurrent";
            this.textBox_RatedCurrent.Size = new System.Drawing.Size(176, 23);
            this.textBox_RatedCurrent.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label6.Location = new System.Drawing.Point(3, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 21);
            this.label6.TabIndex = 9;
            this.label6.Text = "额定电流";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(286, 140);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(417, 21);
            this.label7.TabIndex = 8;
            this.label7.Text = "磁极数量 / 2，请查阅电机规格书";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_PolePairNumber
            // 
            this.textBox_PolePairNumber.Location = new System.Drawing.Point(108, 140);
            this.textBox_PolePairNumber.Name = "textBox_PolePairNumber";
            this.textBox_PolePairNumber.Size = new System.Drawing.Size(176, 23);
            this.textBox_PolePairNumber.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label8.Location = new System.Drawing.Point(3, 140);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 21);
            this.label8.TabIndex = 6;
            this.label8.Text = "磁极对数";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(286, 264);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(417, 21);
            this.label9.TabIndex = 23;
            this.label9.Text = "单位：Hm，请查阅电机规格书";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_LineInductance
            // 
            this.textBox_LineInductance.Location = new System.Drawing.Point(108, 264);
            this.textBox_LineInductance.Name = "textBox_LineInductance";
            this.textBox_LineInductance.Size = new System.Drawing.Size(176, 23);
            this.textBox_LineInductance.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label10.Location = new System.Drawing.Point(3, 264);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(105, 21);
            this.label10.TabIndex = 21;
            this.label10.Text = "线电感";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(286, 239);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(417, 21);
            this.label11.TabIndex = 20;
            this.label11.Text = "单位：Ω，请查阅电机规格书";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_LineResistance
            // 
            this.textBox_LineResistance.Location = new System.Drawing.Point(108, 239);
            this.textBox_LineResistance.Name = "textBox_LineResistance";
            this.textBox_LineResistance.Size = new System.Drawing.Size(176, 23);
            this.textBox_LineResistance.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label12.Location = new System.Drawing.Point(3, 239);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(105, 21);
            this.label12.TabIndex = 18;
            this.label12.Text = "线电阻";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(286, 214);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(417, 21);
            this.label13.TabIndex = 17;
            this.label13.Text = "单位：Nm/A，请查阅电机规格书";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_TorqueFactor
            // 
            this.textBox_TorqueFactor.Location = new System.Drawing.Point(108, 214);
            this.textBox_TorqueFactor.Name = "textBox_TorqueFactor";
            this.textBox_TorqueFactor.Size = new System.Drawing.Size(176, 23);
            this.textBox_TorqueFactor.TabIndex = 16;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label14.Location = new System.Drawing.Point(3, 214);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(105, 21);
            this.label14.TabIndex = 15;
            this.label14.Text = "扭矩系数";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(286, 190);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(417, 21);
            this.label15.TabIndex = 14;
            this.label15.Text = "单位：A，有效值，请查阅电机规格书";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_PeakCurrent
            // 
            this.textBox_PeakCurrent.Location = new System.Drawing.Point(108, 190);
            this.textBox_PeakCurrent.Name = "textBox_PeakCurrent";
            this.textBox_PeakCurrent.Size = new System.Drawing.Size(176, 23);
            this.textBox_PeakCurrent.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label16.Location = new System.Drawing.Point(3, 190);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 21);
            this.label16.TabIndex = 12;
            this.label16.Text = "峰值电流";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(286, 314);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(417, 21);
            this.label21.TabIndex = 29;
            this.label21.Text = "单位：Kg*cm^2，请查阅电机规格书";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RotorInertia
            // 
            this.textBox_RotorInertia.Location = new System.Drawing.Point(108, 314);
            this.textBox_RotorInertia.Name = "textBox_RotorInertia";
            this.textBox_RotorInertia.Size = new System.Drawing.Size(176, 23);
            this.textBox_RotorInertia.TabIndex = 28;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label22.Location = new System.Drawing.Point(3, 314);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 21);
            this.label22.TabIndex = 27;
            this.label22.Text = "转子惯量";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(286, 289);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(417, 21);
            this.label23.TabIndex = 26;
            this.label23.Text = "单位：V/Krpm，请查阅电机规格书";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_BackEmfFactor
            // 
            this.textBox_BackEmfFactor.Location = new System.Drawing.Point(108, 289);
            this.textBox_BackEmfFactor.Name = "textBox_BackEmfFactor";
            this.textBox_BackEmfFactor.Size = new System.Drawing.Size(176, 23);
            this.textBox_BackEmfFactor.TabIndex = 25;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label24.Location = new System.Drawing.Point(3, 289);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(105, 21);
            this.label24.TabIndex = 24;
            this.label24.Text = "反电势系数";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(286, 364);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(417, 21);
            this.label25.TabIndex = 41;
            this.label25.Text = "单位：RPM，请查阅电机规格书";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_MaxSpeed
            // 
            this.textBox_MaxSpeed.Location = new System.Drawing.Point(108, 364);
            this.textBox_MaxSpeed.Name = "textBox_MaxSpeed";
            this.textBox_MaxSpeed.Size = new System.Drawing.Size(176, 23);
            this.textBox_MaxSpeed.TabIndex = 40;
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label26.Location = new System.Drawing.Point(3, 364);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 21);
            this.label26.TabIndex = 39;
            this.label26.Text = "最大转速";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(286, 339);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(417, 21);
            this.label27.TabIndex = 38;
            this.label27.Text = "单位：RPM，请查阅电机规格书";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_RatedSpeed
            // 
            this.textBox_RatedSpeed.Location = new System.Drawing.Point(108, 339);
            this.textBox_RatedSpeed.Name = "textBox_RatedSpeed";
            this.textBox_RatedSpeed.Size = new System.Drawing.Size(176, 23);
            this.textBox_RatedSpeed.TabIndex = 37;
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label28.Location = new System.Drawing.Point(3, 339);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(105, 21);
            this.label28.TabIndex = 36;
            this.label28.Text = "额定转速";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_OperationNote
            // 
            this.label_OperationNote.AutoSize = true;
            this.label_OperationNote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_OperationNote.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_OperationNote.Location = new System.Drawing.Point(3, 391);
            this.label_OperationNote.Name = "label_OperationNote";
            this.label_OperationNote.Size = new System.Drawing.Size(586, 22);
            this.label_OperationNote.TabIndex = 42;
            this.label_OperationNote.Text = "操作提示：正确输入电机规格参数后，点击“下一步”，自动把参数写入驱动器。";
            this.label_OperationNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Warning
            // 
            this.label_Warning.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Warning.Location = new System.Drawing.Point(57, 1);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(547, 48);
            this.label_Warning.TabIndex = 61;
            this.label_Warning.Text = "重要提示：电机向导运行过程中，电机必须处于空载状态！";
            this.label_Warning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Warning
            // 
            this.pictureBox_Warning.Location = new System.Drawing.Point(3, 1);
            this.pictureBox_Warning.Name = "pictureBox_Warning";
            this.pictureBox_Warning.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_Warning.TabIndex = 60;
            this.pictureBox_Warning.TabStop = false;
            // 
            // button_ReadFromDrive
            // 
            this.button_ReadFromDrive.Location = new System.Drawing.Point(2, 57);
            this.button_ReadFromDrive.Name = "button_ReadFromDrive";
            this.button_ReadFromDrive.Size = new System.Drawing.Size(200, 27);
            this.button_ReadFromDrive.TabIndex = 62;
            this.button_ReadFromDrive.Text = "从伺服读取电机参数";
            this.button_ReadFromDrive.UseVisualStyleBackColor = true;
            this.button_ReadFromDrive.Click += new System.EventHandler(this.button_ReadFromDrive_Click);
            // 
            // button_ImportFromFile
            // 
            this.button_ImportFromFile.Location = new System.Drawing.Point(206, 57);
            this.button_ImportFromFile.Name = "button_ImportFromFile";
            this.button_ImportFromFile.Size = new System.Drawing.Size(200, 27);
            this.button_ImportFromFile.TabIndex = 63;
            this.button_ImportFromFile.Text = "从文件导入电机参数";
            this.button_ImportFromFile.UseVisualStyleBackColor = true;
            this.button_ImportFromFile.Click += new System.EventHandler(this.button_ImportFromFile_Click);
            // 
            // MotorWizardBasicPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_ImportFromFile);
            this.Controls.Add(this.button_ReadFromDrive);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.pictureBox_Warning);
            this.Controls.Add(this.label_OperationNote);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBox_MaxSpeed);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.textBox_RatedSpeed);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.textBox_RotorInertia);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.textBox_BackEmfFactor);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBox_LineInductance);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox_LineResistance);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox_TorqueFactor);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBox_PeakCurrent);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_RatedCurrent);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox_PolePairNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox_MotorType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Model);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "MotorWizardBasicPane";
            this.Size = new System.Drawing.Size(706, 426);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Warning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
