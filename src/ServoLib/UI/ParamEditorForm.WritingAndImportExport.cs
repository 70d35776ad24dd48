using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using SourceGrid;
using SourceGrid.Cells;

using PortComm.Server;

using ServoLib.Data;
using ServoLib.Device;
using ServoLib.File;
using ServoLib.Project;
using ServoLib.UI.Device;
namespace ServoLib.UI
{
    public partial class ParamEditorForm : Form
    {
        #region Communication Codes

        /// <summary>
        /// Expected result code for a completed exchange: compared with a CommBuffer's Result after
        /// a group read, and with the model checker's CommResult before any communication starts.
        /// </summary>
        private const uint CommSuccess = 10000u;
        /// <summary>
        /// Code ReadBuffer returns after a write reply. Any other code makes WriteAGroupParameters
        /// record the parameter's address as a write error, and makes ResetDeviceSetting show an
        /// error.
        /// </summary>
        private const uint DeviceWriteSuccess = 10100u;
        /// <summary>
        /// Returned by Communication_Wait in place of a status when no reply is ready within its
        /// 10000 ms polling window.
        /// </summary>
        private const uint CommTimeoutError = 10300u;
        /// <summary>
        /// Shown through ShowCommErrorMessage when the drive info read from the device does not
        /// match the project's drive info.
        /// </summary>
        private const uint ModelMismatchError = 13000u;
        /// <summary>
        /// Status from ReadStatus meaning the device reply can be fetched with ReadBuffer;
        /// Communication_Wait polls until it sees it.
        /// </summary>
        private const uint ReadBufferComplete = 20013u;

        #endregion

        #region -Read Parameters Methods-

        // -----------------------------------------------------------------------
        // Read a Group of Parameters
        // -----------------------------------------------------------------------
        private void ReadAGroupParameters_Completed(EventArgs e)
        {
            // Each exit path below calls Communication_End exactly once, re-enabling the controls
            // that Communication_Start disabled.
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args == null) { Communication_End(); return; }
            // Cancelled is tested before Result is read, because
            // RunWorkerCompletedEventArgs.Result throws when the operation was cancelled.
            if (args.Cancelled) { Communication_End(); return; }
            
            CommBuffer commBuffer = args.Result as CommBuffer;
            if (commBuffer == null) { Communication_End(); return; }

            // Only a successful read updates the stored values and the view; any other code is
            // shown to the user through ShowCommErrorMessage.
            uint r = commBuffer.Result;
            if (r == CommSuccess)
            {                
                int groupIndex = (int)commBuffer.Tag;
                ReadAGroupParameters_Show(commBuffer, groupIndex);
            }
            else
            {
                ShowCommErrorMessage(r);
            }

            Communication_End();

            return;
        }

        private void ReadAGroupParameters_Show(CommBuffer buffer, int groupIndex)
        {
            if (buffer == null) { return; }
            
            // Update Data            
            ReadParameters_UpdateData(groupIndex, buffer);
            // The stored values are refreshed from the buffer first, then the group's view buffer
            // and grid are rebuilt from them in the current-value column.
            ParamGroupViewBuffer_Update(groupIndex, COL_CURVAL);

            // Show Group of Parameters
            ShowAGroupParameters(groupIndex, COL_CURVAL);
        }

        #endregion // Read a Group Parameters

        #region Write Parameters Methods

        // -----------------------------------------------------------------------
        // Write All Parameters
        // -----------------------------------------------------------------------
        private void WriteAllParameters_Start()
        {
            // Disables toolbar and grids first; the matching Communication_End comes from the
            // completion handler, or directly below when there is nothing to write.
            Communication_Start();

            if (!this.bgWorkerWriteAllParameters.IsBusy)
            {
                CommBuffer commBuffer = new CommBuffer();
                // A fresh buffer for each write, with its error-address list emptied so
                // HasWriteError reflects only this run.
                commBuffer.ClearWriteErrorAddress();
                // Packs every displayed group's writable setting values into the buffer here on
                // the UI thread, before the worker starts.
                WriteAllParameters_GenerateCommBuffer(commBuffer);

                // Nothing writable means no worker is started, so this path calls
                // Communication_End itself.
                if (!commBuffer.HasValidCommands()) { Communication_End(); return; }

                // The worker receives the buffer as its argument and hands the same object back as
                // its Result.
                this.bgWorkerWriteAllParameters.RunWorkerAsync(commBuffer);
            }
        }

