/*
 * Turns drive-monitor data into the main form's toolbar for two layouts, picked by IsLxS600Proj: a
 * two-axis layout and a single-drive layout. Monitor-worker events come in on the worker's thread,
 * so each handler posts an update method back onto the UI thread with BeginInvoke. That method
 * then redraws labels or switches the controls between their online and offline states.
 * MonitorRun_Update and MonitorStop_Update are a pair: the first enables the drive commands and
 * the second disables them and greys out every status label. The rest builds the user-manual menu
 * and wraps localized text, the status bar and message boxes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using DevComponents.DotNetBar;
using DeviceComm.Drive;
using IXRANEX.DocManager ;
using ServoLib.Language;
using ServoLib.UI.Utility ;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Renders one monitor sample for axis 1 into its three labels and two toolbar buttons, and
        /// must run on the UI thread. Every field of the sample is redrawn on each call, so nothing
        /// is kept from the previous sample. A mode byte that matches none of the three control
        /// modes shows the invalid-mode text, but the rest of the line is still filled in.
        /// </summary>
        private void LxS600_DeviceMonitor_ShowAxis1(DriveMonitorAxisData axisData)
        {
            string strMode = "";
            if (axisData.DriveMode == (byte)DriveControlMode.position)
            {
                strMode = GetCommonString("Main_PositionMode");
            }
            else if (axisData.DriveMode == (byte)DriveControlMode.speed)
            {
                strMode = GetCommonString("Main_SpeedMode");
            }
            else if (axisData.DriveMode == (byte)DriveControlMode.torque)
            {
                strMode = GetCommonString("Main_TorqueMode");
            }
            else
            {
                strMode = GetCommonString("Main_InvalidMode");
            }

            // The position, speed and torque readings are appended after the mode name, so the
            // label reads like "mode，P= 1200 PLS，V= 300 RPM，T= 15%".
            strMode += "，P= " + axisData.FeedbackPulseAcculation.ToString() + " PLS";
            strMode += "，V= " + axisData.MotorSpeedRpm.ToString() + " RPM";
            strMode += "，T= " + axisData.InstantTorque.ToString() + "%";

            labelItem_Axis1_PVT.Text = "【 " + strMode + " 】";
            labelItem_Axis1_PVT.BackColor = System.Drawing.Color.LimeGreen;

            // Code 0 means no alarm: the confirm button is disabled and the label turns green. Any
            // other code turns the label red with white text.
            if (axisData.AlarmCode == 0)
            {
                toolbarItem_Axis1_ConfirmAlarm.Enabled = false;
                // PadLeft only widens, so code 0 shows "AL00", 7 shows "AL07", and 123 stays
                // "AL123".
                labelItem_Axis1_AlarmCode.Text = "【 AL" + axisData.AlarmCode.ToString().PadLeft(2, '0') + " 】";
                labelItem_Axis1_AlarmCode.BackColor = System.Drawing.Color.LimeGreen;
                labelItem_Axis1_AlarmCode.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Code 50 is handled apart from the others. It does not enable the confirm button,
                // which keeps whatever Enabled state it already had, and it switches the emergency
                // button's text below.
                if (axisData.AlarmCode != 50)
                {
                    toolbarItem_Axis1_ConfirmAlarm.Enabled = true;
                }

                labelItem_Axis1_AlarmCode.Text = "【 AL" + axisData.AlarmCode.ToString().PadLeft(2, '0') + " 】";
                labelItem_Axis1_AlarmCode.BackColor = System.Drawing.Color.Red;
                labelItem_Axis1_AlarmCode.ForeColor = System.Drawing.Color.White;
            }

            // The emergency button's text is chosen from the alarm code on every sample, so it
            // switches back to the stop text as soon as code 50 clears.
            if (axisData.AlarmCode == 50)
            {
                toolbarItem_Axis1_EmcyStop.Text = GetCommonString("Main_EmgReset");
            }
            else
            {
                toolbarItem_Axis1_EmcyStop.Text = GetCommonString("Main_EmgStop");
            }

            // Only bit 1 of DriveStatus (mask 0x2) is tested. For example, a status of 0x3 shows
            // SON = ON and a status of 0x1 shows SON = OFF.
            if ((axisData.DriveStatus & 0x00000002) == 0x00000002)
            {
                labelItem_Axis1_SonState.Text = "【SON = ON】";
                labelItem_Axis1_SonState.BackColor = System.Drawing.Color.LimeGreen;
            }
            else
            {
                labelItem_Axis1_SonState.Text = "【SON = OFF】";
                labelItem_Axis1_SonState.BackColor = System.Drawing.Color.Gold;
            }
        }

        /// <summary>
        /// Does the same work as the axis 1 method, field for field, but writes to the axis 2
        /// labels and buttons. A change to one of them usually has to be made in both.
        /// </summary>
        private void LxS600_DeviceMonitor_ShowAxis2(DriveMonitorAxisData axisData)
        {
            string strMode = "";
            if (axisData.DriveMode == (byte)DriveControlMode.position)
            {
                strMode = GetCommonString("Main_PositionMode");
            }
            else if (axisData.DriveMode == (byte)DriveControlMode.speed)
            {
                strMode = GetCommonString("Main_SpeedMode");
            }
            else if (axisData.DriveMode == (byte)DriveControlMode.torque)
            {
                strMode = GetCommonString("Main_TorqueMode");
            }
            else
            {
                strMode = GetCommonString("Main_InvalidMode");
            }

            strMode += "，P= " + axisData.FeedbackPulseAcculation.ToString() + " PLS";
            strMode += "，V= " + axisData.MotorSpeedRpm.ToString() + " RPM";
            strMode += "，T= " + axisData.InstantTorque.ToString() + "%";

            labelItem_Axis2_PVT.Text = "【 " + strMode + " 】";
            labelItem_Axis2_PVT.BackColor = System.Drawing.Color.LimeGreen;

            if (axisData.AlarmCode == 0)
            {
                toolbarItem_Axis2_ConfirmAlarm.Enabled = false;
                labelItem_Axis2_AlarmCode.Text = "【 AL" + axisData.AlarmCode.ToString().PadLeft(2, '0') + " 】";
                labelItem_Axis2_AlarmCode.BackColor = System.Drawing.Color.LimeGreen;
                labelItem_Axis2_AlarmCode.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                if (axisData.AlarmCode != 50)
                {
                    toolbarItem_Axis2_ConfirmAlarm.Enabled = true;
                }

                labelItem_Axis2_AlarmCode.Text = "【 AL" + axisData.AlarmCode.ToString().PadLeft(2, '0') + " 】";
                labelItem_Axis2_AlarmCode.BackColor = System.Drawing.Color.Red;
                labelItem_Axis2_AlarmCode.ForeColor = System.Drawing.Color.White;
            }

            if (axisData.AlarmCode == 50)
            {
                toolbarItem_Axis2_EmcyStop.Text = GetCommonString("Main_EmgReset");
            }
            else
            {
                toolbarItem_Axis2_EmcyStop.Text = GetCommonString("Main_EmgStop");
            }

            if ((axisData.DriveStatus & 0x00000002) == 0x00000002)
            {
                labelItem_Axis2_SonState.Text = "【SON = ON】";
                labelItem_Axis2_SonState.BackColor = System.Drawing.Color.LimeGreen;
            }
            else
            {
                labelItem_Axis2_SonState.Text = "【SON = OFF】";
                labelItem_Axis2_SonState.BackColor = System.Drawing.Color.Gold;
            }
        }

        /// <summary>
        /// Runs on the monitor worker's thread. The check skips the update when the form has no
        /// window handle yet or is already disposed, because BeginInvoke needs a live handle.
        /// </summary>
        private void theDrvMonitorWorker_CommErrorRetry(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                // BeginInvoke queues the call and returns at once, so the worker does not wait for
                // the label to be repainted.
                this.BeginInvoke(
                    new AsyncMethod(DriveMonitor_CommErrorRetry_Update), new object[] { e });
            }
        }

        /// <summary>
        /// Shows retry progress in yellow, for example "message（2/5） ..." for the second of five
        /// tries. Only the note item of the active layout is changed.
        /// </summary>
        private void DriveMonitor_CommErrorRetry_Update(DrvCommWorkerEventArgs e)
        {
            string note = GetCommonString("Comm_ErrorOccurRetry") + "（"
                + e.TryIndex.ToString() + "/" + e.TryCount.ToString() + "） ...";

            if (IsLxS600Proj() == true)
            {
                toolbarItem_OperationNote2.Text = note;
                toolbarItem_OperationNote2.BackColor = System.Drawing.Color.Gold;
            }
            else
            {
                toolbarItem_OperationNote.Text = note;
                toolbarItem_OperationNote.BackColor = System.Drawing.Color.Gold;
            }
        }

        /// <summary>
        /// Same marshalling guard as the retry handler. Here the posted update also takes the form
        /// offline.
        /// </summary>
        private void theDrvMonitorWorker_HasException(object sender, DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                this.BeginInvoke(
                    new AsyncMethod(DriveMonitor_HasException_Update), new object[] { e });
            }
        }

        /// <summary>
        /// The offline reset comes first. MonitorStop_Update writes its own offline note, and the
        /// warning must be written after it.
        /// </summary>
        private void DriveMonitor_HasException_Update(DrvCommWorkerEventArgs e)
        {
            CommEnd_Update();
            MonitorStop_Update();

            // ExceptionObject is read without a null check, so this handler expects the worker to
            // always pass the exception it caught.
            string msg = GetCommonString("Comm_HasException") + " >> " + e.ExceptionObject.Message;
            StatusBar_ShowWarningMessage(msg);

            // Keeps the text of the last failure in a field, so it is still there after the status
            // bar has been overwritten.
            this.theDrvMonitorErrorMessage = msg;
        }

        /// <summary>
        /// Switches the active layout to its online state: the connect button shows the disconnect
        /// text and the drive commands are enabled. The confirm-alarm buttons are left alone here,
        /// because the monitor display enables them when an alarm is present.
        /// </summary>
        private void MonitorRun_Update()
        {
            if (IsLxS600Proj() == true)
            {
                toolbarItem_Online2.Text = GetCommonString("Main_DisconnectDrive");

                toolbarItem_HotReboot2.Enabled = true;
                toolbarItem_Axis1_SonOn.Enabled = true;
                toolbarItem_Axis1_SonOff.Enabled = true;
                toolbarItem_Axis1_EmcyStop.Enabled = true;
                toolbarItem_Axis2_SonOn.Enabled = true;
                toolbarItem_Axis2_SonOff.Enabled = true;
                toolbarItem_Axis2_EmcyStop.Enabled = true;
            }
            else
            {
                toolbarItem_Online.Text = GetCommonString("Main_DisconnectDrive");

                toolbarItem_DriveSonOn.Enabled = true;
                toolbarItem_DriveSonOff.Enabled = true;
                toolbarItem_DriveEmg.Enabled = true;
                toolbarItem_DriveReboot.Enabled = true;
            }
        }

        /// <summary>
        /// Brings the active layout back to its offline state. Commands and confirm-alarm buttons
        /// are disabled, and each status label gets its placeholder text on a dark grey background.
        /// A later monitor sample overwrites these again.
        /// </summary>
        private void MonitorStop_Update()
        {
            if (IsLxS600Proj() == true)
            {
                toolbarItem_Online2.Text = GetCommonString("Main_ConnectToDrive");
                toolbarItem_OperationNote2.Text = GetCommonString("Main_OfflineNote") + " ...";
                toolbarItem_OperationNote2.BackColor = System.Drawing.Color.DarkGray;

                toolbarItem_HotReboot2.Enabled = false;
                toolbarItem_Axis1_SonOn.Enabled = false;
                toolbarItem_Axis1_SonOff.Enabled = false;
                toolbarItem_Axis1_ConfirmAlarm.Enabled = false;
                toolbarItem_Axis1_EmcyStop.Enabled = false;

                labelItem_Axis1_SonState.Text = GetCommonString("Main_SonState");
                labelItem_Axis1_SonState.BackColor = System.Drawing.Color.DarkGray;

                labelItem_Axis1_AlarmCode.Text = GetCommonString("Main_AlarmState");
                labelItem_Axis1_AlarmCode.BackColor = System.Drawing.Color.DarkGray;

                // The placeholder is built from four localized names joined with "/", in the same
                // order as the live mode, P, V and T line.
                labelItem_Axis1_PVT.Text = GetCommonString("Main_ActiveMode")
                    + "/" + GetCommonString("Main_ActivePosition")
                    + "/" + GetCommonString("Main_ActiveSpeed")
                    + "/" + GetCommonString("Main_ActiveTorque");
                labelItem_Axis1_PVT.BackColor = System.Drawing.Color.DarkGray;

                toolbarItem_Axis2_SonOn.Enabled = false;
                toolbarItem_Axis2_SonOff.Enabled = false;
                toolbarItem_Axis2_ConfirmAlarm.Enabled = false;
                toolbarItem_Axis2_EmcyStop.Enabled = false;

                labelItem_Axis2_SonState.Text = GetCommonString("Main_SonState");
                labelItem_Axis2_SonState.BackColor = System.Drawing.Color.DarkGray;

                labelItem_Axis2_AlarmCode.Text = GetCommonString("Main_AlarmState");
                labelItem_Axis2_AlarmCode.BackColor = System.Drawing.Color.DarkGray;

                labelItem_Axis2_PVT.Text = GetCommonString("Main_ActiveMode")
                    + "/" + GetCommonString("Main_ActivePosition")
                    + "/" + GetCommonString("Main_ActiveSpeed")
                    + "/" + GetCommonString("Main_ActiveTorque");
                labelItem_Axis2_PVT.BackColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                // In the single-drive layout the offline note and the alarm item are reset here
                // too. The alarm item's text colour goes back to black because the live alarm
                // display may have changed it.
                toolbarItem_Online.Text = GetCommonString("Main_ConnectToDrive");

                toolbarItem_DriveSonOn.Enabled = false;
                toolbarItem_DriveSonOff.Enabled = false;
                toolbarItem_ConfirmAlarm.Enabled = false;
                toolbarItem_DriveEmg.Enabled = false;
                toolbarItem_DriveReboot.Enabled = false;

                toolbarItem_SonInfo.Text = GetCommonString("Main_SonState");
                toolbarItem_SonInfo.BackColor = System.Drawing.Color.DarkGray;

                toolbarItem_DriveInfo.Text = GetCommonString("Main_ActiveMode")
                    + "/" + GetCommonString("Main_ActivePosition")
                    + "/" + GetCommonString("Main_ActiveSpeed")
                    + "/" + GetCommonString("Main_ActiveTorque");
                toolbarItem_DriveInfo.BackColor = System.Drawing.Color.DarkGray;

                toolbarItem_OperationNote.Text = GetCommonString("Main_OfflineNote") + " ...";
                toolbarItem_OperationNote.BackColor = System.Drawing.Color.DarkGray;

                toolbarItem_AlarmInfo.Text = GetCommonString("Main_AlarmState");
                toolbarItem_AlarmInfo.BackColor = System.Drawing.Color.DarkGray;
                toolbarItem_AlarmInfo.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void CommStart_Update()
        {
        }

        private void CommEnd_Update()
        {
        }

        /// <summary>
        /// Normal and warning status messages differ only in background colour. Both use the same
        /// foreground colour field.
        /// </summary>
        private void StatusBar_ShowMessage(string message)
        {
            this.Status_UpdateDescription(message, statusNormalBackColor, this.statusForeColor);
        }

        private void StatusBar_ShowWarningMessage(string message)
        {
            this.Status_UpdateDescription(message, statusWarningBackColor, statusForeColor);
        }

        /// <summary>
        /// Fills the user-manual menu from the root item that UserManualManager returns. The
        /// recursive overload below walks the tree.
        /// </summary>
        private void LoadMenuItem_UserManual()
        {
            UserManualItem userManualItem = UserManualManager.GetHelpManualItem();
            LoadMenuItem_UserManual(this.menuItem_UserManual, userManualItem);
        }

        /// <summary>
        /// Builds the submenu recursively: file entries become clickable items and directory entries
        /// get their own submenu. An item is attached to its parent before its children are loaded.
        /// </summary>
        private void LoadMenuItem_UserManual(ButtonItem menuItem, UserManualItem userManualItem)
        {
            // The two locals are reused on every pass, but each loop pass creates a new
            // ButtonItem, so no item is ever shared between menu entries.
            ButtonItem menuItem_userManual = null;
            UserManualItem childUserManualItem = null;
            int childItemCount = userManualItem.GetSubItemCount();

            for (int i = 0; i < childItemCount; i++)
            {
                childUserManualItem = userManualItem.GetSubItem(i);

                // A null child is skipped, so it adds no entry, and the remaining children are
                // still loaded.
                if (childUserManualItem != null)
                {
                    menuItem_userManual = new ButtonItem();
                    menuItem_userManual.Text = childUserManualItem.Name;
                    // The full path is stored in Tag, and the click handler reads it back as the
                    // file to open.
                    menuItem_userManual.Tag = childUserManualItem.FullName;
                    menuItem.SubItems.Add(menuItem_userManual);

                    // An entry that is neither a file nor a directory is still added to the menu,
                    // but it gets no click handler and no children.
                    if (childUserManualItem.ItemType == UserManualItemType.File)
                    {
                        menuItem_userManual.Click += new EventHandler(menuItem_UserManualFile_Click);
                    }
                    else if (childUserManualItem.ItemType == UserManualItemType.Directory)
                    {
                        LoadMenuItem_UserManual(menuItem_userManual, childUserManualItem);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the manual file stored in the clicked item's Tag. A sender that is not a
        /// ButtonItem, or an item with no Tag, is ignored.
        /// </summary>
        private void menuItem_UserManualFile_Click(object sender, EventArgs e)
        {
            ButtonItem menuItem = sender as ButtonItem;

            if (menuItem == null)
                return;

            if (menuItem.Tag == null)
                return;

            try
            {
                // A Tag that is not a string makes this cast throw InvalidCastException, and the
                // catch below shows that in an error box.
                string manualFile = (string)menuItem.Tag;

                // A path that no longer exists on disk is ignored silently, so the user gets no
                // message in that case.
                if (System.IO.File.Exists(manualFile))
                {
                    Process.Start(manualFile);
                }
            }
            catch (Exception err)
            {
                // Errors from starting the file are shown to the user instead of escaping the
                // click event.
                ShowErrorMessage(err.Message);
            }
        }

        /// <summary>
        /// Every UI text in this form comes through here, keyed by resource name, so the labels
        /// follow the current language.
        /// </summary>
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Looks up text in two steps: CommStatusText maps the numeric status to a resource key,
        /// and LanguageManager maps that key to the localized message.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            string str = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(str);
        }

        private void ShowCommErrorMessage(uint commStatus)
        {
            string msg = GetCommStatusString(commStatus);
            ShowMessage(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private void ShowErrorMessage(string msg)
        {
            ShowMessage(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Skips the dialog without a sound when the form has no handle or is disposed. This way a
        /// late worker callback cannot open a box on a form that is gone.
        /// </summary>
        private void ShowMessage(string message, MessageIcon icon, MessageBoxButtons button)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;

            MessageService.ShowMessageBox(this,
                this.SoftwareTitle, message,
                icon, button);
        }

        /// <summary>
        /// Returns Cancel when the form cannot show a dialog, so callers treat it as the user
        /// declining.
        /// </summary>
        private DialogResult ShowQuestion(string message, MessageBoxButtons buttons)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return DialogResult.Cancel;

            return MessageService.ShowMessageBox(this,
                this.SoftwareTitle, message,
                MessageIcon.Question, buttons);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components. Only they are disposed here, and
            // only on an explicit Dispose call. The base call then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
