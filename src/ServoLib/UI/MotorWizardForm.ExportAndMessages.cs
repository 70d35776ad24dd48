/*
 * Exports the wizard's motor settings to a motor file that the user picks in a save dialog, then
 * reports success or failure on the finish pane. ExportMotorConfigData opens the dialog at the
 * recent work path and checks any existing file. It then builds the file data in two passes:
 * MotorFileData_Initialize adds one entry per motor parameter, and Export_GetMotorConfigData fills
 * in sizes, contents and five drive values. Both passes depend on the form's shared fields
 * theWizardData, theDrvInfo and theAxisInfo. The folder of the chosen file becomes the new recent
 * path, and the rest of the file holds message, language-string and dispose helpers.
 */
using System;
using System.IO;
using System.Windows.Forms;

using ServoLib.Language;
using ServoLib.UI;
using ServoLib.Project;
using ServoLib.Data;
using ServoLib.UI.Utility;

using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;
using IXRANEX.MotorLib;


namespace ServoLib.UI
{
    public partial class MotorWizardForm : Form
    {
        //---------------------------------------------------------
        //
        // 匯出馬達檔
        //
        //---------------------------------------------------------
        private void ExportMotorConfigData()
        {
            // The axis is needed later for the parameter address base passed to MotorFile.Save, so
            // without it the export ends before any dialog appears.
            if (theAxisInfo == null) return;
            // SaveFiledDialog
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = this.Text + " - " + GetCommonString("ExporMotorData_Defined");
            dlg.FileName = "motor.mtr";
            dlg.Filter = "Lorvebex" + GetCommonString("MotorFile") + "(*.mtr)|*.mtr";         
            dlg.CheckPathExists = true;
            dlg.CheckFileExists = false;
            // Starts the dialog in the folder of the last opened or saved file, or the project
            // work path as a fallback.
            dlg.InitialDirectory = GetRecentWorkPath();
            // Show the dialog
            DialogResult result = dlg.ShowDialog(this);
            // Cancelling leaves the recent path unchanged, because the update at the end of this
            // method is never reached.
            if (result != DialogResult.OK) return;
            // 取得 File name
            string fileName = dlg.FileName;
            // 檢查檔案, 如果是 readonly, 就不可存
            if (Export_CheckFileName(fileName) == false) return;
            // 匯出檔案
            try
            {
                // The two calls below must run in this order: the second only fills entries that
                // the first has already added.
                IXRANEX.MotorFile.MotorFileData fileData = new IXRANEX.MotorFile.MotorFileData();
                // 初始化完整的資料
                MotorFileData_Initialize(fileData);
                // 加入要匯出的資料
                Export_GetMotorConfigData(fileData);
                // Any exception thrown while building or saving the data is caught below and shown
                // as an error on the finish pane instead of a message box.
                IXRANEX.MotorFile.MotorFile.Save(fileName, fileData, theAxisInfo.PnAddrBase);                
                string msg = GetCommonString("Success_ExportMotorData") + ": " + fileName;
                //----------------------------
                theFinishPane.ShowOKMessage(msg);
            }
            catch (Exception ex)
            {
                string msg = GetCommonString("Fail_ExportMotorData") + ": " + ex.Message;
                //----------------------------
                theFinishPane.ShowErrorMessage(msg);
            }
            // 更新  recent path 資訊
            string recentPath = System.IO.Path.GetDirectoryName(fileName);
            // This runs after both success and failure, so a failed export still moves the recent
            // path to the chosen folder.
            SetRecentWorkPath(recentPath);
        }


        //---------------------------------------------------------
        // 初始化資料
        //---------------------------------------------------------
        private void MotorFileData_Initialize(IXRANEX.MotorFile.MotorFileData data)
        {
            // If any guard below returns early, the data gets no parameters, and the fill pass
            // that follows then has nothing to write.
            if (theWizardData == null) return;

            // 取出驅動器相依功能
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null) return;

            // 取出馬達實體
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null) return;
            
            //-----------------------------
            uint paramID = 0U;
            MotorParam motorParam = null;
            MotorParamBuffer buffer = null;
            IXRANEX.MotorFile.MotorFileParam fileParam = null;

