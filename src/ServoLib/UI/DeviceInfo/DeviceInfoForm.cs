/*
 * Reads the drive's identity block and motor data, lists them in the text box, and saves that list
 * to a text file. A read starts on the first showing or from the Read button, and the worker fills
 * a fresh DeviceInfoData. Each worker event is passed to the UI thread through BeginInvoke, where
 * the matching Update method sets the buttons and the note line. WorkEnd turns the filled buffer
 * into lines through BuildInfoLines, and the Save button writes those same lines. The save folder
 * goes to and from the owner through the GetFilePath and SetFilePath events around the file
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DeviceComm;
using DeviceComm.Drive;
using IXRANEX.Exception;
using IXRANEX.MotorLib;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.FileX;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Utility;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace ServoLib.UI.DeviceInfo
{
    /// <summary>
    /// Reads the drive's identity block and motor data (DeviceInfoReadWorker) when shown, lists
    /// them and saves the list to a text file. The save folder comes from and goes back to the
    /// owner through GetFilePath / SetFilePath and DefaultFilePath.
    /// </summary>
    public partial class DeviceInfoForm : Form
    {
        /// <summary>
        /// Raised before the save dialog opens, so the owner can put its folder into
        /// DefaultFilePath; SetFilePath is raised after the user confirms, so the owner can keep
        /// the chosen folder.
        /// </summary>
        public event EventHandler GetFilePath;
        public event EventHandler SetFilePath;

        private DriveProject srvProject = null;
        private string defaultFilePath = "";
        /// <summary>
        /// Replaced at each Read_Start and filled by the worker; WorkEnd reads it, so it must not
        /// be swapped while a read runs, which the IsRunning check in Read_Start prevents.
        /// </summary>
        private DeviceInfoData theDeviceInfoData = new DeviceInfoData();
        private DeviceInfoReadWorker theReadWorker = null;
        /// <summary>
        /// Lines of the last successful read; Save writes exactly these, not the text box contents.
        /// </summary>
        private List<string> theInfoLines = new List<string>();
        /// <summary>
        /// Keeps the automatic read to the first showing; later reads come only from the Read
        /// button.
        /// </summary>
        private bool isFirstShown = true;

        /// <summary>
        /// Signature used to pass the worker's event args to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void AsyncMethod(DrvCommWorkerEventArgs e);

        public DeviceInfoForm()
        {
            InitializeComponent();

            // The "(&R)" suffix makes Alt+R the access key; Save and Close get S and C the same
            // way.
            this.button_Read.Text = GetUiText("Read") + "(&R)";
            this.button_SaveToFile.Text = GetUiText("DeviceInfo_SaveToFile") + "(&S)";
            this.button_Close.Text = GetUiText("Close") + "(&C)";

            // The worker and its handlers are set up once per form, and every read reuses the same
            // worker.
            this.theReadWorker = new DeviceInfoReadWorker();
            this.theReadWorker.WorkStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_WorkStart);
            this.theReadWorker.TaskStart += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_TaskStart);
            this.theReadWorker.CommErrorRetry += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_CommErrorRetry);
            this.theReadWorker.HasException += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_HasException);
            this.theReadWorker.WorkEnd += new EventHandler<DrvCommWorkerEventArgs>(TheReadWorker_WorkEnd);

            this.Shown += new EventHandler(DeviceInfoForm_Shown);
            this.FormClosing += new FormClosingEventHandler(DeviceInfoForm_FormClosing);
        }

        public DriveProject SrvProject
        {
            get { return this.srvProject; }
            set { this.srvProject = value; }
        }

        /// <summary>
        /// Folder the save dialog opens in; the owner fills it on GetFilePath and reads it on
        /// SetFilePath.
        /// </summary>
        public string DefaultFilePath
        {
            get { return this.defaultFilePath; }
            set { this.defaultFilePath = value; }
        }

        #region Read

        private void DeviceInfoForm_Shown(object sender, EventArgs e)
        {
            if (this.isFirstShown)
            {
                this.isFirstShown = false;
                this.Read_Start();
            }
        }

        private void DeviceInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a read still running, so the form is not left waiting on updates it can no
            // longer show.
            if (this.theReadWorker.IsRunning)
            {
                this.theReadWorker.Stop();
            }
        }

        private void button_Read_Click(object sender, EventArgs e)
        {
            this.Read_Start();
        }

        private void Read_Start()
        {
            // Does nothing without a project, and a second click while reading is ignored instead
            // of starting an overlapping run.
            if (this.srvProject == null || this.theReadWorker.IsRunning)
            {
                return;
            }

            // A new data object per read, so nothing of an earlier read is shown again.
            this.theDeviceInfoData = new DeviceInfoData();

            DeviceInfoReadWorkerParameter param = new DeviceInfoReadWorkerParameter();
            param.DeviceSn = this.srvProject.DataMgr.CommSetInfo.DeviceSn;
            param.TheCommServer = DriveCommService.GetActiveCommServer();
            param.DrvInfo = this.srvProject.DrvInfo;
            param.Data = this.theDeviceInfoData;

            // Target serial, comm server and drive info are taken fresh at each start, so a
            // changed active connection is picked up on the next read.
            this.theReadWorker.Run(param);
        }

        private void TheReadWorker_WorkStart(object sender, DrvCommWorkerEventArgs e)
        {
            // BeginInvoke needs a created window handle, so events that arrive before the handle
            // exists or after disposal are dropped instead of throwing.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_WorkStart_Update), e);
            }
        }

        private void Read_WorkStart_Update(DrvCommWorkerEventArgs e)
        {
            this.button_Read.Enabled = false;
            // Save stays disabled until a read ends with data, so an empty or partial result can't
            // be saved.
            this.button_SaveToFile.Enabled = false;
            this.textBox_Info.Clear();
            this.ShowNote(GetUiText("DeviceInfo_Reading"), Color.RoyalBlue);
        }

        private void TheReadWorker_TaskStart(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_TaskStart_Update), e);
            }
        }

        /// <summary>
        /// Task 1 reads the identity block, tasks 2 and 3 the motor data of axis 1 and 2.
        /// </summary>
        private void Read_TaskStart_Update(DrvCommWorkerEventArgs e)
        {
            // Task 1 keeps the general reading note; motor tasks (ID 2 and up) switch it to the
            // motor note.
            if (e.Task != null && e.Task.ID > 1)
            {
                this.ShowNote(GetUiText("DeviceInfo_ReadingMotorInfo"), Color.RoyalBlue);
            }
        }

        private void TheReadWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_CommErrorRetry_Update), e);
            }
        }

        private void Read_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            // Shows the attempt count, for example "(2/3)" on the second of three tries.
            string msg = GetUiText("Comm_ErrorOccurRetry") + "（" + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";
            this.ShowNote(msg, Color.DarkOrange);
        }

        private void TheReadWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_HasException_Update), e);
            }
        }

        private void Read_HasException_Update(DrvCommWorkerEventArgs e)
        {
            string msg = GetUiText("Comm_HasException");
            if (e.ExceptionObject != null)
            {
                msg += " >> " + e.ExceptionObject.Message;
            }
            this.ShowNote(msg, Color.Red);
            // Read is enabled again here so the user can retry after a failure; Save stays
            // disabled.
            this.button_Read.Enabled = true;
        }

        private void TheReadWorker_WorkEnd(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncMethod(this.Read_WorkEnd_Update), e);
            }
        }

        private void Read_WorkEnd_Update(DrvCommWorkerEventArgs e)
        {
            this.button_Read.Enabled = true;

            // An empty buffer means the identity block was never read, so the list is not built
            // and Save stays disabled.
            if (this.theDeviceInfoData.BufferSize == 0)
            {
                this.ShowNote(GetUiText("DeviceInfo_ReadError"), Color.Red);
                return;
            }

            this.theInfoLines = this.BuildInfoLines(this.theDeviceInfoData);
            this.textBox_Info.Lines = this.theInfoLines.ToArray();
            this.button_SaveToFile.Enabled = true;
            // Clears the note with an empty text once the list is shown.
            this.ShowNote("", Color.RoyalBlue);
        }

        #endregion

        #region Info text

        /// <summary>
        /// Drive part from the identity words (Pn1325 version, Pn1333-1335 build date) and the drive
        /// info they match, then one line per motor parameter read for each axis.
        /// </summary>
        private List<string> BuildInfoLines(DeviceInfoData data)
        {
            List<string> lines = new List<string>();
            DriveInfo drvInfo = data.DrvInfo_Read;

            lines.Add("[" + GetUiText("DeviceInfo_DriveInfo") + "]");
            // Without a matching drive info the firmware and date lines are still printed from the
            // raw buffer, but no motor lines follow.
            if (drvInfo == null)
            {
                lines.Add(GetUiText("DeviceInfo_UndefinedModel"));
            }
            else
            {
                lines.Add(string.Format(GetUiText("DeviceInfo_Model"), drvInfo.VisibleModel));
                lines.Add(string.Format(GetUiText("DeviceInfo_ProductSeries"), drvInfo.Series));
                lines.Add(GetUiText("DeviceInfo_BusType") + "：" + drvInfo.BusType);
            }
            lines.Add(string.Format(GetUiText("DeviceInfo_FirmwareVersion"), PnValue(data, 1325)));
            // Year is printed as is, and month and day are zero-padded, for example 2023, 5 and 7
            // give "2023-05-07".
            lines.Add(GetUiText("DeviceInfo_BuildDate") + "：" + PnValue(data, 1333) + "-"
                + PnValue(data, 1334).ToString("00") + "-" + PnValue(data, 1335).ToString("00"));

            if (drvInfo != null)
            {
                this.AddMotorInfoLines(lines, drvInfo, data.MotorInfo, 0);
                // Only these two series add the second axis, read into MotorInfo2 under axis index
                // 1.
                if (drvInfo.IsLTS600Series() || drvInfo.IsLES600Series())
                {
                    this.AddMotorInfoLines(lines, drvInfo, data.MotorInfo2, 1);
                }
            }

            return lines;
        }

        private void AddMotorInfoLines(List<string> lines, DriveInfo drvInfo, MotorInfoBuffer buffer, int axisIndex)
        {
            DriveFeature feature = drvInfo.GetDriveFeature(axisIndex);
            // A section is written only for an axis whose feature exists, has motor configuration
            // enabled and has parameters in the buffer; otherwise the axis is left out silently.
            if (feature == null || !feature.MotorConfigEnabled || buffer.ParamCount == 0)
            {
                return;
            }
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null)
            {
                return;
            }

            lines.Add("");
            lines.Add("[" + GetUiText("DeviceInfo_MotorInfo") + (axisIndex > 0 ? " " + GetUiText("Axis2") : "") + "]");
            // The source register is Pn29 shifted by the axis base; with a base of 0 the line
            // reads "Pn29=" followed by the value read.
            lines.Add(string.Format(GetUiText("DeviceInfo_MotorDataSource"), "Pn" + (29 + feature.PnAddrBase).ToString() + "=" + buffer.MotorDataSource.ToString()));

            // Walks the motor definition in its own order and looks up each parameter by ID, so
            // parameters that were not read are skipped.
            int count = motor.GetParamCount();
            for (int i = 0; i < count; i++)
            {
                MotorParam param = motor.GetParamByIndex(i);
                if (param == null)
                {
                    continue;
                }
                MotorParamBuffer paramBuffer = buffer.GetParamByID(param.ID);
                if (paramBuffer == null)
                {
                    continue;
                }
                string value = MotorLibHelper.MotorParamValueText(param.DataType, paramBuffer.ReadBuffer, param.DataByteSize);
                lines.Add(param.Text + "：" + value + " " + param.Unit);
            }
        }

        /// <summary>
        /// Word of the identity block; the buffer holds Pn29 first, then Pn1300-1359.
        /// </summary>
        private static int PnValue(DeviceInfoData data, int pnAddr)
        {
            // Two bytes for the leading Pn29 word, then two per register; Pn1325 starts at byte 2
            // + 25 × 2 = 52.
            return BitConverter.ToUInt16(data.Buffer, 2 + (pnAddr - 1300) * 2);
        }

        #endregion

        #region Save

        private void button_SaveToFile_Click(object sender, EventArgs e)
        {
            // The owner may set DefaultFilePath from this handler before the dialog reads it.
            if (this.GetFilePath != null)
            {
                this.GetFilePath(this, new EventArgs());
            }

            FileForm dlg = new FileForm();
            dlg.Text = GetUiText("DeviceInfo_SaveToFile");
            dlg.FileName = GetUiText("DeviceInfoFile");
            dlg.FileFilter = GetUiText("DeviceInfoFile") + " (*.txt)|*.txt";
            dlg.FilePath = this.defaultFilePath;
            dlg.StartPosition = FormStartPosition.CenterParent;
            // On cancel nothing is saved and the folder is not passed back.
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            this.defaultFilePath = dlg.FilePath;
            if (this.SetFilePath != null)
            {
                this.SetFilePath(this, new EventArgs());
            }

            try
            {
                // Only VMException is caught here; the note shows the full path written or the
                // failure text.
                DeviceInfoFile.Save(dlg.FileFullName, this.theInfoLines);
                this.ShowNote(GetUiText("DeviceInfo_SaveToFileOK") + ": " + dlg.FileFullName, Color.DarkGreen);
            }
            catch (VMException ex)
            {
                this.ShowNote(GetUiText("DeviceInfo_SaveToFileFail") + ": " + ex.VMMessage, Color.Red);
            }
        }

        #endregion

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ShowNote(string message, Color color)
        {
            this.label_Note.ForeColor = color;
            this.label_Note.Text = message;
        }

        private string GetUiText(string name)
        {
            return LanguageManager.GetCommonString(name);
        }
    }
}
