/*
 * Helper members of the parameter editor form. They check a parameter's setting-value and
 * read-only state through peData and the project's parameter info, and clear stored setting values
 * for one parameter or for every group. They rebuild view buffers before redrawing the grids and
 * then refresh the write-button states. They also turn parameter addresses and communication
 * status codes into localized text, and show message boxes owned by this form.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Data;
using ServoLib.Device;
using ServoLib.Language;
using ServoLib.Project;
using ServoLib.UI.Utility;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;

namespace ServoLib.UI
{
    /// <summary>
    /// ParamEditorForm
    /// </summary>
    public partial class ParamEditorForm : Form
    {
        #region 檢查功能
        /// <summary>
        /// 確認參數是否有被設定過設定值
        /// </summary>
        private bool IsParamSettingValueValid(uint paramAddress)
        {
            // GetParamData can return null for an address it does not hold; that case counts as
            // not set.
            ServoLib.Data.ParamData paramData = peData.GetParamData(paramAddress);
            if (paramData != null)
            {
                // Only a SettingValueValid of exactly 1 means a value was set; 0 or any other
                // number gives false.
                return paramData.SettingValueValid == 1 ? true : false;
            }
            return false;
        }

        private bool IsParameterReadonly(uint paramAddress)
        {
            // When no ParameterInfo exists for the address, the parameter is treated as writable
            // and false is returned.
            ParameterInfo paramInfo = GetParameterInfo(paramAddress);
            if (paramInfo != null)
                return (paramInfo.ValidTime == VALID_READONLY) ? true : false;
            return false;
        }

        #endregion

        #region ParamEditorData processing
        private void ClearSettingValue(uint grpType, uint paramAddress)
        {
            // An unknown group type yields null, so nothing is cleared and no error is raised.
            ParamGroupData paramGroupData = peData.GetParamGroupData(grpType);
            if (paramGroupData != null)
            {
                paramGroupData.ClearSettingValue(paramAddress);
            }
        }

        private void ClearAllSettingValue()
        {
            ParamGroupData paramGroupData;
            // Each group type reported by peData is visited, and group types whose data lookup
            // returns null are skipped.
            uint[] groupsType = peData.GetGroupsType();
            foreach (uint groupType in groupsType)
            {
                paramGroupData = peData.GetParamGroupData(groupType);
                if (paramGroupData != null)
                {
                    paramGroupData.ClearAllSettingValue();
                }
            }
        }

        #endregion

        #region Display a parameter group data
        private void ParamsValueData_Show()
        {
            // Each view buffer is updated before its Show call, so the grid draws the freshly
            // built data rather than the previous contents.
            AllParametersViewBuffer_Update(2);              // All Params of setting group
            ShowAllParameters(2);
            AllParametersViewBuffer_Update(3);              // All Params of Monitor
            ShowAllParameters(3);

            // Button states are refreshed only after both views are redrawn, so they reflect the
            // values just shown.
            WriteAGroupParameters_UpdateButtonState();
            WriteAllParameters_UpdateButtonState();
        }

        private void AGroupParamsValueData_Show(int grpIndex, uint grpType)
        {
            // Only the buffer for grpIndex is rebuilt, passing 3 as the second argument.
            ParamGroupViewBuffer_Update(grpIndex, 3);
            ShowAGroupParameters(grpIndex);

            WriteAGroupParameters_UpdateButtonState();
            WriteAllParameters_UpdateButtonState();
        }
        #endregion

        #region Parameter information
        private ParameterInfo GetParameterInfo(uint paramAddress)
        {
            return srvProject.ParamInfoMgr.Get(paramAddress);
        }
        #endregion

        #region Information of language

        private string GetCommonString(string stringName)
        {
            return LanguageManager.GetCommonString(stringName);
        }

        private string GetParamNameString(uint paramAddress)
        {
            // Name, note and unit text all come from the same parameter-info manager, looked up by
            // the raw address.
            return srvProject.ParamInfoMgr.PnInfoMgr.ThePnNameInfo.Get(paramAddress);
        }
        
        private string GetParamNoteString(uint paramAddress)
        {
            return srvProject.ParamInfoMgr.PnInfoMgr.ThePnNoteInfo.Get(paramAddress);
        }

        private string GetParamUnitString(uint paramAddress)
        {
            return srvProject.ParamInfoMgr.PnInfoMgr.ThePnUnitInfo.Get(paramAddress);
        }
        #endregion

        #region Communication error information

        private string GetCommStatusString(uint commStatus)
        {
            // Two-step lookup: CommStatusText maps the status code to a string name, and
            // LanguageManager then translates that name into the current language.
            string otherMessage = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(otherMessage);
        }

        private void ShowCommErrorMessage(uint commStatus)
        {
            string text = GetCommStatusString(commStatus);
            // Communication failures are shown as an error box with only an OK button.
            ShowMessageBox(text, MessageIcon.Error, MessageBoxButtons.OK);
        }
        #endregion

        #region Show error message
        private void ShowErrorMessage(string msg)
        {
            ShowMessageBox(msg, MessageIcon.Error, MessageBoxButtons.OK);
        }

        private DialogResult ShowQuestion(string message, MessageBoxButtons buttons)
        {
            // Returns the clicked button so the caller can decide whether to continue.
            return MessageService.ShowMessageBox(this, message, MessageIcon.Question, buttons);
        }

        private void ShowMessageBox(string message, MessageIcon icon, MessageBoxButtons button)
        {
            MessageService.ShowMessageBox(this, message, icon, button);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer components exist, and base.Dispose still
            // runs in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