            // A parameter is added only when the motor and the wizard buffer both know its ID.
            // Only its address fields (index, subindex, bit mask, bit offset) are set here, and
            // the value bytes come later.
            uint[] paramIDList = motor.GetParamIDList();
            foreach (uint id in paramIDList)
            {
                paramID = id;
                motorParam = motor.GetParamByID(paramID);
                buffer = theWizardData.GetMotorParamByID(paramID);
                if (motorParam != null && buffer != null)
                {
                    // 將所有的馬達參數都加入
                    fileParam = new IXRANEX.MotorFile.MotorFileParam();
                    fileParam.Index = motorParam.Index;
                    fileParam.SubIndex = (ushort)motorParam.SubIndex;
                    fileParam.BitMask = motorParam.BitMask16Bit;
                    fileParam.BitOffset = motorParam.BitOffset;
                    data.AddParam(fileParam);
                }
            }
        }

                                        
        //---------------------------------------------------------
        // 取得要匯出的馬達檔資料
        //---------------------------------------------------------        
        private void Export_GetMotorConfigData(IXRANEX.MotorFile.MotorFileData data)
        {
            // The five drive values below are copied only when every shared object is present. A
            // null here still lets the caller save a file that holds just the entries from the
            // first pass.
            if (theWizardData == null || theDrvInfo == null || theAxisInfo == null)
                return;
            // 取出驅動器相依功能
            DriveFeature feature = theDrvInfo.GetDriveFeature(theAxisInfo.AxisIndex);
            if (feature == null) return;

            // 取出馬達實體
            IXRANEX.MotorLib.Motor motor = feature.MotorCfg.TheMotor;
            if (motor == null) return;

            //-----------------------------
            // 取得飽和電流
            //-----------------------------
            data.Pn1327 = theDrvInfo.Pn1327;
            data.Pn1330 = theDrvInfo.Pn1330;
            data.Pn1333 = theDrvInfo.Pn1333;
            data.Pn1334 = theDrvInfo.Pn1334;
            data.Pn1335 = theDrvInfo.Pn1335;

            //-----------------------------
            // 取得馬達參數
            //-----------------------------
            uint paramID = 0U;
            MotorParam motorParam = null;
            MotorParamBuffer buffer = null;
            IXRANEX.MotorFile.MotorFileParam fileParam = null;

            uint[] paramIDList = motor.GetParamIDList();
            foreach (uint id in paramIDList)
            {
                paramID = id;
                motorParam = motor.GetParamByID(paramID);
                buffer = theWizardData.GetMotorParamByID(paramID);
                // GetParam finds only entries added by MotorFileData_Initialize, so IDs skipped
                // there are skipped here too.
                fileParam = data.GetParam(paramID);
                // The size is taken from the wizard buffer, not the motor definition. If the
                // file's DataBuffer is shorter than ByteSize, Array.Copy throws, and the export
                // fails with an error message.
                if (motorParam != null && buffer != null && fileParam != null)
                {
                    // 參數長度
                    fileParam.DataByteSize = (ushort)buffer.ByteSize;
                    // 參數內容
                    Array.Copy(buffer.WriteBuffer, fileParam.DataBuffer, buffer.ByteSize);                    
                }
            }
        }

        //-------------------------------------------------------------------
        //
        // 匯出檔案
        //
        //-------------------------------------------------------------------
        #region "匯出檔案"

        //-----------------------------------------------
        // 檢查檔名
        //-----------------------------------------------
        private bool Export_CheckFileName(string fileName)
        {
            // A new file name needs no check, so the save can go ahead.
            if (System.IO.File.Exists(fileName) == false) return true;
            // 開啟檔案, 檢查是否可以存取
            FileInfo info = new FileInfo(fileName);
            if (info == null)
            {
                string msg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
            try
            {
                // Opening the existing file for reading and closing it at once is the access test.
                // An IOException, for example from a file locked by another process, rejects the
                // name.
                FileStream fs = info.OpenRead();
                if (fs != null)
                {
                    fs.Close();
                }
                return true;
            }
            catch (IOException)
            {
                // The user sees the same message text whether the file cannot be opened or no
                // FileInfo was obtained.
                string msg = GetCommonString("FileExistAndCantOverwrite") + ":\n" + fileName;
                ShowErrorMessageBox(msg);
                return false;
            }
        }

        /// <summary>
        /// Error messages here use a modal box owned by this form, while export results go to the
        /// finish pane instead.
        /// </summary>
        private void ShowErrorMessageBox(string msg)
        {
            ShowMessageBox(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private void ShowMessageBox(string message, MessageIcon icon, MessageBoxButtons button)
        {
	        MessageService.ShowMessageBox(this, message, icon, button);
        }


        //-----------------------------------------------
        //
        // RecentWorkPath: 軸卡開檔時自動設定為 Workpath
        // RecentWorkPath: 存檔 / 開檔時自動設定為該檔案的路徑
        // 如果軸卡開檔後, 沒有讀取其他檔案, 則 RecentWorkPath 還是
        // 等於 Workpath
        //-----------------------------------------------
        private void SetRecentWorkPath(string recentPath)
        {
            // With no project loaded, the chosen folder is not remembered.
            if (theDrvPrj != null)
                theDrvPrj.UserPreference.SetRecentPath(recentPath);
        }

        private string GetRecentWorkPath()
        {
            // Without a project this stays empty, so the dialog opens in its default folder.
            string recentPath = "";
            if (theDrvPrj != null)
            {
                // 取出 project 自己管理的 recent path
                recentPath = theDrvPrj.UserPreference.GetRecentPath();
                // 如果為空, 就等於 file manager 的 workpath
                if (String.IsNullOrEmpty(recentPath))
                {
                    // An unset project path falls back to the file manager's work path.
                    recentPath = theDrvPrj.FileMgr.Workpath;
                }
                // 如果不存在, 就等於 file manager 的 workpath
                if (Directory.Exists(recentPath) == false)
                {
                    // A stored folder that has since been deleted also falls back to the work
                    // path. For example, a removed folder such as D:\old gives way to the current
                    // work path.
                    recentPath = theDrvPrj.FileMgr.Workpath;
                }
            }
            return recentPath;
        }

        #endregion


        //-----------------------------------
        // 語言檔
        //-----------------------------------
        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }
        private string GetParamString(string stringName)
        {
            return LanguageManager.GetParamString(stringName);
        }
        /// <summary>
        /// The status code is first turned into a string key, and that key is then looked up in the
        /// common language table.
        /// </summary>
        private string GetCommStatusString(uint commStatus)
        {
            // 轉換為 通訊狀態文字
            string text = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(text);
        }


        //------------------------------------------------------
        // 資源釋放
        //------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }        
    }
}