        private void WriteAllParameters_GenerateCommBuffer(CommBuffer buffer)
        {
            // Groups follow paramsView.GroupsIndex order, and each group gets its own command list
            // and data buffer keyed by its index.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                WriteAGroupParameters_GenerateCommBuffer(buffer, groupIndex);
            }
        }

        private void WriteAllParameters_Cancel()
        {
            // CancelAsync only sets CancellationPending; WriteAllParameters checks it between
            // groups.
            if (this.bgWorkerWriteAllParameters.IsBusy)
            {
                this.bgWorkerWriteAllParameters.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread and must not touch controls; progress and completion reach the
        /// UI through BeginInvoke.
        /// </summary>
        private void bgWorkerWriteAllParameters_DoWork(object sender, DoWorkEventArgs e)
        {
            CommBuffer commBuffer = e.Argument as CommBuffer;
            if (commBuffer == null) { return; }

            WriteAllParameters(commBuffer);

            // Setting Cancel sends the completion handler down its cancelled path, where Result is
            // not read.
            if (this.bgWorkerWriteAllParameters.CancellationPending) { e.Cancel = true; }
            e.Result = commBuffer;
        }

        private void WriteAllParameters(CommBuffer buffer)
        {
            // One login is shared by all groups of this write and released after the loop, also
            // when the loop stops early on cancellation.
            CommServer commServer = DeviceComm.DriveCommService.GetActiveCommServer();

            uint commID = commServer.LogIn();

            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                if (this.bgWorkerWriteAllParameters.CancellationPending)
                {
                    break;
                }
                // Groups whose buffers hold no commands are skipped without touching the device.
                if (!buffer.HasValidCommands(groupIndex)) { continue; }
                WriteAGroupParameters(commServer, buffer, groupIndex, commID);
            }

            commServer.LogOut(commID);
        }

        private void bgWorkerWriteAllParameters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Queues the completion onto the form's UI thread; if the form has no handle or is
            // disposed, the completion is dropped.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncEventHandler(WriteAllParameters_Completed), new object[] { e });
            }
        }

        private void WriteAllParameters_Completed(EventArgs e)
        {
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args == null) { Communication_End(); return; }
            if (args.Cancelled) { Communication_End(); return; }

            CommBuffer commBuffer = args.Result as CommBuffer;
            if (commBuffer == null) { Communication_End(); return; }

            // The reboot check runs while the setting values are still in place, because
            // IsNeedRebootDevice decides from the setting values marked valid.
            CheckIfNeedRebootDevice(commBuffer.HasWriteError());
            // With write errors, the addresses collected by the worker go to both the clear and
            // the mark step; without errors, all setting values and all error marks are cleared.
            if (commBuffer.HasWriteError())
            {
                List<uint> errorList = commBuffer.GetWriteErrorAddressList();
                AllParameters_ClearSettingValue(errorList);
                AllParameters_MarkWriteErrorSettingValue(errorList);
            }
            else
            {
                AllParameters_ClearSettingValue();
                AllParameters_ClearSettingValueWriteErrorMark();
            }
                        
            ShowAllParameters(COL_SETVAL);
            // Starts a read-back of all parameters using the same buffer, then re-enables the
            // controls.
            ReadAllParameters_Start(commBuffer);
            Communication_End();

            return;
        }

        // -----------------------------------------------------------------------
        // Write A Group Parameters
        // -----------------------------------------------------------------------
        private void WriteAGroupParameters_Start(int groupIndex)
        {
            Communication_Start();

            if (!this.bgWorkerWriteAGroupParameters.IsBusy)
            {
                CommBuffer commBuffer = new CommBuffer();
                commBuffer.ClearWriteErrorAddress();
                // The group index is kept in Tag so the worker and the completion handler can find
                // the group's command list without other shared state.
                commBuffer.Tag = groupIndex;
                WriteAGroupParameters_GenerateCommBuffer(commBuffer, groupIndex);
                this.bgWorkerWriteAGroupParameters.RunWorkerAsync(commBuffer);
            }
        }

        private void WriteAGroupParameters_GenerateCommBuffer(CommBuffer buffer, int groupIndex)
        {
            // groupIndex is a position in the array of group types, and that type then selects the
            // group's data.
            uint[] groups = peData.GetGroupsType();
            uint groupType = groups[groupIndex];
            ParamGroupData groupData = peData.GetParamGroupData(groupType);

            uint[] paramsAddress = groupData.GetParamsAddress();
            uint bPn = 3u;
            uint paramCount = groupData.ParamCount;
            // Each command takes three slots in the command list: device serial, parameter
            // address, value length in bytes.
            CommCmdBuffer cmdBuffer = buffer.AddCommandList(groupIndex, bPn, paramCount);
            uint cmdCount = 0;
            // The data buffer allows four bytes per parameter, the size of the valueBuffer every
            // value passes through; values are packed back to back with no padding.
            CommDataBuffer dataBuffer = buffer.AddDataBuffer(groupIndex, paramCount * 4);
            uint paramAddress = 0;
            ParameterInfo paramInfo = null;
            int valueLength = 0;
            byte[] valueBuffer = new byte[4];
            bool isValidValue = false;

            int commCmdIndex = 0;
            int dataBufferIndex = 0;

            for (uint index = 0; index < paramCount; index++)
            {
                paramAddress = paramsAddress[index];
                // Only parameters with a valid setting value that are not read-only become
                // commands; the others leave no slot in either buffer.
                isValidValue = IsParamSettingValueValid(paramAddress) && (!IsParameterReadonly(paramAddress));
                if (!isValidValue) { continue; }

                paramInfo = GetParameterInfo(paramAddress);
                valueLength = ParamValueLength(paramInfo.DataType);
                // Example: if only addresses 100 (2 bytes) and 105 (4 bytes) qualify, the command
                // list becomes serial,100,2,serial,105,4, the data buffer holds 100's value in
                // bytes 0-1 and 105's in bytes 2-5, and CmdCount ends at 2.
                cmdBuffer.Items[commCmdIndex++] = srvProject.DataMgr.CommSetInfo.DeviceSn;
                cmdBuffer.Items[commCmdIndex++] = paramAddress;
                cmdBuffer.Items[commCmdIndex++] = (uint)valueLength;
                cmdCount++;

                // The stored setting value is copied into the scratch buffer, but only valueLength
                // bytes go into the data buffer, in the same order as the commands.
                GetParamSettingValue(paramAddress, valueBuffer);
                Array.Copy(valueBuffer, 0, dataBuffer.Items, dataBufferIndex, valueLength);
                dataBufferIndex += valueLength;
            }

            // CmdCount counts only the commands written, so the unused tail slots of both buffers
            // are never sent.
            cmdBuffer.CmdCount = cmdCount;
            cmdBuffer.CmdIndex = 0;
        }

        private void WriteAGroupParameters_Cancel()
        {
            if (this.bgWorkerWriteAGroupParameters.IsBusy)
            {
                this.bgWorkerWriteAGroupParameters.CancelAsync();
            }
        }

        private void bgWorkerWriteAGroupParameters_DoWork(object sender, DoWorkEventArgs e)
        {
            CommBuffer commBuffer = e.Argument as CommBuffer;
            // A missing buffer is reported as cancelled so the completion handler does not read
            // Result.
            if (commBuffer == null) { e.Cancel = true; return; }

            // Write A Group of Parameters            
            CommServer commServer = DeviceComm.DriveCommService.GetActiveCommServer();

            // Login, write and logout of one group all happen on the worker thread; commID is
            // cleared after logout.
            uint commID = commServer.LogIn();
            WriteAGroupParameters(commServer, commBuffer, (int)commBuffer.Tag, commID);
            commServer.LogOut(commID);
            commID = 0;

            if (this.bgWorkerWriteAGroupParameters.CancellationPending) { e.Cancel = true; }
            e.Result = commBuffer;
        }

        private void WriteAGroupParameters(CommServer commServer, CommBuffer buffer, int groupIndex, uint commID)
        {
            if (commServer == null) { return; }

            CommCmdBuffer cmdBuffer = buffer.GetCommandList(groupIndex);
            uint cmdCount = cmdBuffer.CmdCount;
            CommDataBuffer dataBuffer = buffer.GetDataBuffer(groupIndex);

            // params_id receives one command triple and its fourth slot stays 0. params_value is a
            // 100-byte scratch area, and each command fills only its own length.
            uint[] params_id = new uint[4] { 0, 0, 0, 0 };
            byte[] params_value = new byte[100];
            // errorCode also ends up in buffer.Result after the loop: the last command's code, or
            // 0 when there are no commands. Completion judges success from the recorded error
            // addresses instead.
            uint errorCode = 0;
            byte[] result = new byte[4];

            // Report Begin Write A Group of Parameters
            ProgressEventArgs progressEventArgs = new ProgressEventArgs(groupIndex, 0, 0, (int)cmdCount);
            // PrgsValue 0 tells the UI handler to reset the bar to the range 0..cmdCount and to
            // set the progress text.
            WriteAGroupParameters_BeginInvoke_UpdateProgress(progressEventArgs);

            int dataBufferIndex = 0;

            for (uint index = 0; index < cmdCount; index++)
            {
                if (this.bgWorkerWriteAGroupParameters.CancellationPending) { break; }

                // Command index times three gives the start of its triple. The data offset
                // advances by each command's length, which matches the packing order used when the
                // buffer was built.
                Array.Copy(cmdBuffer.Items, index * 3, params_id, 0, 3);
                Array.Copy(dataBuffer.Items, dataBufferIndex, params_value, 0, params_id[2]);
                dataBufferIndex += (int)params_id[2];

                commServer.WritePn(commID, params_id, params_value);
                // Blocks this worker thread until the device reports a reply or 10000 ms pass.
                errorCode = Communication_Wait(commServer, commID);
                // A parameter counts as written only when a reply arrives and ReadBuffer returns
                // DeviceWriteSuccess. A timeout or any other code records its address, and the
                // loop goes on with the next parameter.
                if (errorCode == ReadBufferComplete)
                {
                    errorCode = commServer.ReadBuffer(commID, (uint)result.Length, result);
                    if (errorCode != DeviceWriteSuccess)
                    {
                        buffer.RecordWriteErrorAddress(params_id[1]);
                    }
                }
                else
                {
                    buffer.RecordWriteErrorAddress(params_id[1]);
                }
                
                // Report One Parameter Value writed
                progressEventArgs.PrgsValue = (int)index + 1;
                // Progress is reported after every command, whether it failed or not, as index+1
                // out of cmdCount, posting the same args object each time.
                WriteAGroupParameters_BeginInvoke_UpdateProgress(progressEventArgs);
            }

            // Update Result
            buffer.Result = errorCode;
        }

        private void WriteAGroupParameters_BeginInvoke_UpdateProgress(EventArgs e)
        {
            // Progress updates are posted to the UI thread and dropped once the form has no handle
            // or is disposed.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncEventHandler(WriteAGroupParameters_UpdateProgress), new object[] { e });
            }
        }

        private void WriteAGroupParameters_UpdateProgress(EventArgs args)
        {
            ProgressEventArgs e = args as ProgressEventArgs;
            if (e == null) { return; }
            
            if (e.PrgsValue == 0)
            {
                // The text joins the localized "Write" string, the group's name and the quoted
                // setting-value label; groupNames is indexed by the same group index as the
                // buffer.
                string progressText = GetCommonString("Write")
                                            + groupNames[e.groupIndex]
                                            + "\"" + GetCommonString("ParamSettingValue") + "\"";

                ResetProgressIndicator(e.Minimum, e.Maximum, e.PrgsValue);
                SetProgressText(progressText);
            }
            else
            {
                UpdateProgressIndicator(e.PrgsValue);
            }
        }

        private void bgWorkerWriteAGroupParameters_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(new AsyncEventHandler(WriteAGroupParameters_Completed), new object[] { e });
            }
        }

        private void WriteAGroupParameters_Completed(EventArgs e)
        {
            RunWorkerCompletedEventArgs args = e as RunWorkerCompletedEventArgs;
            if (args == null) { Communication_End(); return; }
            if (args.Cancelled) { Communication_End(); return; }

            CommBuffer commBuffer = args.Result as CommBuffer;
            if (commBuffer == null) { Communication_End(); return; }

            int groupIndex = (int)commBuffer.Tag;
            // As with all parameters, the reboot check reads the setting values before they are
            // cleared, here only for this group.
            CheckIfNeedRebootDevice(groupIndex, commBuffer.HasWriteError());
            if (commBuffer.HasWriteError())
            {
                List<uint> errorList = commBuffer.GetWriteErrorAddressList();                
                AGroupParameters_ClearSettingValue(groupIndex, errorList);
                AGroupParameters_MarkWriteErrorSettingValue(groupIndex, errorList);
            }
            else
            {
                AGroupParameters_ClearSettingValue(groupIndex);
                AGroupParameters_ClearSettingValueWriteErrorMark(groupIndex);
            }
                        
            ShowAGroupParameters(groupIndex, COL_SETVAL);
            // Communication_End is not called on this path, so the controls stay disabled while
            // the group read-back started here runs.
            ReadAGroupParameters_Start(groupIndex, commBuffer);
            return;
        }

        #endregion // Write Parameters Methods

        #region Utilities

        // -----------------------------------------------------------------------
        // Optimize Comm-Buffer
        // Merge Continuous Block Commands
        // -----------------------------------------------------------------------
        private void CommBuffer_Optimize(CommBuffer buffer, int groupIndex)
        {
            // Rewrites a group's command list in place so that commands for adjacent addresses
            // become one longer command.
            CommCmdBuffer cmdBuffer = buffer.GetCommandList(groupIndex);
            uint cmdCount = cmdBuffer.CmdCount;
            // An empty list is left untouched; past this point at least one command exists to seed
            // the output.
            if (cmdCount < 1) { return; }

            uint[] cmdsIn = cmdBuffer.Items;
            // Merged commands are capped at 100 bytes, the same size as the params_value buffer in
            // WriteAGroupParameters.
            uint blockSizeMax = 100;
            uint[] cmd = new uint[3] { 0, 0, 0 };
            uint merge = 0;
            uint[] cmdsOut = new uint[cmdCount * 3];
            uint index = 0;

            Array.Copy(cmdsIn, index * 3, cmd, 0, 3);
            index++;
            Array.Copy(cmd, 0, cmdsOut, merge * 3, 3);

            uint[] next = new uint[3];
            while (index < cmdCount)
            {
                Array.Copy(cmdsIn, index * 3, next, 0, 3);
                // Addresses count 16-bit words while lengths count bytes, so a command ends at
                // address + length/2. Example: (serial,100,4) followed by (serial,102,2) merges
                // into (serial,100,6); a following (serial,110,2) starts a new command. Only the
                // address and length fields are compared.
                if ((cmd[1] + cmd[2] / 2 == next[1]) && (cmd[2] + next[2] <= blockSizeMax))
                {
                    cmd[2] += next[2];
                    Array.Copy(cmd, 0, cmdsOut, merge * 3, 3);
                }
                else
                {
                    // No merge: the next command becomes the one being grown and is written to the
                    // next output slot.
                    Array.Copy(next, cmd, 3);
                    merge++;
                    Array.Copy(cmd, 0, cmdsOut, merge * 3, 3);
                }
                index++;
            }
            uint count = merge + 1;
            // The data buffer is left as it is: values were packed in command order, so a merged
            // command's bytes are already contiguous.
            Array.Copy(cmdsOut, cmdBuffer.Items, count * 3);
            cmdBuffer.CmdCount = count;            
        }

        #endregion
                                        
        #region -Private Methods-

        #region -Communication-

        /// <summary>
        /// Disables toolbar and grids for the length of an exchange; each operation is meant to
        /// finish with Communication_End.
        /// </summary>
        private void Communication_Start()
        {
            Toolbar_UpdateButtonsState(false);
            ParametersGrids_UpdateState(false);
        }

        // -----------------------------------------------------------------------
        // Wait Communication End
        // -----------------------------------------------------------------------
        private uint Communication_Wait(CommServer commServer, uint commID)
        {
            // Polls ReadStatus in a tight loop with no sleep between calls, on whatever thread
            // calls this method.
            uint errorCode = 0;
            int tickBegin = Environment.TickCount;
            int tickTimeout = 10000; 
            while (true)
            {
                errorCode = commServer.ReadStatus(commID);
                if (errorCode == ReadBufferComplete) { break; }

                // Environment.TickCount counts milliseconds and wraps around; the int subtraction
                // still gives the elapsed time across a wrap.
                if (Environment.TickCount - tickBegin > tickTimeout)
                {
                    errorCode = CommTimeoutError;
                    break;
                }
            }//while

            return errorCode;            
        }

        // -----------------------------------------------------------------------        
        // End Communication
        // Enable Form contorol, Clear Progress information
        // -----------------------------------------------------------------------        
        private void Communication_End()
        {
            // Can run from a queued completion after the form has closed; a disposed form is left
            // alone.
            if (this.IsDisposed) { return; }

            ResetProgressIndicator(0, 0, 0);
            SetProgressText("");

            ParametersGrids_UpdateState(true);
            Toolbar_UpdateButtonsState(true);

            // These run after Toolbar_UpdateButtonsState(true) so that the write and clear buttons
            // end up enabled only when there are setting values to write. In the reverse order
            // they would stay enabled in every case.
            WriteAllParameters_UpdateButtonState();
            WriteAGroupParameters_UpdateButtonState();
        }

        private void Communication_Cancel()
        {
            // Requests cancellation of all four operations; the two write cancels act only on a
            // running worker.
            WriteAllParameters_Cancel();
            WriteAGroupParameters_Cancel();

            ReadAllParameters_Cancel();
            ReadAGroupParameters_Cancel();
        }

        /// <summary>
        /// Outcomes: reboot needed with errors shows ValidAfterReboot_HasWriteError, reboot needed
        /// without errors shows ValidAfterReboot, no reboot with errors shows
        /// DoNotNeedReboot_HasWriteError, and no reboot without errors shows nothing.
        /// </summary>
        private void CheckIfNeedRebootDevice(bool hasWriteError)
        {
            if (IsNeedRebootDevice())
            {
                string msg = hasWriteError ? GetCommonString("ValidAfterReboot_HasWriteError") : GetCommonString("ValidAfterReboot");
                ShowMessageBox(msg, MessageIcon.Information, MessageBoxButtons.OK);
            }
            else
            {
                if (hasWriteError) // All Parameters write error
                {
                    string msg = GetCommonString("DoNotNeedReboot_HasWriteError");
                    ShowMessageBox(msg, MessageIcon.Information, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Same messages as the all-parameters overload, but the reboot test looks only at this
        /// group.
        /// </summary>
        private void CheckIfNeedRebootDevice(int groupIndex, bool hasWriteError)
        {
            if (IsNeedRebootDevice(groupIndex))
            {
                string msg = hasWriteError ? GetCommonString("ValidAfterReboot_HasWriteError") : GetCommonString("ValidAfterReboot");
                ShowMessageBox(msg, MessageIcon.Information, MessageBoxButtons.OK);
            }
            else
            {
                if (hasWriteError) // A Group of Parameters write error
                {
                    string msg = GetCommonString("DoNotNeedReboot_HasWriteError");
                    ShowMessageBox(msg, MessageIcon.Information, MessageBoxButtons.OK);
                }
            }
        }

        private bool IsNeedRebootDevice()
        {
            bool needReboot = false;
            // Stops at the first displayed group that needs a reboot.
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                if (IsNeedRebootDevice(groupIndex))
                {
                    needReboot = true;
                    break;
                }
            }
            return needReboot;
        }

        private bool IsNeedRebootDevice(int groupIndex)
        {
            uint[] groups = peData.GetGroupsType();
            ParamGroupData groupData = peData.GetParamGroupData(groups[groupIndex]);

            uint[] paramList = groupData.GetParamsAddress();
            ParameterInfo paramInfo = null;
            bool isValidValue = false;
            bool needReboot = false;
            foreach (uint paramAddress in paramList)
            {
                // Only parameters with a valid setting value are considered, and a single one
                // whose ValidTime equals VALID_REBOOT is enough.
                isValidValue = IsParamSettingValueValid(paramAddress);
                if (!isValidValue) { continue; }

                paramInfo = GetParameterInfo(paramAddress);
                if (paramInfo.ValidTime == VALID_REBOOT)
                {
                    needReboot = true;
                    break;
                }
            }

            return needReboot;
        }

        #endregion // Communication

        #region -Export Methods-

        private void buttonItemExport_Click(object sender, EventArgs e)
        {
            FileForm fileForm = new FileForm();
            // The dialog defaults to the form's title as the file name, and to the recent path or
            // the project work path.
            fileForm.Text = this.Text + " - " + textExport;
            fileForm.FileName = this.Text;
            fileForm.FileFilter = textPedFileFilter;
            fileForm.FilePath = GetRecentWorkPath();
            // The check callback runs inside the dialog before it accepts a file name.
            fileForm.AttachCheckFileNameMethod(new FileForm.CheckMethod(Export_CheckFileName));
            fileForm.StartPosition = FormStartPosition.CenterScreen;
            DialogResult dr = fileForm.ShowDialog(this);
            if (dr != DialogResult.OK) { return; }

            string fileFullName = fileForm.FileFullName;
            // Export data is built in a fixed 64000-byte buffer. GenerateExportData returns how
            // many bytes it filled, and only that count is saved, together with the drive's
            // internal ID.
            byte[] buffer = new byte[64000];
            int bytes = GenerateExportData(buffer);            
            try
            {
                ServoFileHelper.SaveEx(fileFullName, buffer, bytes, srvProject.DrvInfo.InternalID);
                string msg = textExportOK + "\n" + fileFullName;
                ShowMessageBox(msg, MessageIcon.Success, MessageBoxButtons.OK);
            }
            catch (Exception ex)
            {
                string msg = textExportFail + "\n" + ex.Message;
                ShowErrorMessage(msg);
            }

            // The recent path is updated after the try block, so it moves to the chosen folder
            // even when saving failed.
            string newPath = Path.GetDirectoryName(fileFullName);
            SetRecentWorkPath(newPath);
        }

        private bool Export_CheckFileName(string fileName, FileForm parent)
        {
            // A file name that does not exist yet is accepted at once.
            if (!System.IO.File.Exists(fileName)) { return true; }

            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string msg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            try
            {
                // Opening for read raises IOException when another process holds the file; that
                // case is reported as not overwritable instead of asking to overwrite.
                FileStream fs = fileInfo.OpenRead(); // check occupied
                if (fs != null)
                {
                    fs.Close();
                }

                string msg = GetCommonString("WhetherOverwriteFile") + "\n" + fileName;
                // Only an explicit Yes accepts overwriting the existing file.
                DialogResult dr = parent.ShowQuestion(msg);
                if (dr == DialogResult.Yes) { return true; }
                return false;
            }
            catch (IOException)
            {
                string msg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }
        }

        private int GenerateExportData(byte[] data)
        {
            // Index List
            IndexListRecord indexList = new IndexListRecord();
            // Param Editor
            ParamEditorRecord paramEditor = new ParamEditorRecord();
            // Each writer call takes the current position and returns the position after what it
            // wrote, so pos ends as the total byte count.
            int pos = 0;

            // Index List Head
            pos = indexList.CreateHead(data, pos);

            // Record Index List Head            
            uint[] indexListHead = new uint[2] { 1, 32 };
            pos = indexList.AddRecordIndexListHead(data, pos, indexListHead);

            // Parameter Count = ParaCount + GroupCount + 2            
            uint paramCount = peData.GetParamCount();
            // Example: 200 parameters in 10 groups give (200 + 10 + 2) * 32 = 6784, stored as the
            // third value of the single index item.
            uint dataLength = (paramCount + peData.GroupCount + 2) * 32;
            uint[] istItem = new uint[3] { 
                4u, 
                96u, 
                dataLength };
            pos = indexList.AddRecordIndexItem(data, pos, istItem);
                        
            // Param Editor Head
            pos = paramEditor.GenerateHead(data, pos);
            // The editor data follows its head; ParseImportParamEditorData reads all parts back in
            // the same order.
            pos = paramEditor.GenerateData(data, pos, peData);

            return pos;
        }
        #endregion

        #region -Import Methods-
        private void buttonItemImport_Click(object sender, EventArgs e)
        {
            FileForm fileForm = new FileForm();
            fileForm.Text = this.Text + " - " + textImport;
            fileForm.FileName = "";
            fileForm.FileFilter = textPedFileFilter;
            fileForm.FilePath = GetRecentWorkPath();
            fileForm.AttachCheckFileNameMethod(new FileForm.CheckMethod(Import_CheckFileName));
            fileForm.StartPosition = FormStartPosition.CenterScreen;
            DialogResult dr = fileForm.ShowDialog(this);
            if (dr != DialogResult.OK) { return; }

            string fileFullName = fileForm.FileFullName;
            // The load buffer has the same fixed size as the export buffer.
            byte[] importData = new byte[64000];
            try
            {
                byte[] addtion = new byte[8];
                ServoFileHelper.LoadEx(
                    fileFullName,
                    importData,
                    addtion);

                // Parsing writes the imported values into peData, so the success message and the
                // grid refresh come only when both loading and parsing did not throw.
                ParseImportParamEditorData(importData);

                string msg = textImportOK + "\n" + fileFullName;
                ShowMessageBox(msg, MessageIcon.Success, MessageBoxButtons.OK);
                ParamsValueData_Show();
            }
            catch (Exception ex)
            {
                string msg = textImportFail + "\n" + ex.Message;
                ShowErrorMessage(msg);
            }

            // As with export, the recent path is updated even when the import failed.
            string newPath = Path.GetDirectoryName(fileFullName);
            SetRecentWorkPath(newPath);
        }

        private bool Import_CheckFileName(string fileName, FileForm parent)
        {
            if (!System.IO.File.Exists(fileName))
            {
                string msg = GetCommonString("FileNotExist") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            // The extension check runs before the file is opened.
            if (!IsPedFile(fileName))
            {
                string msg = GetCommonString("UnsupportedFile") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string msg = GetCommonString("ReadFileInfoFail") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }

            try
            {
                // A successful open and close only shows that the file is not locked; its content
                // is checked later by parsing.
                FileStream fs = fileInfo.OpenRead();
                if (fs != null)
                {
                    fs.Close(); // Check Occupied
                }
                return true;
            }
            catch (IOException)
            {
                string msg = GetCommonString("CanNotOpenOccupiedFile") + "\n" + fileName;
                parent.ShowWarningMessage(msg);
                return false;
            }
        }

        private bool IsPedFile(string fileName)
        {
            string fileExt = Path.GetExtension(fileName);
            // string.Equals here is ordinal and case-sensitive, so only a lowercase ".ped"
            // extension passes and "DATA.PED" is rejected.
            return string.Equals(fileExt, ".ped");
        }

        private void ParseImportParamEditorData(byte[] data)
        {
            IndexListRecord indexList = new IndexListRecord();
            ParamEditorRecord paramEditor = new ParamEditorRecord();

            // Positions chain through the parsers in the order GenerateExportData wrote the
            // records: file head, index-list head, index item, editor head, then data.
            int pos = 0;

            uint[] headInfo = new uint[8];
            pos = indexList.ParseRecordHead(
                    data,
                    pos,
                    headInfo);

            uint[] idxListHeadInfo = new uint[8];
            pos = indexList.ParseRecordIndexListHead(
                    data,
                    pos,
                    idxListHeadInfo);

            uint[] idxListItemInfo = new uint[8];
            pos = indexList.ParseRecordIndexItem(
                    data,
                    pos,
                    idxListItemInfo);

            uint[] headInfo2 = new uint[8];
            pos = paramEditor.ParseRecordHead(
                    data,
                    pos,
                    headInfo2);

            // The parsed values land in peData, and the project is then marked dirty so the import
            // counts as an unsaved change.
            paramEditor.Bakup_ParseData(data, pos, peData);            
            SetDirtyFlag();
        }
        #endregion

        #region -Path-

        private void SetRecentWorkPath(string recentPath)
        {
            srvProject.UserPreference.SetRecentPath(recentPath);
        }

        private string GetRecentWorkPath()
        {
            // Falls back to the project's work path when no recent path is stored or the stored
            // folder no longer exists.
            string recentPath = srvProject.UserPreference.GetRecentPath();
            bool isValid = (!string.IsNullOrEmpty(recentPath));
            if (isValid)
            {
                isValid = Directory.Exists(recentPath);
            }

            if (!isValid)
            {
                recentPath = srvProject.FileMgr.Workpath;
            }
            return recentPath;
        }
        #endregion

        #region -State Ctrol-

        private void Toolbar_UpdateButtonsState(bool enable)
        {
            // Covers the buttons that start an exchange or a file operation; the clear buttons are
            // set by the state methods below.
            buttonItemReadAllParams.Enabled = enable;
            buttonItemWriteAllParams.Enabled = enable;
            buttonItemWriteAGroupParams.Enabled = enable;
            buttonItemResetDevice.Enabled = enable;
            buttonItemImport.Enabled = enable;
            buttonItemExport.Enabled = enable;
        }

        private void WriteAllParameters_UpdateButtonState()
        {
            // Write-all and clear-all are enabled only while at least one displayed group holds a
            // valid setting value.
            bool isValid = AllParameters_HasValidSettingValue();
            buttonItemWriteAllParams.Enabled = isValid;
            buttonItemClearAllSettingValue.Enabled = isValid;
        }

        private void WriteAGroupParameters_UpdateButtonState()
        {
            // Uses the group shown in the current tab.
            int groupIndex = paramsView.CurrentGroup;
            bool isValid = AGroupParameters_HasValidSettingValue(groupIndex);
            buttonItemWriteAGroupParams.Enabled = isValid;
            buttonItemClearAGroupSettingValue.Enabled = isValid;
        }

        private void ParametersGrids_UpdateState(bool enable)
        {
            // Disables the tab control and every grid so values cannot be edited during an
            // exchange.
            superTabControlParams.Enabled = enable;
            foreach (DataGridViewEx grid in grids)
            {
                grid.Enabled = enable;
            }
        }

        private bool AllParameters_HasValidSettingValue()
        {
            bool isValid = false;
            foreach (int groupIndex in paramsView.GroupsIndex)
            {
                if (AGroupParameters_HasValidSettingValue(groupIndex))
                {
                    isValid = true;
                    break;
                }
            }
            return isValid;
        }

        private bool AGroupParameters_HasValidSettingValue(int groupIndex)
        {
            bool isValid = false;
            uint[] groups = peData.GetGroupsType();
            ParamGroupData groupData = peData.GetParamGroupData(groups[groupIndex]);
            uint[] paramList = groupData.GetParamsAddress();
            foreach (uint paramAddress in paramList)
            {
                if (IsParamSettingValueValid(paramAddress))
                {
                    isValid = true;
                    break;
                }
            }

            return isValid;
        }

        #endregion

        #region -Event process-
        // -----------------------------------------------------------------------
        // Read All Parameters
        // -----------------------------------------------------------------------
        private void buttonItemReadAllParameters_Click(object sender, EventArgs e)
        {
            // Read, write and reset requests all go through the model check first, and the id
            // picks the action that starts once it passes.
            CheckModelToComm(ReadAll);
        }
        // -----------------------------------------------------------------------
        // Write All Parameters
        // -----------------------------------------------------------------------
        private void buttonItemWriteAllParameters_Click(object sender, EventArgs e)
        {
            CheckModelToComm(WriteAll);
        }
        // -----------------------------------------------------------------------
        // Write A Group Parameters
        // -----------------------------------------------------------------------
        private void buttonItemWriteAGroupParameters_Click(object sender, EventArgs e)
        {
            CheckModelToComm(WriteAGroup);
        }

        private void buttonItemReset_Click(object sender, EventArgs e)
        {
            string msg = GetCommonString("EnsureBeforeReset");
            // The reset is requested only after the user confirms with Yes.
            if (DialogResult.Yes != ShowQuestion(msg, MessageBoxButtons.YesNo))
            {
                return;
            }
            CheckModelToComm(ResetDevice);
        }

        private void ResetDeviceSetting()
        {
            // Unlike the writes, this exchange runs on the calling thread, which is the UI thread
            // reached through BeginInvoke after the model check.
            Communication_Start();
            CommServer commServer = DeviceComm.DriveCommService.GetActiveCommServer();
            uint commID = commServer.LogIn();

            // A single command in the same layout as the write triples: device serial, address 3,
            // length 2, and a fourth slot of 0; the value bytes are 1 and 0.
            uint[] params_id = new uint[4] { srvProject.DataMgr.CommSetInfo.DeviceSn, 
                                             3u, 2, 0};
            byte[] params_value =  new byte[2]{1,0};
            commServer.WritePn(commID, params_id, params_value);

            uint errorCode = Communication_Wait(commServer, commID);
            // Without a reply within the timeout, errorCode stays CommTimeoutError and is shown as
            // an error below.
            if (errorCode == ReadBufferComplete)
            {
                byte[] result = new byte[4];
                errorCode = commServer.ReadBuffer(commID, (uint)result.Length, result);
            }

            commServer.LogOut(commID);
            commID = 0;

            if (errorCode != DeviceWriteSuccess)
            {
                ShowCommErrorMessage(errorCode);
            }
            else
            {
                string msg = GetCommonString("ResetAfterReboot");
                ShowMessageBox(msg, MessageIcon.Information, MessageBoxButtons.OK);
            }         
       
            Communication_End();
        }

        // -----------------------------------------------------------------------    
        // Set Text of Progress Bar Indicator
        // -----------------------------------------------------------------------
        private void SetProgressText(string text)
        {
            progressBar.Text = text;
        }

        // -----------------------------------------------------------------------    
        // Set Value of Progress Bar Indicator
        // -----------------------------------------------------------------------        
        private void UpdateProgressIndicator(int val)
        {
            progressBar.Value = val;
        }

        // -----------------------------------------------------------------------
        // Set Range, Value of Progress Bar
        // -----------------------------------------------------------------------        
        private void ResetProgressIndicator(int min, int max, int val)
        {
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            progressBar.Value = val;
        }

        // -----------------------------------------------------------------------
        // Clear All Setting Value of All Parameters
        // -----------------------------------------------------------------------
        private void buttonItemClearAllSettingValue_Click(object sender, EventArgs e)
        {
            // Clears the stored setting values, then redraws the grids from the data.
            ClearAllSettingValue();
            ParamsValueData_Show();
        }

        // -----------------------------------------------------------------------
        // Clear Setting Value of A Group Parameters
        // -----------------------------------------------------------------------
        private void buttonItemClearAGroupSettingValue_Click(object sender, EventArgs e)
        {
            uint[] groupsType = peData.GetGroupsType();
            // Only the group shown in the current tab is cleared; a group type without data does
            // nothing.
            uint groupType = groupsType[paramsView.CurrentGroup];
            ParamGroupData groupData = peData.GetParamGroupData(groupType);
            if (groupData != null)
            {
                groupData.ClearAllSettingValue();
                ParamsValueData_Show();
            }
        }
        #endregion        

        #region -Check Model-
        private void ModelChecker_Initialize()
        {
            // Must run before any CheckModelToComm call, which uses modelChecker.
            modelChecker = new ModelChecker();
            modelChecker.CheckCompleted += new EventHandler(ModelChecker_CheckCompleted);
            // ModelCheckMethod is the delegate posted with BeginInvoke when a check completes.
            ModelCheckMethod = new AsyncMethod(CheckModelBeforeComm);
        }

        private void ModelCheck_Cancel()
        {
            modelChecker.Cancel();
        }

        ///<summary> Called before a comm </summary>
        private void CheckModelToComm(int id)
        {
            // Controls are disabled for the check itself. On failure CheckModelBeforeComm
            // re-enables them; on success the started operation continues with them disabled.
            Communication_Start();

            ModelCheckerParam param = new ModelCheckerParam();
            param.Id = id;
            param.CommSvr = DeviceComm.DriveCommService.GetActiveCommServer();
            param.DeviceSn = srvProject.DataMgr.CommSetInfo.DeviceSn;
            param.RefDrvInfo = srvProject.DrvInfo;
            // The param object comes back in the completion event args, carrying the check's
            // result and the drive info read from the device.
            modelChecker.Start(param);
        }

        private void ModelChecker_CheckCompleted(object sender, EventArgs e)
        {
            // Moves handling of the check result onto the UI thread; it is dropped if the form has
            // no handle or is disposed.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(ModelCheckMethod, new object[] { e });
            }
        }

        private void CheckModelBeforeComm(EventArgs e)
        {
            ModelCheckerEventArgs arg = e as ModelCheckerEventArgs;
            if (arg == null) { return; }
            ModelCheckerParam param = arg.Param;
            // A communication failure is reported first; only with CommSuccess is the returned
            // drive info compared with the project's.
            if (param.CommResult != CommSuccess)
            {
                ShowCommErrorMessage(param.CommResult);
                Communication_End();
            }
            else if (!param.RefDrvInfo.Match(param.DrvInfo))
            {
                ShowCommErrorMessage(ModelMismatchError);
                Communication_End();
            }
            else
            {
                StartCommAfterModelCheck(param.Id);
            }
        }

        private void StartCommAfterModelCheck(int id)
        {
            // An id other than the four listed starts nothing.
            switch (id)
            {
                case ReadAll: ReadAllParameters_Start(); break;
                case WriteAll: WriteAllParameters_Start(); break;
                case WriteAGroup: WriteAGroupParameters_Start(paramsView.CurrentGroup); break;
                case ResetDevice: ResetDeviceSetting(); break;
            }
        }
        #endregion

        #region -Data-
        private void SetDirtyFlag()
        {
            srvProject.SetDirtyFlag();
        }

        // -----------------------------------------------------------------------
        // Update Value of Parameters
        // -----------------------------------------------------------------------
        private void ParamsValue_Update(uint address, uint length, byte[] buffer)
        {
            ParameterInfo paramInfo;
            int valueLength = 0;
            byte[] valueBuffer = new byte[4];

            // Walks a raw block read from consecutive addresses; addresses count 16-bit words and
            // pos counts bytes. Example with address 100 and length 8: a 4-byte parameter at 100
            // takes bytes 0-3 and moves to 102, an unused 102 skips bytes 4-5, and a 2-byte
            // parameter at 103 takes bytes 6-7 and ends the walk.
            int pos = 0;
            while (pos < (int)length)
            {
                paramInfo = GetParameterInfo(address);
                if (paramInfo == null) // Some address is not used
                {
                    pos += 2; // 16 bits => 2 bytes
                    address++;
                    continue; // Skip this item
                }

                valueLength = ParamValueLength(paramInfo.DataType);
                Array.Copy(buffer, pos, valueBuffer, 0, valueLength);
                ParamValueData_Update(address, valueBuffer);
                pos += valueLength;
                address += (uint)(valueLength / 2); // 16 bits => 2 bytes
            }
        }

        private void ParamValueData_Update(uint address, byte[] paramValue)
        {
            ParamData paramData = peData.GetParamData(address);
            if (paramData != null)
            {
                // Copies the parameter's own length and marks both the parameter and its current
                // value valid; an unknown address is ignored.
                Array.Copy(paramValue, paramData.ParamValue, paramData.Length);
                paramData.Valid = 1;            // set valid
                paramData.ParamValueValid = 1;  // set valid
            }
        }

        // -----------------------------------------------------------------------
        // Internal Setting Value
        // -----------------------------------------------------------------------        
        private void SetParamSettingValue(uint paramAddress, byte[] buffer)
        {
            ParamData paramData = peData.GetParamData(paramAddress);
            if (paramData != null)
            {
                // Stores the value as a pending setting value; SettingValueValid is the flag that
                // the write, reboot and button-state checks look for.
                Array.Copy(buffer, paramData.SettingValue, paramData.Length);
                paramData.SettingValueValid = 1;
            }
        }

        // -----------------------------------------------------------------------
        // Internal Setting Value
        // -----------------------------------------------------------------------        
        private void GetParamSettingValue(uint paramAddress, byte[] buffer)
        {
            ParamData paramData = peData.GetParamData(paramAddress);
            if (paramData != null)
            {
                // Copies Length bytes into the caller's buffer; an unknown address leaves the
                // buffer unchanged.
                Array.Copy(paramData.SettingValue, buffer, paramData.Length);
            }
        }

        private void SetParamSettingValueValid(uint paramAddress, bool isValid)
        {
            ParamData paramData = peData.GetParamData(paramAddress);
            if (paramData != null)
            {
                // Sets or clears only the validity flag and leaves the stored setting bytes
                // unchanged.
                paramData.SettingValueValid = (uint)(isValid ? 1 : 0);
            }
        }
        #endregion
        #endregion
    }
}
