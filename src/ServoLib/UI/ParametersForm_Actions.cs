/*
 * Lets the parameter form export and import parameter files, and drives the background workers
 * that read or write all parameters over the drive connection. Export and import both remember the
 * folder last chosen and report results only through the status bar. Import loads a file into a
 * separate ParamEditorDataX and shows a compare dialog. Values reach theParamsData only when that
 * dialog raises its load event. Files judged legacy take a parallel path that looks up addresses
 * and checks values differently. Read-all worker events arrive off the UI thread and are passed
 * with BeginInvoke to the matching *_Update methods, which change the status bar and the shown
 * values.
 */
#region "Import references"

using System;
using System.ComponentModel;
using System.Windows.Forms;
using ServoLib.DataX;
using ServoLib.FileX;
#endregion

namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        #region "Methods"


        /// <summary>
        /// Saves theParamsData for the current drive and axis to a file the user picks. The drive
        /// and axis info are needed both to build the suggested name and by ParamEditorFile.Save.
        /// </summary>
        private void ExportParameters()
        {
            // With parameter data, drive info or axis info missing there is nothing to save, so
            // the method returns before any dialog appears.
            if (theParamsData == null || theDrvInfo_Proj == null || theAxisInfo_Proj == null)
                return;

            string fileExtension = ParamEditorFile.GetFileExtension();
            SaveFileDialog fileForSave = new SaveFileDialog();
            fileForSave.Title = this.Text + " - " + this.GetUiText("ParamsForm_ExportParameters");
            // The suggested name includes the axis text only for the two drive series tested here.
            // Those give "<model>_<axis>_Parameters_<timestamp>"; every other drive gives
            // "<model>_Parameters_<timestamp>".
            if (theDrvInfo_Proj.IsLTS600Series() || theDrvInfo_Proj.IsLES600Series())
            {
                fileForSave.FileName = theDrvInfo_Proj.VisibleModel +
                 "_" + theAxisInfo_Proj.AxisText + "_" + this.GetDefaultFileName();
            }
            else
            {
                fileForSave.FileName = theDrvInfo_Proj.VisibleModel + "_" + this.GetDefaultFileName();
            }
            // The filter is a display label, a pipe, then the pattern, so the dialog lists only
            // files with the extension ParamEditorFile reports.
            fileForSave.Filter = "Lorvebex " + GetUiText("ParamsForm_ParameterFile") + " ( *" + fileExtension + " ) | *" + fileExtension;
            fileForSave.CheckPathExists = true;
            // CheckFileExists is off because export normally creates a new file; CheckPathExists
            // still requires the chosen folder to exist.
            fileForSave.CheckFileExists = false;
            fileForSave.InitialDirectory = GetDefaultFilePath();
            //---------------------

            DialogResult result = fileForSave.ShowDialog(this);
            // Cancelling or closing the dialog ends the export without any status message.
            if (result != DialogResult.OK)
                return;
            //---------------------
            string saveFilePath = fileForSave.FileName;
            string saveDir = System.IO.Path.GetDirectoryName(saveFilePath);
            // The folder is remembered as soon as the dialog returns OK, before the overwrite
            // check and the save, so it is kept even if either of those fails afterwards.
            SetDefaultFilePath(saveDir);
            //---------------------
            if (!ExportParameters_CheckFileName(saveFilePath))
                return;
            //---------------------
            try
            {
                // Save receives the drive and axis info together with the data. Any exception it
                // throws is caught below and shown as the fail message with the exception text, so
                // the form stays open and usable.
                ParamEditorFile.Save(
                    saveFilePath, theDrvInfo_Proj, theAxisInfo_Proj, theParamsData);
                string msg = GetUiText("ParamsForm_ExportParametersOK")
                    + ": " + saveFilePath;
                Status_ShowOKMessage(msg);
            }
            catch (Exception ex)
            {
                string msg = GetUiText("ParamsForm_ExportParametersFail")
                    + ": " + ex.Message;
                Status_ShowErrorMessage(msg);
            }
        }
        //------------------
        private bool ExportParameters_CheckFileName(string fileFullName)
        {
            // A path that does not exist yet needs no further check and is accepted as a new file.
            if (!System.IO.File.Exists(fileFullName))
                return true;

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileFullName);
            if (fileInfo == null)
            {
                string errorMessage = this.GetUiText("FileExistAndCantOverwrite")
                     + ": " + fileFullName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }

            try
            {
                // An existing file is opened for reading and closed at once. An IOException here,
                // as when another process holds the file, rejects the path with the
                // can't-overwrite message before Save is tried.
                System.IO.FileStream fileStream = fileInfo.OpenRead();
                if (fileStream != null)
                    fileStream.Close();
                return true;
            }
            catch (System.IO.IOException)
            {
                string errorMessage = this.GetUiText("FileExistAndCantOverwrite")
                     + ": " + fileFullName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }
        }


        //---------
        private void ImportParameters()
        {

            // Same precondition as export: without loaded data, drive info and axis info there is
            // nothing to compare the file against.
            if (theParamsData == null || theDrvInfo_Proj == null || theAxisInfo_Proj == null)
                return;

            string fileExtension = ParamEditorFile.GetFileExtension();
            OpenFileDialog fileForOpen = new OpenFileDialog();
            fileForOpen.Title = this.Text + " - " + this.GetUiText("ParamsForm_ImportParameters");
            // The dialog starts with an empty name, so the user must choose a file.
            fileForOpen.FileName = "";
            fileForOpen.Filter = "Lorvebex " + GetUiText("ParamsForm_ParameterFile")
                + " ( *" + fileExtension + " ) | *" + fileExtension;

            fileForOpen.InitialDirectory = GetDefaultFilePath();
            // ValidateNames makes the dialog refuse names that are not valid file names.
            fileForOpen.ValidateNames = true;
            DialogResult result = fileForOpen.ShowDialog(this);
            if (result != DialogResult.OK)
                return;
            //---------------------
            string loadFilePath = fileForOpen.FileName;
            string loadDir = System.IO.Path.GetDirectoryName(loadFilePath);
            // As with export, the folder is stored before the file itself is validated.
            SetDefaultFilePath(loadDir);
            // The file must exist, pass ParamEditorFile.IsLegalFile and open for reading before
            // any parsing is tried.
            if (!ImportParameters_CheckFileName(loadFilePath))
                return;
            //------------------------
            try
            {
                // The file is loaded into a fresh container instead of theParamsData, so nothing
                // in the project changes until the user confirms in the compare dialog.
                ParamEditorDataX import = new ParamEditorDataX();
                // Load_CheckLegacy picks the reader. The legacy reader receives only the drive
                // info, while the current one also receives the axis info.
                bool isLegacy = ParamEditorFile.Load_CheckLegacy(loadFilePath);//for fileCompatibility
                //------------------------
                if (isLegacy == true)//for fileCompatibility
                {
                    ParamEditorFile.Load_Legacy(
                        loadFilePath,
                        theDrvInfo_Proj,
                        import);
                    #region Create the import-form to get Agree or Disagree

                    // The compare dialog gets the project data and the loaded data, and its load
                    // event is wired to the legacy handler. ShowDialog blocks here until the
                    // dialog closes, whether or not the user accepted.
                    ParamsImportInfoForm form = new ParamsImportInfoForm();
                    form.LoadToCompare(theDrvInfo_Proj, theParamsData, theAxisInfo_Proj, import);
                    form.LoadImportParameters_Legacy +=
                        new EventHandler<EventArgs>(TheParamsImportInfoForm_LoadImportParameters_Legacy);//for fileCompatibility
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog(this);
                    #endregion
                }
                else
                {
                    ParamEditorFile.Load(
                       loadFilePath,
                       theDrvInfo_Proj,
                       theAxisInfo_Proj,
                       import);
                    #region Create the import-form to get Agree or Disagree

                    // Same dialog for the current format, wired to the handler that maps addresses
                    // through the axis base and checks type and limits against the file's own
                    // parameter info.
                    ParamsImportInfoForm form = new ParamsImportInfoForm();
                    form.LoadToCompare(theDrvInfo_Proj, theParamsData, theAxisInfo_Proj, import);
                    form.LoadImportParameters +=
                        new EventHandler<EventArgs>(TheParamsImportInfoForm_LoadImportParameters);
                    form.StartPosition = FormStartPosition.CenterScreen;
                    form.ShowDialog(this);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the format check, from either loader or from dialog setup end
                // here as a status-bar error carrying the exception text.
                string msg = GetUiText("ParamsForm_ImportParametersFail")
                    + ": " + ex.Message;
                Status_ShowErrorMessage(msg);
            }
        }

        #region for fileCompatibility
        /// <summary>
        /// Runs when a legacy compare dialog asks to load. The sender must be that dialog, and
        /// GetImportParamsData must return the data to apply; if either is missing the method
        /// returns quietly.
        /// </summary>
        private void TheParamsImportInfoForm_LoadImportParameters_Legacy(object sender, EventArgs e)
        {
            ParamsImportInfoForm form = sender as ParamsImportInfoForm;
            if (form == null)
                return;
            //------------------------
            ParamEditorDataX import = form.GetImportParamsData();
            if (import == null)
                return;

            // Values are copied into theParamsData first, then the set values are shown, then the
            // dialog is told of success and closed. The OK message comes last and names the loaded
            // file through FileFullName.
            this.Import_LoadParameters_Legacy(import);
            Parameters_ShowSetValue(true);

            form.ImportSuccess_Update();
            form.Close();
            //------------------------
            string msg = GetUiText("ParamsForm_ImportParametersOK")
                + ": " + import.FileFullName;
            Status_ShowOKMessage(msg);

        }
        #endregion

        /// <summary>
        /// Handler for the current-format compare dialog. It keeps the same order as the legacy
        /// handler but applies values through Import_LoadParameters, which can also replace the
        /// custom parameters.
        /// </summary>
        private void TheParamsImportInfoForm_LoadImportParameters(object sender, EventArgs e)
        {
            ParamsImportInfoForm form = sender as ParamsImportInfoForm;
            if (form == null)
                return;
			//------------------------
            ParamEditorDataX import = form.GetImportParamsData();
            if (import == null)
                return;

            this.Import_LoadParameters(import);
            Parameters_ShowSetValue(true);

            form.ImportSuccess_Update();
            form.Close();
			//------------------------
            string msg = GetUiText("ParamsForm_ImportParametersOK")
                + ": " + import.FileFullName;
            Status_ShowOKMessage(msg);

        }


        /// <summary>
        /// Checks run from cheapest to costliest: existence, then ParamEditorFile.IsLegalFile, then
        /// a trial open. Each failure shows its own status message and returns false, so the caller
        /// simply stops.
        /// </summary>
        private bool ImportParameters_CheckFileName(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                string errorMessage = this.GetUiText("FileNotExist")
                   + ": " + fileName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }

            if (!ParamEditorFile.IsLegalFile(fileName))
            {
                string errorMessage = this.GetUiText("UnsupportedFile")
                   + ": " + fileName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
            if (fileInfo == null)
            {
                string errorMessage = this.GetUiText("ReadFileInfoFail")
                     + ": " + fileName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }

            try
            {
                // The stream is opened and closed only to prove the file can be read now. An
                // IOException, as when another process holds the file, is reported as an occupied
                // file.
                System.IO.FileStream fileStream = fileInfo.OpenRead();
                if (fileStream != null)
                    fileStream.Close();
                return true;
            }
            catch (System.IO.IOException)
            {
                string errorMessage = this.GetUiText("CanNotOpenOccupiedFile")
                     + ": " + fileName;
                this.Status_ShowErrorMessage(errorMessage);
                return false;
            }
        }

        //-------------
        private void Import_LoadParameters(ParamEditorDataX data_Import)
        {
            // Copies accepted values from the loaded data into theParamsData for a current-format
            // file. Every object needed later is null-checked first, and any missing one ends the
            // import silently, leaving project values unchanged.
            if (theDrvInfo_Proj == null || theAxisInfo_Proj == null || theParamsData == null || data_Import == null)
                return;

            // The drive feature is looked up by axis index. Its ParamEditorCfg later decides
            // whether custom parameters are imported.
            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature
                = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (drvFeature == null)
                return;

            IXRANEX.ProductInfo.Drive.Feature.ParameterEditorConfig paramEditorCfg
                = drvFeature.ParamEditorCfg;
            if (paramEditorCfg == null)
                return;

            IXRANEX.ProductInfo.Drive.PnInfoManager pnInfoMgr_Proj = theDrvInfo_Proj.PnInfoMgr;
            if (pnInfoMgr_Proj == null)
                return;

            // The loaded file carries its own drive info. Its PnInfoMgr describes the parameters
            // as the file recorded them and is compared with the project's PnInfoMgr below.
            if (data_Import.DriveInfo_LoadFromFile == null)
                return;

            IXRANEX.ProductInfo.Drive.PnInfoManager pnInfoMgr_Import
                = data_Import.DriveInfo_LoadFromFile.PnInfoMgr;
            if (pnInfoMgr_Import == null)
                return;

            //------------------------
            ushort paramAddr = 0;
            // paramAddr_Map is the project address minus the axis PnAddrBase. It is the key used
            // to look up both the loaded PnInfo and the loaded value.
            ushort paramAddr_Map = 0;

            IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Proj = null;
            ParamDataX paramData_Proj = null;

            IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Import = null;
            ParamDataX paramData_Import = null;
            //--------------------------------
                        #region Do each parameter

            ushort[] paramAddrItems = theParamsData.GetPnAddrItems();
            // The loop walks the project's parameter list, not the file's. Parameters present only
            // in the file are ignored, and project parameters missing from the file keep their
            // values.
            int paramCount = theParamsData.ParamCount;
            for (int i = 0; i < paramCount; i++)
            {
                paramAddr = paramAddrItems[i];
                // Example: with PnAddrBase 4096, project address 4106 maps to 10. The ushort cast
                // wraps, so an address below the base, such as 5 with base 10, becomes 65531.
                paramAddr_Map = (ushort)(paramAddr - theAxisInfo_Proj.PnAddrBase);

                //----------------
                paramInfo_Proj = pnInfoMgr_Proj.GetPnInfo(paramAddr);
                paramData_Proj = theParamsData.GetParam(paramAddr);

                paramInfo_Import = pnInfoMgr_Import.GetPnInfo(paramAddr_Map);
                paramData_Import = data_Import.GetParam(paramAddr_Map);

                //----------
                if (paramInfo_Proj != null && paramData_Proj != null && paramInfo_Import != null && paramData_Import != null)
                {
                    // A matched parameter is marked invalid first, so it stays invalid if it is
                    // skipped below or fails the check. Parameters with any lookup missing keep
                    // their previous flag.
                    paramData_Proj.SetValueIsValid = false;
                    //---------------------
                    if (paramInfo_Proj.EffectiveTime == (uint)IXRANEX.ProductInfo.Drive.Feature.PnEffectTiming.SubDevice ||
                        paramInfo_Proj.EffectiveTime == (uint)IXRANEX.ProductInfo.Drive.Feature.PnEffectTiming.ReadOnly)
                    {
                        // Parameters whose EffectiveTime is SubDevice or ReadOnly are never taken
                        // from the file.
                        continue;
                    }
                    //---------------------
                    if (this.Import_CheckParameterSetValue(paramInfo_Import, paramData_Import, paramInfo_Proj) == true)
                    {
                        // Copies ByteSize bytes, the project parameter's size, from the loaded
                        // SetBuffer; the loaded buffer must be at least that long or Array.Copy
                        // throws. Only after the copy is the set value marked valid.
                        Array.Copy(paramData_Import.SetBuffer, paramData_Proj.SetBuffer, paramData_Proj.ByteSize);
                        paramData_Proj.SetValueIsValid = true;
                    }
                }

            }

            #endregion
            //-------------------------
            #region Do custom parameter
            if (paramEditorCfg.EnableCustomGroup)
            {
                // Custom parameters are replaced only when the drive config enables the custom
                // group and the file holds at least one. A file with none leaves the project's
                // custom parameters as they are.
                if (data_Import.CustomParamCount > 0)
                {
                    // Existing custom info and values are all deleted. The active custom row and
                    // info are reset because the entry they pointed at no longer exists.
                    theParamsData.DeleteAllCustomParametersInfo();
                    theParamsData.DeleteAllCustomParameters();
                    theActiveCustomParamRow = -1;
                    theActiveCustomParamInfo = null;

                    CustomParamInfo customInfo = null;
                    // Loaded custom addresses are axis-relative and taken in sorted order. Each is
                    // shifted up by PnAddrBase, so 10 with base 4096 becomes 4106, and the new
                    // address is written into both the info and the value object before they are
                    // added.
                    paramAddrItems = data_Import.GetSortedCustomPnAddrItems();
                    paramCount = data_Import.CustomParamCount;
                    for (int i = 0; i < paramCount; i++)
                    {
                        paramAddr_Map = paramAddrItems[i];
                        paramAddr = (ushort)(paramAddr_Map + theAxisInfo_Proj.PnAddrBase);

                        customInfo = data_Import.GetCustomParamInfo(paramAddr_Map);
                        paramData_Import = data_Import.GetCustomParam(paramAddr_Map);

                        if (customInfo != null && paramData_Import != null)
                        {
                            customInfo.Address = paramAddr;
                            paramData_Import.PnAddr = paramAddr;

                            theParamsData.AddCustomParamInfo(customInfo);
                            theParamsData.AddCustomParam(paramData_Import);
                        }

                    }
                    // After the transfer the loaded container's custom lists are emptied, and then
                    // the custom parameter view is refreshed and compared.
                    data_Import.DeleteAllCustomParametersInfo();
                    data_Import.DeleteAllCustomParameters();
                    //----------------
                    this.CustomParameters_ShowValue();
                    this.CustomParameters_CompareToShow();
                }
            }
            #endregion

        }
        #region for fileCompatibility

        /// <summary>
        /// Legacy counterpart of Import_LoadParameters. Loaded values are looked up by the project
        /// address with no PnAddrBase mapping, there is no loaded PnInfo to compare against, and
        /// custom parameters are not touched. ParamEditorCfg is still fetched and null-checked, so
        /// a missing config ends the import.
        /// </summary>
        private void Import_LoadParameters_Legacy(ParamEditorDataX import)
        {
            if (theDrvInfo_Proj == null || theParamsData == null || import == null || theAxisInfo_Proj == null)
                return;

            IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeature
                = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (drvFeature == null)
                return;

            IXRANEX.ProductInfo.Drive.PnInfoManager pnInfoMgr_Proj = theDrvInfo_Proj.PnInfoMgr;
            if (pnInfoMgr_Proj == null)
                return;

            IXRANEX.ProductInfo.Drive.Feature.ParameterEditorConfig paramEditorCfg
                = drvFeature.ParamEditorCfg;
            if (paramEditorCfg == null)
                return;

            //--------------------------------
            ushort paramAddr = 0;

            IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Proj = null;
            ParamDataX paramData_Proj = null;
            ParamDataX paramData_Import = null;

            //--------------------------------
            #region Do each parameter

            ushort[] paramAddrItems = theParamsData.GetPnAddrItems();
            int paramCount = theParamsData.ParamCount;
            for (int i = 0; i < paramCount; i++)
            {
                paramAddr = paramAddrItems[i];

                //----------------
                paramInfo_Proj = pnInfoMgr_Proj.GetPnInfo(paramAddr);
                paramData_Proj = theParamsData.GetParam(paramAddr);

                paramData_Import = import.GetParam(paramAddr);

                //----------
                if (paramInfo_Proj != null && paramData_Proj != null && paramData_Import != null)
                {
                    // Same marking rule as the current path: invalid first, valid only after a
                    // successful copy.
                    paramData_Proj.SetValueIsValid = false;
                    //---------------------

                    if (paramInfo_Proj.EffectiveTime == (uint)IXRANEX.ProductInfo.Drive.Feature.PnEffectTiming.SubDevice ||
                        paramInfo_Proj.EffectiveTime == (uint)IXRANEX.ProductInfo.Drive.Feature.PnEffectTiming.ReadOnly)
                    {
                        continue;
                    }
                    //---------------------

                    if (this.Import_CheckParameterSetValue_Legacy(paramData_Import, paramInfo_Proj) == true)
                    {
                        // Only the range check against the project's own min and max decides
                        // whether ByteSize bytes are copied.
                        Array.Copy(paramData_Import.SetBuffer, paramData_Proj.SetBuffer, paramData_Proj.ByteSize);
                        paramData_Proj.SetValueIsValid = true;
                    }
                }
            }

            #endregion
        }
        #endregion

        //
        private bool Import_CheckParameterSetValue(
            IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Import, ParamDataX paramData_Import,
            IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Proj)
        {
            // Accepts a loaded value only if the file's parameter has the same DataType, the same
            // min and the same max as the project's, and the value lies in that range. The type
            // test comes first, so bytes are never read with a width that does not match.
            if (paramInfo_Import.DataType != paramInfo_Proj.DataType)
                return false;
            //--------------
            if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Int16)
            {
                #region Int16
                // Limits are read from offset 0 of MinValue and MaxValue in BitConverter's byte
                // order, which is the machine's own.
                short min = BitConverter.ToInt16(paramInfo_Import.MinValue, 0);
                short max = BitConverter.ToInt16(paramInfo_Import.MaxValue, 0);

                short minProj = BitConverter.ToInt16(paramInfo_Proj.MinValue, 0);
                short maxProj = BitConverter.ToInt16(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;
                //--------------------------------
                short value = BitConverter.ToInt16(paramData_Import.SetBuffer, 0);
                // Both ends are inclusive. With a project range of -100 to 100, a loaded 150
                // returns false, while -100 and 100 themselves pass.
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.UInt16)
            {
                #region UInt16
                // Same three steps as Int16, reading two-byte unsigned values.
                ushort min = BitConverter.ToUInt16(paramInfo_Import.MinValue, 0);
                ushort max = BitConverter.ToUInt16(paramInfo_Import.MaxValue, 0);

                ushort minProj = BitConverter.ToUInt16(paramInfo_Proj.MinValue, 0);
                ushort maxProj = BitConverter.ToUInt16(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;

                // The value comes from the first two bytes of the loaded SetBuffer.
                ushort value = BitConverter.ToUInt16(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Int32)
            {
                #region Int32
                // Same steps on four-byte signed values.
                int min = BitConverter.ToInt32(paramInfo_Import.MinValue, 0);
                int max = BitConverter.ToInt32(paramInfo_Import.MaxValue, 0);

                int minProj = BitConverter.ToInt32(paramInfo_Proj.MinValue, 0);
                int maxProj = BitConverter.ToInt32(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;
                //--------------------------------
                int value = BitConverter.ToInt32(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.UInt32)
            {
                #region UInt32
                // Same steps on four-byte unsigned values.
                uint min = BitConverter.ToUInt32(paramInfo_Import.MinValue, 0);
                uint max = BitConverter.ToUInt32(paramInfo_Import.MaxValue, 0);

                uint minProj = BitConverter.ToUInt32(paramInfo_Proj.MinValue, 0);
                uint maxProj = BitConverter.ToUInt32(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;
                //--------------------------------
                uint value = BitConverter.ToUInt32(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Float)
            {
                #region Float
                // Float limits are compared with exact equality, so limits that differ only by
                // rounding still reject the value.
                float min = BitConverter.ToSingle(paramInfo_Import.MinValue, 0);
                float max = BitConverter.ToSingle(paramInfo_Import.MaxValue, 0);

                float minProj = BitConverter.ToSingle(paramInfo_Proj.MinValue, 0);
                float maxProj = BitConverter.ToSingle(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;
                //--------------------------------
                float value = BitConverter.ToSingle(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion

            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Bit32)
            {
                #region Bit32
                // Bit32 limits and value are read as eight-byte unsigned numbers, so MinValue,
                // MaxValue and SetBuffer must each hold at least eight bytes or BitConverter
                // throws.
                ulong min = BitConverter.ToUInt64(paramInfo_Import.MinValue, 0);
                ulong max = BitConverter.ToUInt64(paramInfo_Import.MaxValue, 0);

                ulong minProj = BitConverter.ToUInt64(paramInfo_Proj.MinValue, 0);
                ulong maxProj = BitConverter.ToUInt64(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                if (min != minProj || max != maxProj)
                    return false;
                //--------------------------------
                ulong value = BitConverter.ToUInt64(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else
            {
                // Any other DataType is rejected, so parameters of an unhandled type are never
                // imported.
                return false;
            }

            return true;
        }

        #region for fileCompatibility
        /// <summary>
        /// Legacy check: with no loaded PnInfo, only the project's DataType decides how SetBuffer
        /// is read. The value must lie within the project's inclusive min and max.
        /// </summary>
        private bool Import_CheckParameterSetValue_Legacy(
          ParamDataX paramData_Import,
          IXRANEX.ProductInfo.Drive.PnInfo paramInfo_Proj)
        {
            //--------------
            if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Int16)
            {
                #region Int16
                // Example: with a project range of 0 to 1000, a loaded 1001 returns false and 1000
                // returns true.
                short minProj = BitConverter.ToInt16(paramInfo_Proj.MinValue, 0);
                short maxProj = BitConverter.ToInt16(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                short value = BitConverter.ToInt16(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.UInt16)
            {
                #region UInt16
                // Two-byte unsigned read; the steps match the Int16 branch.
                ushort minProj = BitConverter.ToUInt16(paramInfo_Proj.MinValue, 0);
                ushort maxProj = BitConverter.ToUInt16(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                ushort value = BitConverter.ToUInt16(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Int32)
            {
                #region Int32

                // Four-byte signed read; the steps match the Int16 branch.
                int minProj = BitConverter.ToInt32(paramInfo_Proj.MinValue, 0);
                int maxProj = BitConverter.ToInt32(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                int value = BitConverter.ToInt32(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.UInt32)
            {
                #region UInt32

                // Four-byte unsigned read; the steps match the Int16 branch.
                uint minProj = BitConverter.ToUInt32(paramInfo_Proj.MinValue, 0);
                uint maxProj = BitConverter.ToUInt32(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                uint value = BitConverter.ToUInt32(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Float)
            {
                #region Float

                // Single-precision read from the first four bytes of each array.
                float minProj = BitConverter.ToSingle(paramInfo_Proj.MinValue, 0);
                float maxProj = BitConverter.ToSingle(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                float value = BitConverter.ToSingle(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion

            }
            else if (paramInfo_Proj.DataType == (uint)IXRANEX.ProductInfo.Drive.Feature.PnDataType.Bit32)
            {
                #region Bit32

                // As in the current-format check, eight bytes are read from each array for Bit32.
                ulong minProj = BitConverter.ToUInt64(paramInfo_Proj.MinValue, 0);
                ulong maxProj = BitConverter.ToUInt64(paramInfo_Proj.MaxValue, 0);
                //--------------------------------
                ulong value = BitConverter.ToUInt64(paramData_Import.SetBuffer, 0);
                //--------------------------------
                if (value < minProj || value > maxProj)
                    return false;

                #endregion
            }
            else
            {
                // Unhandled types are rejected here too.
                return false;
            }

            return true;
        }
        #endregion

        //Default file path
        private string GetDefaultFileName()
        {
            // The default name is "Parameters_" plus a local timestamp, so exports made in
            // different seconds get different names.
            return "Parameters_" + this.GetDateTimeString();
        }

		//------------
        private string GetDateTimeString()
        {
            // Builds yyyyMMdd_HHmmss from local time, padding every part after the year to two
            // digits. For example, month 3, day 5 and hour 9 become "03", "05" and "09", and hours
            // run from 0 to 23.
            DateTime dt = DateTime.Now;
            string time = dt.Year.ToString();
            time += dt.Month.ToString().PadLeft(2, '0');
            time += dt.Day.ToString().PadLeft(2, '0');
            time += "_" + dt.Hour.ToString().PadLeft(2, '0');
            time += dt.Minute.ToString().PadLeft(2, '0');
            time += dt.Second.ToString().PadLeft(2, '0');
            return time;
        }

        private string GetDefaultFilePath()
        {
            // Returns the recent path from the user preference when it is set and still exists,
            // otherwise the project workpath. With no project it returns an empty string, which
            // the dialogs get as InitialDirectory.
            string dir = "";
            if (theDrvProj != null)
            {
                dir = this.theDrvProj.UserPreference.GetRecentPath();
                if (string.IsNullOrEmpty(dir))
                {
                    dir = this.theDrvProj.FileMgr.Workpath;
                }
                else
                {
                    if (!System.IO.Directory.Exists(dir))
                        dir = this.theDrvProj.FileMgr.Workpath;
                }
            }
            return dir;
        }

        private void SetDefaultFilePath(string filePath)
        {
            if (theDrvProj != null)
            {
                // Stores the folder as the recent path. Without a project the choice is not
                // remembered.
                this.theDrvProj.UserPreference.SetRecentPath(filePath);
            }

        }
        #endregion

        #region "Read/Write all"
        /// <summary>
        /// Starts the read-all worker unless it is already running, so a second request during a
        /// read has no effect. theReadAllWorker must already have been created by
        /// LoadReadAllWorker.
        /// </summary>
        private void ReadAll_Start()
        {
            if (theReadAllWorker.IsRunning)
            {
                return;
            }

            ParamsWorkerParameter para = new ParamsWorkerParameter();

            para.DrvInfo = theDrvInfo_Proj;
            // The device serial number from the project's comm settings and the active comm server
            // are passed to the worker along with the data.
            para.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;

            para.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            //Paramaters
            theParamsData.AxisInfoObject = theAxisInfo_Proj;
            // AxisInfoObject is set on theParamsData before it is handed over, so the worker gets
            // the current axis.
            para.Data = theParamsData;

            theReadAllWorker.Run(para);


        }
        private void ReadAll_Stop()
        {
            // Stop is requested only while a run is active; when idle the call does nothing.
            if (theReadAllWorker.IsRunning)
            {
                theReadAllWorker.Stop();
            }
        }

        /// <summary>
        /// Creates the read-all worker and subscribes ten handlers. Each handler only forwards its
        /// event args to a matching *_Update method on the UI thread.
        /// </summary>
        private void LoadReadAllWorker()
        {
            theReadAllWorker = new ParamsReadAllWorker();
            theReadAllWorker.WorkStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_WorkStart);
            theReadAllWorker.WorkEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_WorkEnd);

            theReadAllWorker.MatchDriveInfoStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_MatchDriveInfoStart);
            theReadAllWorker.MatchDriveInfoEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_MatchDriveInfoEnd);

            theReadAllWorker.TaskStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_TaskStart);
            theReadAllWorker.TaskEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_TaskEnd);

            theReadAllWorker.CommInsStart += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_CommInsStart);
            theReadAllWorker.CommInsEnd += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_CommInsEnd);

            theReadAllWorker.CommErrorRetry += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_CommErrorRetry);
            theReadAllWorker.HasException += new EventHandler<DeviceComm.Drive.DrvCommWorkerEventArgs>(ReadAllWorker_HasException);
        }
        /// <summary>
        /// theReadAllWorker.WorkStart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_WorkStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Worker events come from a background thread. BeginInvoke queues the update on the UI
            // thread without waiting, and the handle and disposed checks skip it when the form has
            // no window yet or is already closed, since BeginInvoke needs a live handle.
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_WorkStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_WorkStart_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_WorkStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Puts the form into its communicating state.
            CommStart_UiUpdate();
        }

        /// <summary>
        /// theReadAllWorker.WorkEnd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_WorkEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_WorkEnd_Update), new object[] { e });
            }

        }
        /// <summary>
        /// Read_WorkEnd_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_WorkEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Restores the form once the worker has finished.
            CommEnd_UiUpdate();
        }

        /// <summary>
        /// theReadAllWorker.MatchDriveInfoStart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_MatchDriveInfoStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_MatchDriveInfoStart_Update), new object[] { e });
            }

        }
        /// <summary>
        /// Read_MatchDriveInfoStart_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_MatchDriveInfoStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Shown as a warning while the drive info is being matched.
            string msg = GetUiText("Comm_MatchDriveInfoStart");
            this.Status_ShowWarningMessage(msg);
        }
        /// <summary>
        /// ReadAllWorker.MatchDriveInfoEnd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_MatchDriveInfoEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_MatchDriveInfoEnd_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_MatchDriveInfoEnd_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_MatchDriveInfoEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Any status other than NOERR is turned into text by GetCommStatusText, shown as a
            // warning and kept in theErrorMessage. Success shows the OK text and clears
            // theErrorMessage.
            if (e.TheCommStatus != IXRANEX.ProductInfo.Drive.Feature.EDriveErrCode.NOERR)
            {
                string msg = GetCommStatusText(e.TheCommStatus);
                this.Status_ShowWarningMessage(msg);
                theErrorMessage = msg;
            }
            else
            {

                //Success
                string msg = GetUiText("Comm_MatchDriveInfoOK");
                this.Status_ShowOKMessage(msg);
                //-------
                theErrorMessage = "";
            }
        }

        /// <summary>
        /// ReadAllWorker.TaskStart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_TaskStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_TaskStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_TaskStart_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_TaskStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
        }
        /// <summary>
        /// ReadAllWorker.TaskEnd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_TaskEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_TaskEnd_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_TaskEnd_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_TaskEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Only the task with ID 1 updates the form; a null task or any other ID is ignored.
            if (e.Task == null)
                return;
            if (e.Task.ID == 1)
            {
                // Values are shown after the read whatever the Result, so values read before a
                // failure still appear. Only the message and its level differ, and theErrorMessage
                // is cleared in both branches.
                if (e.Task.Result == 1)
                {
                    //Show value after read all
                    this.Parameters_ShowNowValue(true);
                    //-------
                    string msg = GetUiText("ParamsForm_ReadAllParametersOK");
                    this.Status_ShowOKMessage(msg);
                    theErrorMessage = "";
                }
                else
                {
                    //Show value after read all
                    this.Parameters_ShowNowValue(true);
                    //-------
                    string msg = GetUiText("ParamsForm_ReadAllParametersError");
                    this.Status_ShowErrorMessage(msg);
                    theErrorMessage = "";
                }

            }
        }

        /// <summary>
        /// ReadAllWorker.CommInsStart
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_CommInsStart(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_CommInsStart_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_CommInsStart_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_CommInsStart_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
        }
        /// <summary>
        /// ReadAllWorker.CommInsEnd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_CommInsEnd(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_CommInsEnd_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_CommInsEnd_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_CommInsEnd_Update(DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            // Progress is reported only for instructions whose Result is 2; a null instruction is
            // ignored.
            if (e.Ins == null)
                return;
            if (e.Ins.Result == 2)
            {
                //Status
                ushort ramAddr = (ushort)e.Ins.CmdList[1];

                // CmdList[1] is printed as the parameter number padded to four digits, so 12 shows
                // as "Pn0012".
                string msg = GetUiText("Comm_Read") + " Pn" +
                    ramAddr.ToString().PadLeft(4, '0') + " " + GetUiText("Comm_Success");
                // Progress is zero-based, hence the +1: Progress 0 with MaxProgress 40 shows "（1 /
                // 40）".
                msg = msg + "（" + (e.Progress + 1).ToString() + " / " +
                    e.MaxProgress.ToString() + "）";

                Status_ShowProgress(e.MaxProgress, e.Progress, msg);
            }
        }

        /// <summary>
        /// ReadAllWorker.CommErrorRetry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_CommErrorRetry(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_CommErrorRetry_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_CommErrorRetry_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_CommErrorRetry_Update(
            DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            //Status
            string msg = GetUiText("Comm_ErrorOccurRetry") + "（" +
                e.TryIndex.ToString() + "/" +
                e.TryCount.ToString() + "） ...";
            // For example, TryIndex 2 and TryCount 3 show "（2/3） ...". theErrorMessage keeps a
            // generic error text, not the retry count.
            this.Status_ShowWarningMessage(msg);

            theErrorMessage = GetUiText("Comm_ErrorOccur");
        }

        /// <summary>
        /// ReadAllWorker.HasException
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ReadAllWorker_HasException(object sender, DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            if (this.IsHandleCreated)
            {
                if (this.IsDisposed)
                    return;
                this.BeginInvoke(new AsyncMethod(Read_HasException_Update), new object[] { e });
            }
        }
        /// <summary>
        /// Read_HasException_Update
        /// </summary>
        /// <param name="e"></param>
        private void Read_HasException_Update(
            DeviceComm.Drive.DrvCommWorkerEventArgs e)
        {
            //Status
            string msg = GetUiText("Comm_HasException") +
                ": " + e.ExceptionObject.Message;
            // The exception text is shown as an error and also kept in theErrorMessage.
            this.Status_ShowErrorMessage(msg);

            theErrorMessage = msg;
        }

        //-----------
        #region "Write All"

        private void WriteAll_Start()
        {
            // Write-all counterpart of ReadAll_Start with the same parameter setup. A run already
            // in progress is left alone and no new run starts.
            if (theWriteAllWorker.IsRunning)
            {
                return;
            }

            ParamsWorkerParameter para = new ParamsWorkerParameter();

            para.DrvInfo = theDrvInfo_Proj;
            para.DeviceSn = theDrvProj.DataMgr.CommSetInfo.DeviceSn;
            para.TheCommServer = DeviceComm.DriveCommService.GetActiveCommServer();
            //Paramaters
            theParamsData.AxisInfoObject = theAxisInfo_Proj;
            // As for reading, the current axis is attached to theParamsData before it is handed
            // over.
            para.Data = theParamsData;

            theWriteAllWorker.Run(para);


        }
        /// <summary>
        /// WriteAll_Stop
        /// </summary>
        private void WriteAll_Stop()
        {
            // Stop is requested only while the write worker is running.
            if (theWriteAllWorker.IsRunning)
            {
                theWriteAllWorker.Stop();
            }
        }
        #endregion
        #endregion 
    }
}
