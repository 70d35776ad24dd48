/*
 * Shows the motor parameters of one drive axis in a five-column grid (name, defined value,
 * comparison, drive value, note), keeping each row's text in a MotorParamView and its raw bytes in
 * a matching MotorParamBuffer. Attach must come first: it stores the drive, buffer and axis
 * references, builds one view row per enabled and visible parameter of the axis's motor, fills the
 * library and model lists, and draws the grid. After that, the show methods decode DefinedBuffer
 * or ReadBuffer into text. Cell edits and motor model picks encode values into DefinedBuffer, and
 * each change recomputes the "=" or "≠" mark against ReadBuffer. Read, write, import, export and
 * copy do no I/O here; they raise events for the host, and the write event is raised only after
 * every row has been parsed into its WriteBuffer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ServoLib.UI.Grid;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.MotorLib;
using ServoLib.Language;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public partial class MotorConfigPane : UserControl
    {
        /// <summary>
        /// Type codes compared with MotorParam.DataType; each picks the parse, encode, decode and
        /// compare branch for a parameter. Any other code makes the encoders return false and
        /// leaves the comparison text empty.
        /// </summary>
        private const UInt16 P_UINT16 = 1;
        private const UInt16 P_UINT32 = 2;
        private const UInt16 P_SINT16 = 3;
        private const UInt16 P_SINT32 = 4;
        private const UInt16 P_FLOAT = 5;
        private const UInt16 P_STRING = 10;

        /// <summary>
        /// Receives the message of an exception caught while encoding a string parameter.
        /// </summary>
        private string theDummyMessage = "";
        /// <summary>
        /// These three references are null until Attach sets them, and most handlers below
        /// dereference them without checking, so Attach must run before any user action.
        /// </summary>
        private ServoLib.Data.AxisInfo theAxisInfo = null;
        private DriveInfo theDrvInfo = null;
        private MotorInfoBuffer theDataBuffer = null;

        /// <summary>
        /// Assigned only here, so it exists for the control's whole life; it holds the row views
        /// and the selected library and model names.
        /// </summary>
        private MotorConfigView theCfgView = new MotorConfigView();

        #region MotorConfigPane事件

        public event EventHandler<EventArgs> ActiveMotorWizard;

        /// <summary>
        /// Raised only after WriteToDrive_Update has encoded every row into its WriteBuffer without
        /// error.
        /// </summary>
        public event EventHandler<EventArgs> WriteToDrive;

        /// <summary>
        /// Raised directly by the read button; drive values reach the grid only when
        /// ShowMotorParameters_CurrentValue decodes ReadBuffer.
        /// </summary>
        public event EventHandler<EventArgs> ReadFromDrive;

        public event EventHandler<EventArgs> CopyToDefine;

        public event EventHandler<EventArgs> ExportMotorConfigData;

        public event EventHandler<EventArgs> ImportMotorConfigData;

        #endregion

        #region MotorConfigPane()

        /// <summary>
        /// Order matters: the designer controls must exist before LoadUiText replaces their texts
        /// and before the grid setup touches column headers.
        /// </summary>
        public MotorConfigPane()
        {
            InitializeComponent();

            LoadUiText();

            // Painting in WM_PAINT with an off-screen buffer reduces flicker when many cells are
            // redrawn.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true);
         
            InitializeMotorInfoGrid();
        }

        /// <summary>
        /// Replaces every designer caption with a localized string looked up by key, so the Chinese
        /// designer texts show only if a key is absent and the lookup returns them.
        /// </summary>
        private void LoadUiText()
        {
            Column_ParamName.HeaderText = GetCommonString("MotorConfig_ClParamName");
            Column_ParamDefinedValue.HeaderText = GetCommonString("MotorConfig_ClDefinedValue");
            Column_Compare.HeaderText = GetCommonString("MotorConfig_ClCompare");
            Column_ParamDriveValue.HeaderText = GetCommonString("MotorConfig_ClNowValue");
            Column_ParamNote.HeaderText = GetCommonString("MotorConfig_ClParamNote");

            label_Pn029Info.Text = GetCommonString("MotorConfig_Pn029_0");

            button_CopyToDefine.Text = GetCommonString("MotorConfig_CopyToDefine");
            label_MotorLib.Text = GetCommonString("MotorConfig_MotorLib");
            button_Import.Text = GetCommonString("MotorConfig_ImportMotorData");
            label_MotorModel.Text = GetCommonString("MotorConfig_MotorModel");
            button_ReadFromDrive.Text = GetCommonString("MotorConfig_ReadMotorData");
            label_Status.Text = GetCommonString("MotorConfig_OperationTips");
            button_WriteToDrive.Text = GetCommonString("MotorConfig_WriteMotorData");
            button_Export.Text = GetCommonString("MotorConfig_ExportMotorData");
        }

        private string GetCommonString(string stringName)
        {
            return ServoLib.Language.LanguageManager.GetCommonString(stringName);
        }

        #endregion

        #region MotorConfigPane界面设置

        /// <summary>
        /// Header alignment is set to match each column's cell alignment: the comparison column is
        /// centered and the others are left-aligned.
        /// </summary>
        private void InitializeMotorInfoGrid()
        {
            Column_ParamName.HeaderCell.Style.Alignment 
                = DataGridViewContentAlignment.MiddleLeft;
            Column_ParamDefinedValue.HeaderCell.Style.Alignment
                = DataGridViewContentAlignment.MiddleLeft;
            Column_Compare.HeaderCell.Style.Alignment
                = DataGridViewContentAlignment.MiddleCenter;
            Column_ParamDriveValue.HeaderCell.Style.Alignment
                = DataGridViewContentAlignment.MiddleLeft;
            Column_ParamNote.HeaderCell.Style.Alignment
                = DataGridViewContentAlignment.MiddleLeft;

            // Edits are handled here instead of in the designer; this is the only path by which a
            // typed value reaches DefinedValueText.
            dgv_MotorInfo.CellEndEdit += new DataGridViewCellEventHandler(
                dgv_MotorInfo_CellEndEdit);
        }

        #region dgv_MotorInfo_CellEndEdit

        /// <summary>
        /// Only column 1 (defined value) is editable, and header row -1 is excluded. The path runs
        /// from cell text to paramView.DefinedValueText, then to bytes in DefinedBuffer, then to a
        /// new comparison against ReadBuffer, and finally to a redraw of that one row.
        /// </summary>
        private void dgv_MotorInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1 || e.RowIndex < 0)
            {
            }else
            {
                if (theCfgView == null)
                {
                    return;
                }

                // Needs theDrvInfo and theAxisInfo, which Attach supplies.
                DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
                if (drvFeature == null)
                {
                    return;
                }

                MotorInfoView infoView = theCfgView.MotorInfoView;
                // Grid row i shows view item i because ShowMotorInfoInGrid writes items in index
                // order, so the row index selects the view directly.
                MotorParamView paramView = infoView.GetParamViewItem(e.RowIndex);
                MotorParamBuffer paramBuffer = theDataBuffer.GetParamByID(paramView.ParamID);
                // Parameter metadata such as type and byte size comes from the axis's configured
                // motor, looked up by the same ID as the byte buffer.
                MotorParam param = drvFeature.MotorCfg.TheMotor.GetParamByID(paramView.ParamID);
                if (paramView != null && paramBuffer != null && param != null)
                {
                    DataGridViewCell cell = dgv_MotorInfo[e.ColumnIndex, e.RowIndex];
                    if (cell != null)
                    {
                        if (cell.Value != null)
                        {
                            // The typed text is stored even if it later fails to parse. In that
                            // case DefinedBuffer keeps its previous bytes, and the comparison is
                            // based on those bytes.
                            paramView.DefinedValueText = cell.Value.ToString();
                        }else
	                    {
                            paramView.DefinedValueText = "";
                        }
                    }else
                    {
                        paramView.DefinedValueText = "";
                    }

                    // Encoding must come before the comparison, because the comparison reads
                    // DefinedBuffer and not the text.
                    ParamDefinedValue_Update(paramView, param, paramBuffer);
                    MotorParamView_Compare_Update(param, paramBuffer, paramView);

                    ShowMotorParamInfoInGridRow(e.RowIndex, paramView);
                }
            }
        }

        #region ParamDefinedValue_Update

        /// <summary>
        /// Parses DefinedValueText by the parameter's type and copies BitConverter's bytes (host
        /// byte order) into the start of DefinedBuffer. It returns false and leaves the buffer
        /// unchanged on a parse failure or an unknown type. Example: UInt16 text "300" is 0x012C,
        /// giving bytes 0x2C, 0x01 on a little-endian host, which go into DefinedBuffer[0] and [1].
        /// </summary>
        private bool ParamDefinedValue_Update(MotorParamView paramView, MotorParam param,
            MotorParamBuffer paramBuffer)
        {
            byte[] data = null;

            if (param.DataType == P_UINT16)
            {
                UInt16 value = 0;
                // TryParse rejects empty text, signs and out-of-range input, for example "70000"
                // or "-1" for UInt16, so these leave the buffer unchanged.
                if (UInt16.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.DefinedBuffer, 2);
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_UINT32)
            {
                UInt32 value = 0;
                if (UInt32.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.DefinedBuffer, 4);
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_SINT16)
            {
                Int16 value = 0;
                if (Int16.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.DefinedBuffer, 2);
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_SINT32)
            {
                Int32 value = 0;
                if (Int32.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.DefinedBuffer, 4);
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_FLOAT)
            {
                float value = 0;
                // Parsing uses the current culture, so whether "1.5" or "1,5" is accepted depends
                // on the system's decimal separator.
                if (float.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.DefinedBuffer, 4);
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_STRING)
            {
                try
                {
                    // ASCII encoding replaces each non-ASCII character with '?', one byte per
                    // character.
                    data = Encoding.ASCII.GetBytes(paramView.DefinedValueText);
                    if (data != null)
                    {
                        // Text as long as or longer than DataByteSize is truncated. Example: size
                        // 8 and text "ABCDEFGHIJ" give the bytes of "ABCDEFGH".
                        if (data.Length >= param.DataByteSize)
                        {
                            Array.Copy(data, paramBuffer.DefinedBuffer, param.DataByteSize);
                        }else //字符串个数小于参数规定的长度，字符串后面补0字符
                        {
                            // Shorter text goes into a zeroed buffer, so trailing bytes are NUL.
                            // Example: "AB" with size 8 gives 'A','B' followed by six zero bytes.
                            Array.Clear(paramBuffer.DefinedBuffer, 0, paramBuffer.ByteSize);
                            Array.Copy(data, paramBuffer.DefinedBuffer, data.Length);
                        }

                        return true;
                    }else
                    {
                        return false;
                    }                    
                }
                catch(Exception ex)
                {
                    theDummyMessage = ex.Message;
                    return false;
                }
            }else
            {
                return false;
            }
        }
          
        #endregion

        /// <summary>
        /// Sets the grid's RowCount to the number of view items, adding or removing blank rows, and
        /// then fills every row from its view. A null view item leaves that row as it was.
        /// </summary>
        private void ShowMotorInfoInGrid()
        {
            if (theCfgView == null)
            {
                return;
            }

            MotorParamView paramView = null;
            MotorInfoView infoView = theCfgView.MotorInfoView;
            int count = infoView.GetParamViewItemCount();
            if (dgv_MotorInfo.RowCount != count)
            {
                dgv_MotorInfo.RowCount = count;
            }

            for (int i = 0; i < count; i++)
            {
                paramView = infoView.GetParamViewItem(i);
                if (paramView != null)
                {
                    ShowMotorParamInfoInGridRow(i, paramView);
                }
            }
        }

        /// <summary>
        /// Column indexes 0 to 4 follow the designer's column order. Rows outside the current
        /// RowCount are ignored.
        /// </summary>
        private void ShowMotorParamInfoInGridRow(int rowIndex, MotorParamView paramView)
        {
            if (rowIndex >= 0 && rowIndex < dgv_MotorInfo.RowCount)
            {
                dgv_MotorInfo[0, rowIndex].Value = paramView.NameText;
                dgv_MotorInfo[1, rowIndex].Value = paramView.DefinedValueText;
                dgv_MotorInfo[2, rowIndex].Value = paramView.CompareText;
                // Only an exact "=" is green; "≠" and the empty text of an unknown type are both
                // red.
                dgv_MotorInfo[2, rowIndex].Style.ForeColor = paramView.CompareText == "=" ? Color.DarkGreen : Color.Red;
                dgv_MotorInfo[3, rowIndex].Value = paramView.DriveValueText;
                dgv_MotorInfo[4, rowIndex].Value = paramView.NoteText;
            }
        }

        /// <summary>
        /// Lists library names in service index order and skips null libraries. It selects the
        /// first entry and records it in the view itself, because setting SelectedIndex from code
        /// does not raise SelectionChangeCommitted.
        /// </summary>
        private void LoadMotorLibItems()
        {
            comboBox_MotorLib.Items.Clear();
            MotorLib motorLib = null;

            int count = MotorLibService.GetMotorLibCount();
            for (int i = 0; i < count; i++)
            {
                motorLib = MotorLibService.GetMotorLib(i);
                if (motorLib != null)
                {
                    comboBox_MotorLib.Items.Add(motorLib.Name);
                }
            }

            if (comboBox_MotorLib.Items.Count > 0)
            {
                comboBox_MotorLib.SelectedIndex = 0;
                if (comboBox_MotorLib.SelectedItem != null)
                {
                    theCfgView.SelectedMotorLibName = comboBox_MotorLib.SelectedItem.ToString();
                }
            }
        }

        /// <summary>
        /// Clears the list first, so the model combo is empty whenever no library is selected or
        /// the library is not found. No model is selected afterwards, so SelectedMotorModel keeps
        /// its previous value.
        /// </summary>
        private void LoadMotorModelItems()
        {
            comboBox_MotorModel.Items.Clear();

            if (theCfgView == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(theCfgView.SelectedMotorLibName))
            {
                return;
            }

            MotorLib motorLib = MotorLibService.GetMotorLib(theCfgView.SelectedMotorLibName);
            if (motorLib != null)
            {
                IXRANEX.MotorLib.Motor motor = null;
                int count = motorLib.MotorCount;
                for (int i = 0; i < count; i++)
                {
                    motor = motorLib.GetMotor(i);
                    if (motor != null)
                    {
                        comboBox_MotorModel.Items.Add(motor.Name);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region MotorConfigPane方法

        /// <summary>
        /// The references must be stored before InitLoadMotorConfigView, which reads theDrvInfo.
        /// The grid is drawn last, from the rows that step created.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorInfoBuffer dataBuffer, ServoLib.Data.AxisInfo axisInfo)
        {
            theAxisInfo = axisInfo;
            theDrvInfo = drvInfo;
            theDataBuffer = dataBuffer;

            InitLoadMotorConfigView(theDrvInfo, axisInfo);
            ShowMotorInfoInGrid();
        }

        /// <summary>
        /// Rows are built only when the axis has MotorConfigEnabled; otherwise the grid stays empty
        /// but both combos are still filled. Rows keep the order of GetParamIDList and include only
        /// parameters that are both Enabled and Visible.
        /// </summary>
        private void InitLoadMotorConfigView(DriveInfo drvInfo, ServoLib.Data.AxisInfo axisInfo)
        {
            if (theCfgView == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(axisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }

            if (drvFeature.MotorConfigEnabled)
            {
                IXRANEX.MotorLib.Motor motor = drvFeature.MotorCfg.TheMotor;
                UInt32[] paramIDList = motor.GetParamIDList();
                MotorParam param = null;

                MotorParamView paramView = null;
                MotorInfoView infoView = theCfgView.MotorInfoView;

                int count = paramIDList.Length;
                UInt32 paramid = 0;

                for (int i = 0; i < count; i++)
                {
                    paramid = paramIDList[i];
                    param = motor.GetParamByID(paramid);
                    if (param != null)
                    {
                        if(param.Enabled && param.Visible)
                        {
                            paramView = new MotorParamView();
                            paramView.ParamID = param.ID;
                            paramView.NameText = param.Text;
                            paramView.NoteText = param.Note;
                            // All value texts start empty; they are filled later by the show
                            // methods or by edits.
                            paramView.DefinedValueText = "";
                            paramView.CompareText = "";
                            paramView.DriveValueText = "";
                            
                            infoView.AddParamViewItem(paramView);
                        }
                    }
                }
            }

            LoadMotorLibItems();
            LoadMotorModelItems();
        }

        #region MotorConfigPane监控显示

        /// <summary>
        /// These four methods restyle the top banner label (label_Pn029Info). They differ only in
        /// background and text color: white, green, red or orange.
        /// </summary>
        public void Monitor_ShowNormalMessage(string message)
        {
            label_Pn029Info.BackColor = Color.White;
            label_Pn029Info.ForeColor = Color.Black;
            label_Pn029Info.Text = message;
        }

        public void Monitor_ShowOKMessage(string message)
        {
            label_Pn029Info.BackColor = Color.Green;
            label_Pn029Info.ForeColor = Color.White;
            label_Pn029Info.Text = message;
        }

        public void Monitor_ShowErrorMessage(string message)
        {
            label_Pn029Info.BackColor = Color.Red;
            label_Pn029Info.ForeColor = Color.White;
            label_Pn029Info.Text = message;
        }

        public void Monitor_ShowWarningMessage(string message)
        {
            label_Pn029Info.BackColor = Color.Orange;
            label_Pn029Info.ForeColor = Color.White;
            label_Pn029Info.Text = message;
        }

        #endregion

        #region MotorConfigPane状态显示

        /// <summary>
        /// The bottom status label uses the same scheme. The warning variant is what the write
        /// button shows when validation fails.
        /// </summary>
        public void Status_ShowOKMessage(string message)
        {
            label_Status.BackColor = Color.DarkGreen;
            label_Status.ForeColor = Color.White;
            label_Status.Text = message;
        }

        public void Status_ShowErrorMessage(string message)
        {
            label_Status.BackColor = Color.Red;
            label_Status.ForeColor = Color.White;
            label_Status.Text = message;
        }

        public void Status_ShowWarningMessage(string message)
        {
            label_Status.BackColor = Color.DarkOrange;
            label_Status.ForeColor = Color.White;
            label_Status.Text = message;
        }

        public void Status_ShowNormalMessage(string message)
        {
            label_Status.BackColor = Color.LightGray;
            label_Status.ForeColor = Color.Black;
            label_Status.Text = message;
        }

        #endregion

        #region MotorConfigPane界面状态

        /// <summary>
        /// Disables every input, including the grid, so no edit, selection or button handler can
        /// run during communication. CommEnd_Update re-enables exactly the same set, so every call
        /// should be paired with one.
        /// </summary>
        public void CommStart_Update()
        {
            comboBox_MotorLib.Enabled = false;
            comboBox_MotorModel.Enabled = false;
            button_CopyToDefine.Enabled = false;
            button_ReadFromDrive.Enabled = false;
            button_WriteToDrive.Enabled = false;
            dgv_MotorInfo.Enabled = false;
            button_Export.Enabled = false;
            button_Import.Enabled = false;
        }

        public void CommEnd_Update()
        {
            comboBox_MotorLib.Enabled = true;
            comboBox_MotorModel.Enabled = true;
            button_CopyToDefine.Enabled = true;
            button_ReadFromDrive.Enabled = true;
            button_WriteToDrive.Enabled = true;
            dgv_MotorInfo.Enabled = true;
            button_Export.Enabled = true;
            button_Import.Enabled = true;
        }

        #endregion

        #region MotorConfigPane显示参数

        /// <summary>
        /// 显示驱动器内的参数值
        /// </summary>
        public void ShowMotorParameters_CurrentValue()
        {
            // Public entry that refreshes the drive-value column from ReadBuffer.
            MotorParamDriveValueItems_Show();
        }

        /// <summary>
        /// For each view row, this decodes ReadBuffer by the parameter's type and byte size into
        /// DriveValueText, recomputes the comparison, and then redraws the whole grid. It does
        /// nothing if Attach has not supplied the buffer and axis.
        /// </summary>
        private void MotorParamDriveValueItems_Show()
        {
            if (theCfgView != null && theDataBuffer != null && theAxisInfo != null)
            {
                DriveFeature drv = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
                if (drv == null)
                {
                    return;
                }

                IXRANEX.MotorLib.Motor motor = drv.MotorCfg.TheMotor;
                if (motor == null)
                {
                    return;
                }

                MotorParamView paramView = null;
                MotorInfoView infoView = theCfgView.MotorInfoView;
                MotorParamBuffer paramBuffer = null;
                MotorParam param = null;

                int count = infoView.GetParamViewItemCount();
                for (int i = 0; i < count; i++)
                {
                    paramView = infoView.GetParamViewItem(i);
                    if (paramView != null)
                    {
                        param = motor.GetParamByID(paramView.ParamID);
                        paramBuffer = theDataBuffer.GetParamByID(paramView.ParamID);
                        if (paramBuffer != null && param != null)
                        {
                            paramView.DriveValueText = MotorLibHelper.MotorParamValueText(
                                param.DataType, paramBuffer.ReadBuffer, param.DataByteSize);
                            MotorParamView_Compare_Update(param, paramBuffer, paramView);
                        }
                    }
                }

                ShowMotorInfoInGrid();
            }
        }

        /// <summary>
        /// 显示当前配置工程文件中的参数值
        /// </summary>
        public void MotorParamDefinedValueItems_Show()
        {
            // Mirrors the drive-value refresh but decodes DefinedBuffer into DefinedValueText, so
            // it overwrites any text typed in the defined column with the buffer's current
            // contents. Model selection calls it after copying library defaults.
            if (theCfgView != null && theDataBuffer != null && theAxisInfo != null)
            {
                DriveFeature drv = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
                if (drv == null)
                {
                    return;
                }

                IXRANEX.MotorLib.Motor motor = drv.MotorCfg.TheMotor;
                if (motor == null)
                {
                    return;
                }

                MotorParamView paramView = null;
                MotorInfoView infoView = theCfgView.MotorInfoView;
                MotorParamBuffer paramBuffer = null;
                MotorParam param = null;

                int count = infoView.GetParamViewItemCount();
                for (int i = 0; i < count; i++)
                {
                    paramView = infoView.GetParamViewItem(i);
                    if (paramView != null)
                    {
                        param = motor.GetParamByID(paramView.ParamID);
                        paramBuffer = theDataBuffer.GetParamByID(paramView.ParamID);
                        if (paramBuffer != null && param != null)
                        {
                            paramView.DefinedValueText = MotorLibHelper.MotorParamValueText(
                                param.DataType, paramBuffer.DefinedBuffer, param.DataByteSize);
                            MotorParamView_Compare_Update(param, paramBuffer, paramView);
                        }
                    }
                }

                ShowMotorInfoInGrid();
            }
        }

        #region MotorParamView_Compare_Update

        /// <summary>
        /// Decodes both buffers from offset 0 with the same type and sets "=" or "≠". Floats use
        /// exact equality, so any bit-level difference shows "≠", and NaN never equals itself.
        /// </summary>
        private void MotorParamView_Compare_Update(MotorParam param, MotorParamBuffer paramBuffer,
            MotorParamView paramView)
        {
            UInt16 type = param.DataType;
            byte[] defineBuf = paramBuffer.DefinedBuffer;
            byte[] readBuf = paramBuffer.ReadBuffer;
            if (type == P_UINT16)
            {
                ushort definedValue = BitConverter.ToUInt16(defineBuf, 0);
                ushort readValue = BitConverter.ToUInt16(readBuf, 0);
                paramView.CompareText = (definedValue == readValue) ? "=" : "≠";
            }else if (type == P_UINT32)
            {
                uint definedValue = BitConverter.ToUInt32(defineBuf, 0);
                uint readValue = BitConverter.ToUInt32(readBuf, 0);
                paramView.CompareText = (definedValue == readValue) ? "=" : "≠";
            }else if (type == P_SINT16)
            {
                short definedValue = BitConverter.ToInt16(defineBuf, 0);
                short readValue = BitConverter.ToInt16(readBuf, 0);
                paramView.CompareText = (definedValue == readValue) ? "=" : "≠";
            }else if (type == P_SINT32)
            {
                int definedValue = BitConverter.ToInt32(defineBuf, 0);
                int readValue = BitConverter.ToInt32(readBuf, 0);
                paramView.CompareText = (definedValue == readValue) ? "=" : "≠";
            }else if (type == P_FLOAT)
            {
                float definedValue = BitConverter.ToSingle(defineBuf, 0);
                float readValue = BitConverter.ToSingle(readBuf, 0);
                paramView.CompareText = (definedValue == readValue) ? "=" : "≠";
            }else if (type == P_STRING)
            {
                // DataByteSize bytes are decoded and NUL characters are trimmed from both ends, so
                // "AB\0\0\0\0" in one buffer equals "AB" followed by any zero padding in the
                // other.
                string definedValue = Encoding.ASCII.GetString(defineBuf, 0, param.DataByteSize);
                definedValue = definedValue.Trim(new char[] { '\0' });
                string readValue = Encoding.ASCII.GetString(readBuf, 0, param.DataByteSize);
                readValue = readValue.Trim(new char[] { '\0' });
                paramView.CompareText = (readValue == definedValue) ? "=" : "≠";
            }else
            {
                paramView.CompareText = "";
            }
        }
          
        #endregion

        #endregion

        #region MotorConfigPane选择电机

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice. The model list is reloaded only
        /// when the library name actually differs from the stored one.
        /// </summary>
        private void comboBox_MotorLib_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string newMotorLibName = "";
            if (comboBox_MotorLib.SelectedItem != null)
            {
                newMotorLibName = comboBox_MotorLib.SelectedItem.ToString();
            }

            if (theCfgView != null)
            {
                if (theCfgView.SelectedMotorLibName != newMotorLibName)
                {
                    theCfgView.SelectedMotorLibName = newMotorLibName;
                    SelectedMotorLibChanged_Update();
                }
            }
        }

        /// <summary>
        /// 选择的电机库发生了改变
        /// </summary>
        private void SelectedMotorLibChanged_Update()
        {
            LoadMotorModelItems();
        }

        private void comboBox_MotorModel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string newMotorModel = "";
            if (comboBox_MotorModel.SelectedItem != null)
            {
                newMotorModel = comboBox_MotorModel.SelectedItem.ToString();
            }

            if (theCfgView != null)
            {
                if (theCfgView.SelectedMotorModel != newMotorModel)
                {
                    theCfgView.SelectedMotorModel = newMotorModel;
                    SelectedMotorModelChanged_Update();
                }
            }
        }

        /// <summary>
        /// Copies the chosen library motor's stored Data bytes into DefinedBuffer for every row,
        /// then re-decodes and redraws the defined column. It returns silently and changes nothing
        /// if the model is not found, or if the library motor's runtime type differs from the
        /// axis's configured motor type.
        /// </summary>
        private void SelectedMotorModelChanged_Update()
        {
            if (theCfgView == null || theDataBuffer == null)
            {
                return;
            }

            string motorLibName = theCfgView.SelectedMotorLibName;
            string motorModel = theCfgView.SelectedMotorModel;

            IXRANEX.MotorLib.Motor motor = MotorLibService.GetMotor(motorLibName, motorModel);
            if (motor == null)
            {
                return;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return;
            }

            Type motorType = motor.GetType();
            Type currMotorType = drvFeature.MotorCfg.TheMotor.GetType();
            if (motorType != currMotorType)
            {
                return;
            }

            MotorInfoView infoView = theCfgView.MotorInfoView;
            MotorParamView paramView = null;
            MotorParamBuffer paramBuffer = null;
            MotorParam param = null;

            int count = infoView.GetParamViewItemCount();
            for (int i = 0; i < count; i++)
            {
                paramView = infoView.GetParamViewItem(i);
                if (paramView != null)
                {
                    param = motor.GetParamByID(paramView.ParamID);
                    // IDs come from the existing rows, so library parameters without a row are not
                    // copied.
                    paramBuffer = theDataBuffer.GetParamByID(paramView.ParamID);
                    if (paramBuffer != null && param != null)
                    {
                        // Exactly DataByteSize bytes are copied, taken from the library motor's
                        // parameter, not from the axis motor's.
                        Array.Copy(param.Data, paramBuffer.DefinedBuffer, param.DataByteSize);
                    }
                }
            }

            MotorParamDefinedValueItems_Show();
        }

        private void button_ReadFromDrive_Click(object sender, EventArgs e)
        {
            if (ReadFromDrive != null)
            {
                ReadFromDrive(this, e);
            }
        }

        private void button_WriteToDrive_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited, so CellEndEdit stores its text before
            // validation reads DefinedValueText; without this, the last typed value would be
            // missed.
            dgv_MotorInfo.EndEdit();
            if (!WriteToDrive_Update())
            {
                string message = GetCommonString("ParamVerifyError_DefinedCantWrite");
                // On failure the write event is not raised and the orange cells mark the rejected
                // rows.
                Status_ShowWarningMessage(message);
                return;
            }

            if (WriteToDrive != null)
            {
                WriteToDrive(this, e);
            }
        }

        /// <summary>
        /// Checks every row and does not stop at the first error, so all bad cells are marked. A
        /// row passes if its text parses into WriteBuffer, and the cell turns white. A row fails
        /// and turns orange if the text is empty, fails to parse, or its view, parameter or buffer
        /// is missing. It returns true only if no row failed.
        /// </summary>
        private bool WriteToDrive_Update()
        {
            if (theDataBuffer == null || theCfgView == null)
            {
                return false;
            }

            DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (drvFeature == null)
            {
                return false;
            }

            bool errFlag = false;
            MotorInfoView infoView = theCfgView.MotorInfoView;

            IXRANEX.MotorLib.Motor motor = drvFeature.MotorCfg.TheMotor;
            MotorParam param = null;

            MotorParamView paramView = null;
            MotorParamBuffer paramBuffer = null;

            int count = infoView.GetParamViewItemCount();
            for (int i = 0; i < count; i++)
            {
                paramView = infoView.GetParamViewItem(i);
                if (paramView != null)
                {
                    paramBuffer = theDataBuffer.GetParamByID(paramView.ParamID);
                    param = motor.GetParamByID(paramView.ParamID);
                    if (param != null && paramBuffer != null)
                    {
                        if (string.IsNullOrEmpty(paramView.DefinedValueText))
                        {
                            // An empty value is an error except for the parameter whose Index
                            // minus the axis's PnAddrBase is 0x660. For example, base 0x2000 and
                            // Index 0x2660 skip this row, leaving its cell color and WriteBuffer
                            // unchanged.
                            if (param.Index - theAxisInfo.PnAddrBase != 0x660)
                            {
                                dgv_MotorInfo[1, i].Style.BackColor = Color.Orange;
                                errFlag = true;
                            }
                        }else if (WriteToDrive_ParamWriteBuffer_Update(paramView, param, paramBuffer))
                        {
                            dgv_MotorInfo[1, i].Style.BackColor = Color.White;
                        }else
                        {
                            dgv_MotorInfo[1, i].Style.BackColor = Color.Orange;
                            errFlag = true;
                        }
                    }else
                    {
                        dgv_MotorInfo[1, i].Style.BackColor  = Color.Orange;
                        errFlag = true;
                    }
                }else
                {
                    dgv_MotorInfo[1, i].Style.BackColor  = Color.Orange;
                    errFlag = true;
                }
            }

            return !errFlag;
        }

        /// <summary>
        /// Works like ParamDefinedValue_Update but fills WriteBuffer instead of DefinedBuffer. It
        /// adds an inclusive range check for UInt16 parameters whose SubIndex is not 0.
        /// </summary>
        private bool WriteToDrive_ParamWriteBuffer_Update(MotorParamView paramView,
            MotorParam param, MotorParamBuffer paramBuffer)
        {
            byte[] data = null;
            if (param.DataType == P_UINT16)
            {
                if (param.SubIndex == 0)
                {
                    UInt16 value = 0;
                    if (UInt16.TryParse(paramView.DefinedValueText, out value))
                    {
                        data = BitConverter.GetBytes(value);
                        Array.Copy(data, paramBuffer.WriteBuffer, 2);                        
                        return true;
                    }else
                    {
                        return false;
                    }
                }else//如果是N参数，需要增加范围判断
                {
                    UInt16 value = 0;
                    bool ok = UInt16.TryParse(paramView.DefinedValueText, out value);
                    if (ok)
                    {
                        // The limits are decoded as UInt16 from offset 0 of the parameter's
                        // MinValue and MaxValue bytes. Example: min 1, max 100 and text "150"
                        // return false, which turns the cell orange.
                        UInt16 min = BitConverter.ToUInt16(param.MinValue, 0);
                        UInt16 max = BitConverter.ToUInt16(param.MaxValue, 0);
                        if (value < min || value > max)
                        {
                            return false;
                        }
                        data = BitConverter.GetBytes(value);
                        Array.Copy(data, paramBuffer.WriteBuffer, 2);
                        return true;
                    }else
                    {
                        return false;
                    }
                }
            }else if (param.DataType == P_UINT32)
            {
                UInt32 value = 0;
                if (UInt32.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.WriteBuffer, 4);                                       
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_SINT16)
            {
                Int16 value = 0;
                if (Int16.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.WriteBuffer, 2);                                        
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_SINT32)
            {
                Int32 value = 0;
                if (Int32.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.WriteBuffer, 4);                        
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_FLOAT)
            {
                float value = 0;
                if (float.TryParse(paramView.DefinedValueText, out value))
                {
                    data = BitConverter.GetBytes(value);
                    Array.Copy(data, paramBuffer.WriteBuffer, 4);                        
                    return true;
                }else
                {
                    return false;
                }
            }else if (param.DataType == P_STRING)
            {
                try
                {
                    data = Encoding.ASCII.GetBytes(paramView.DefinedValueText);
                    if (data != null)
                    {
                        // String padding matches the defined-value encoder: longer text is
                        // truncated to DataByteSize, and shorter text lands in a zeroed buffer.
                        if (data.Length >= param.DataByteSize)
                        {
                            Array.Copy(data, paramBuffer.WriteBuffer, param.DataByteSize);
                        }else //字符串个数小于参数规定的长度，字符串后面补0字符
                        {
                            Array.Clear(paramBuffer.WriteBuffer, 0, paramBuffer.ByteSize);
                            Array.Copy(data, paramBuffer.WriteBuffer, data.Length);
                        }

                        return true;
                    }else
                    {
                        return false;
                    }
                }
                catch(Exception ex)
                {
                    theDummyMessage = ex.Message;
                    return false;
                }
            }else
            {
                return false;
            }
        }

        #endregion
        #endregion

        #region MotorConfigPane导出导入

        /// <summary>
        /// Export, import and copy only raise their events; any change to the buffers comes from
        /// the host, and the grid is redrawn when the host calls a show method.
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            if (ExportMotorConfigData != null)
            {
                ExportMotorConfigData(this, e);
            }
        }

        private void button_Import_Click(object sender, EventArgs e)
        {
            if (ImportMotorConfigData != null)
            {
                ImportMotorConfigData(this, e);
            }
        }

        private void button_CopyToDefine_Click(object sender, EventArgs e)
        {
            if (CopyToDefine != null)
            {
                CopyToDefine(this, e);
            }
        }

        #endregion
    }
}
