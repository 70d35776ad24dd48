/*
 * Shows the parameters of a motor built in the wizard as a read-only, three-column grid, and
 * reports results on a coloured status line. The owner passes in drive, wizard and axis objects
 * through Attach, then asks for the grid to be filled. The pane keeps those three references in
 * fields and reads the motor definition and the wizard's buffered values through them. Its buttons
 * only raise SaveToDrive, Export or SaveToMotorLib, and the owner does the work. CommStart_Update
 * and CommEnd_Update bracket communication by turning the save-to-drive button off and on.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ServoLib;
using ServoLib.Data;
using ServoLib.Language;
using ServoLib.UI.Grid;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.MotorFile;

namespace ServoLib.UI.Motor
{
    /// <summary>
    /// A WinForms user control. Its layout and the wiring of the buttons to their Click handlers
    /// come from InitializeComponent.
    /// </summary>
    public class MotorWizardFinishPane : UserControl
    {
        /// <summary>
        /// Cells are addressed by column index: 0 is the name, 1 the value and 2 the note, matching
        /// the AddRange order in InitializeComponent.
        /// </summary>
        private ServoLib.UI.Grid.DataGridViewX dgv_MotorInfo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_SaveToDrive;
        private System.Windows.Forms.Button button_SaveToMotorLib;
        /// <summary>
        /// Status line whose colours and text are replaced by the Show*Message methods. No text is
        /// set for it at startup.
        /// </summary>
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamDefinedValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ParamNote;
        /// <summary>
        /// Sits between the save-to-drive and save-to-motor-library buttons, and is second in tab
        /// order.
        /// </summary>
        private System.Windows.Forms.Button button_Export;

        /// <summary>
        /// Only stores the references. Call this before ShowMotorParametersInGrid.
        /// </summary>
        public void Attach(DriveInfo drvInfo, MotorWizardData wizardData, AxisInfo axisInfo)
        {
            this.theAxisInfo = axisInfo;
            this.theDrvInfo = drvInfo;
            this.theWizardData = wizardData;
        }

        /// <summary>
        /// Each event is raised with the pane as sender and the button's click EventArgs passed
        /// through unchanged.
        /// </summary>
        public event EventHandler<EventArgs> SaveToDrive;
        /// <summary>
        /// The matching button has Visible set to false in InitializeComponent.
        /// </summary>
        public event EventHandler<EventArgs> SaveToMotorLib;
        public event EventHandler<EventArgs> Export;

        /// <summary>
        /// Each variant sets both the background and text colours so the message stays readable.
        /// </summary>
        public void ShowOKMessage(string message)
        {
            this.label_Message.BackColor = Color.DarkGreen;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;

        }
        public void ShowErrorMessage(string message)
        {
            this.label_Message.BackColor = Color.Red;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }
        public void ShowWarningMessage(string message)
        {
            this.label_Message.BackColor = Color.DarkOrange;
            this.label_Message.ForeColor = Color.White;
            this.label_Message.Text = message;
        }
        public void ShowNormalMessage(string message)
        {
            this.label_Message.BackColor = Color.LightGray;
            this.label_Message.ForeColor = Color.Black;
            this.label_Message.Text = message;
        }
        public void ShowParameters()
        {
            if (this.theWizardData == null) return;

        }
        /// <summary>
        /// Saving is disabled while communication runs. CommEnd_Update must follow to re-enable it.
        /// </summary>
        public void CommStart_Update()
        {
            // Only the save-to-drive button is toggled, so Export and the motor-library button
            // stay usable during communication.
            button_SaveToDrive.Enabled = false;
        }
        public void CommEnd_Update()
        {
            button_SaveToDrive.Enabled = true;
        }

        #region "Show Param Buffer"
        /// <summary>
        /// Fills the grid with one row per motor parameter ID. Nothing happens until Attach has
        /// supplied all three objects, or if the axis has no drive feature, motor or ID list.
        /// </summary>
        public void ShowMotorParametersInGrid()
        {
            if (theWizardData == null) return;
            if (theDrvInfo == null) return;
            if (theAxisInfo == null) return;

            #region "Get All Param IDs of the Motor"
            // The drive feature is looked up per axis, so the motor comes from this axis's
            // configuration.
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            // An axis without a drive feature leaves the grid exactly as it was.
            if (drvFeature == null) return;

            uint pnAddrBase = theAxisInfo.PnAddrBase;


            IXRANEX.MotorLib.Motor motorDefinition = drvFeature.MotorCfg.TheMotor;
            if (motorDefinition == null) return;

            // An empty list sets RowCount to 0 and clears the grid, while a null list returns
            // before any rows change.
            uint[] allParamIDs = motorDefinition.GetParamIDList();
            if (allParamIDs == null) return;
            #endregion

            #region "Construct Row Count"
            int nParam = allParamIDs.Length;
            // Rows are only resized when the parameter count changes, so a repeat call overwrites
            // existing rows in place. Row i always matches allParamIDs[i].
            if (this.dgv_MotorInfo.RowCount != nParam)
            {
                // For example, a first call with 40 IDs creates 40 rows. A later call with 38 IDs
                // drops the last two rows, and one with 40 IDs reuses all 40 rows.
                this.dgv_MotorInfo.RowCount = nParam;
            }
            #endregion

            // These are declared outside the loop and reassigned on every pass.
            uint paramID = 0;
            MotorParamBuffer paramBuf = null;
            IXRANEX.MotorLib.MotorParam param = null;

            for (int iParam = 0; iParam < nParam; iParam++)
            {
                paramID = allParamIDs[iParam];
                // The motor definition supplies the text, data type, byte size and note for the
                // ID.
                param = motorDefinition.GetParamByID(paramID);
                // The same ID finds the wizard's buffered value, which ties the definition to what
                // the user entered.
                paramBuf = theWizardData.GetMotorParamByID(paramID);

                // An ID missing from either the motor definition or the wizard buffer gets no
                // values written, and its row keeps whatever it held before.
                if (param != null && paramBuf != null)
                {
                    ShowMotorParamInGridRow(iParam, param, paramBuf);
                }
            }
        }
        private void ShowMotorParamInGridRow(int rowIndex, IXRANEX.MotorLib.MotorParam param, MotorParamBuffer paramBuffer)
        {
            // Rejects indexes outside the grid so a count mismatch cannot throw.
            if (rowIndex < 0) return;
            // With RowCount set from nParam just before, this guard only matters if the grid is
            // resized between the two calls.
            if (rowIndex >= this.dgv_MotorInfo.RowCount) return;

            // Indexes refer to column order, not display order. Users may drag columns around,
            // because AllowUserToOrderColumns is true, without affecting which cell receives which
            // value.
            this.dgv_MotorInfo[0, rowIndex].Value = param.Text;
            // The value shown is the write buffer, which holds the value that will go to the
            // drive. It is formatted by the parameter's data type and byte size.
            this.dgv_MotorInfo[1, rowIndex].Value = IXRANEX.MotorLib.MotorLibHelper.MotorParamValueText(param.DataType, paramBuffer.WriteBuffer, param.DataByteSize);
            this.dgv_MotorInfo[2, rowIndex].Value = param.Note;
        }
        #endregion

        #region "Data"
        /// <summary>
        /// These stay null until Attach runs, and nothing in the pane clears them again.
        /// </summary>
        AxisInfo theAxisInfo = null;
        DriveInfo theDrvInfo = null;
        MotorWizardData theWizardData = null;
        #endregion

        #region "Construct/Dispose"
        public MotorWizardFinishPane()
        {
            // Creates the child controls, sets the designer texts and layout, and hooks each
            // button's Click handler.
            InitializeComponent();
            // Must run after InitializeComponent, because the controls exist only from then on. It
            // replaces the designer texts with localized strings.
            LoadUiText();

            // Double buffering reduces flicker when the grid and the status line repaint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// Every key is read from LanguageManager's common strings, and only label3, the three
        /// buttons and the three column headers are covered.
        /// </summary>
        private void LoadUiText()
        {
            // label3 is the heading bar above the grid.
            label3.Text = GetCommonString("MotorWizardFinish_NewMotorOverview");
            button_SaveToDrive.Text = GetCommonString("MotorWizardFinish_SaveToDrv");
            button_SaveToMotorLib.Text = GetCommonString("MotorWizardFinish_SaveToMotorLib");
            Column_ParamName.HeaderText = GetCommonString("MotorWizardFinish_ClParamName");
            Column_ParamDefinedValue.HeaderText = GetCommonString("MotorWizardFinish_ClDefinedValue");
            Column_ParamNote.HeaderText = GetCommonString("MotorWizardFinish_ParamNote");
            button_Export.Text = GetCommonString("MotorWizardFinish_ExportMotorData");
        }

        private void button_SaveToDrive_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing. The pane only raises events and leaves
            // the actual work to the owner.
            if (SaveToDrive != null)
            {
                SaveToDrive(this, e);
            }
        }
        /// <summary>
        /// Raises Export only when a handler is attached, following the same pattern as the
        /// save-to-drive click.
        /// </summary>
        private void button_Export_Click(object sender, EventArgs e)
        {
            if (Export != null)
            {
                Export(this, e);
            }
        }
        /// <summary>
        /// Fires only when this button has been made visible, because the designer hides it.
        /// </summary>
        private void button_SaveToMotorLib_Click(object sender, EventArgs e)
        {
            if (SaveToMotorLib != null)
            {
                SaveToMotorLib(this, e);
            }
        }
        /// <summary>
        /// A thin wrapper so that each LoadUiText line stays short.
        /// </summary>
        string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        #endregion
        #region "Windows Form Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is freed only on an explicit Dispose, not from a finalizer.
            // The base call then disposes the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.button_SaveToDrive = new System.Windows.Forms.Button();
            this.button_SaveToMotorLib = new System.Windows.Forms.Button();
            this.label_Message = new System.Windows.Forms.Label();
            this.dgv_MotorInfo = new ServoLib.UI.Grid.DataGridViewX();
            this.Column_ParamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamDefinedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ParamNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Export = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Silver;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(668, 22);
            this.label3.TabIndex = 53;
            this.label3.Text = "新电机信息概览：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_SaveToDrive
            // 
            this.button_SaveToDrive.Location = new System.Drawing.Point(2, 342);
            this.button_SaveToDrive.Name = "button_SaveToDrive";
            this.button_SaveToDrive.Size = new System.Drawing.Size(175, 27);
            this.button_SaveToDrive.TabIndex = 1;
            this.button_SaveToDrive.Text = "保存到驱动器";
            this.button_SaveToDrive.UseVisualStyleBackColor = true;
            this.button_SaveToDrive.Click += new System.EventHandler(this.button_SaveToDrive_Click);
            // 
            // button_SaveToMotorLib
            // 
            this.button_SaveToMotorLib.Location = new System.Drawing.Point(366, 342);
            this.button_SaveToMotorLib.Name = "button_SaveToMotorLib";
            this.button_SaveToMotorLib.Size = new System.Drawing.Size(175, 27);
            this.button_SaveToMotorLib.TabIndex = 3;
            this.button_SaveToMotorLib.Text = "保存到电机库 ...";
            this.button_SaveToMotorLib.UseVisualStyleBackColor = true;
            this.button_SaveToMotorLib.Visible = false;
            this.button_SaveToMotorLib.Click += new System.EventHandler(this.button_SaveToMotorLib_Click);
            // 
            // label_Message
            // 
            this.label_Message.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_Message.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Message.Location = new System.Drawing.Point(3, 377);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(668, 26);
            this.label_Message.TabIndex = 56;
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgv_MotorInfo
            // 
            this.dgv_MotorInfo.AllowUserToAddRows = false;
            this.dgv_MotorInfo.AllowUserToDeleteRows = false;
            this.dgv_MotorInfo.AllowUserToOrderColumns = true;
            this.dgv_MotorInfo.AllowUserToResizeRows = false;
            this.dgv_MotorInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_MotorInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MotorInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_ParamName,
            this.Column_ParamDefinedValue,
            this.Column_ParamNote});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_MotorInfo.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_MotorInfo.Location = new System.Drawing.Point(3, 25);
            this.dgv_MotorInfo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgv_MotorInfo.MultiSelect = false;
            this.dgv_MotorInfo.Name = "dgv_MotorInfo";
            this.dgv_MotorInfo.RowHeadersVisible = false;
            this.dgv_MotorInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_MotorInfo.Size = new System.Drawing.Size(668, 310);
            this.dgv_MotorInfo.TabIndex = 0;
            // 
            // Column_ParamName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamName.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column_ParamName.HeaderText = "参数名称";
            this.Column_ParamName.Name = "Column_ParamName";
            this.Column_ParamName.ReadOnly = true;
            this.Column_ParamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamName.Width = 180;
            // 
            // Column_ParamDefinedValue
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column_ParamDefinedValue.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column_ParamDefinedValue.HeaderText = "定义值";
            this.Column_ParamDefinedValue.Name = "Column_ParamDefinedValue";
            this.Column_ParamDefinedValue.ReadOnly = true;
            this.Column_ParamDefinedValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_ParamDefinedValue.Width = 150;
            // 
            // Column_ParamNote
            // 
            this.Column_ParamNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_ParamNote.HeaderText = "参数说明";
            this.Column_ParamNote.Name = "Column_ParamNote";
            this.Column_ParamNote.ReadOnly = true;
            this.Column_ParamNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // button_Export
            // 
            this.button_Export.Location = new System.Drawing.Point(186, 342);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(175, 27);
            this.button_Export.TabIndex = 2;
            this.button_Export.Text = "导出电机数据 ...";
            this.button_Export.UseVisualStyleBackColor = true;
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // MotorWizardFinishPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.button_SaveToMotorLib);
            this.Controls.Add(this.button_SaveToDrive);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgv_MotorInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "MotorWizardFinishPane";
            this.Size = new System.Drawing.Size(769, 505);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MotorInfo)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This stays null unless the designer adds non-visual components, which is why Dispose
        /// checks it before use.
        /// </summary>
        private IContainer components = null;
        #endregion

    }

}
