/*
 * Adds, modifies and deletes user-defined parameters on the parameters form, and supplies
 * status-bar, localized-text and dispose helpers. A dialog raises the add or modify event. The
 * handler builds a CustomParamInfo from the dialog, derives a matching ParamDataX from its type
 * and default value, and stores both in theParamsData under the same address. After every change
 * the custom-parameter grid is refreshed and the modify and delete buttons are re-enabled or
 * disabled. A colored result message then goes to the status bar through theProgressBar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.AdvTree;
using SourceGrid;
using SourceGrid.Cells;


using ServoLib.Language;
using ServoLib.DataX;
using IXRANEX.ProductInfo.Drive.Feature;
using ServoLib.UI.Utility;

namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        #region 自定义参数

        /// <summary>
        /// Raised by AddCustomParamForm on confirm. The info comes from the dialog and the data is
        /// derived from that info. Nothing is stored or displayed if theParamsData is null.
        /// </summary>
        private void TheAddCustomParamForm_AddCustomParameter(object sender, EventArgs e)
        {
            AddCustomParamForm theForm = sender as AddCustomParamForm;
            if (theForm == null) return;

            // 加入新的自定义参数信息
            CustomParamInfo newParamInfo = new CustomParamInfo();
            theForm.GetNewParamInfo(newParamInfo);
            // 加入新的自定义参数数据
            ParamDataX newParamData = new ParamDataX();
            this.LoadCustomParamPredefineData(newParamData, newParamInfo);

            if (theParamsData == null) return;

            // Info and data are stored as a pair under the same address, so later deletes by
            // address remove both.
            theParamsData.AddCustomParamInfo(newParamInfo);       // 加入参数信息
            theParamsData.AddCustomParam(newParamData);           // 加入参数数据

            // 显示一下当前的自定义参数
            this.CustomParameters_ShowValue();
            // Values are shown before the compare pass runs; modify and delete use the same order.
            this.CustomParameters_CompareToShow();

            
            // 显示选择的自定义参数的信息
            this.ShowCustomParameterInfo(newParamInfo);

            // Delete-all is enabled whenever at least one custom parameter exists.
            button_DeleteAllCustomParameters.Enabled = (theParamsData.CustomParamCount > 0);

            string msg = this.GetUiText("ParamsForm_AddCustomParameterOK") + " "
                        + ParamHelper.PnNameText(newParamInfo.Address) + " " + newParamInfo.NameText;
            this.Status_ShowOKMessage(msg);

            return;
        }

        /// <summary>
        /// Sets ByteSize from DataType: Int16 and UInt16 give 2, Int32, UInt32 and Float give 4,
        /// and UInt64 gives 8. Any other type leaves ByteSize at the ParamDataX default. For an
        /// Int32 parameter, 4 bytes of DefaultValue are copied into NowBuffer and BakBuffer, and 4
        /// bytes of SetBuffer are zeroed. DefaultValue and all three buffers must hold at least
        /// ByteSize bytes, or Array.Copy throws.
        /// </summary>
        private void LoadCustomParamPredefineData(ParamDataX paramData, CustomParamInfo paramInfo)
        {
            paramData.PnAddr = paramInfo.Address;

            // 确定数据长度
            if (paramInfo.DataType == (uint)PnDataType.Int16)
                paramData.ByteSize = 2;
            else if (paramInfo.DataType == (uint)PnDataType.UInt16)
                paramData.ByteSize = 2;
            else if (paramInfo.DataType == (uint)PnDataType.Int32)
                paramData.ByteSize = 4;
            else if (paramInfo.DataType == (uint)PnDataType.UInt32)
                paramData.ByteSize = 4;
            else if (paramInfo.DataType == (uint)PnDataType.Float)
                paramData.ByteSize = 4;
            else if (paramInfo.DataType == (uint)PnDataType.UInt64)
                paramData.ByteSize = 8;

            System.Array.Copy(paramInfo.DefaultValue, 0, paramData.NowBuffer, 0, paramData.ByteSize);
            System.Array.Clear(paramData.SetBuffer, 0, paramData.ByteSize);
            System.Array.Copy(paramInfo.DefaultValue, 0, paramData.BakBuffer, 0, paramData.ByteSize);

            // Now and Bak hold the default, so they count as valid. Set was just cleared, so it
            // stays invalid until a value is entered.
            paramData.NowValueIsValid = true;
            paramData.SetValueIsValid = false;
            paramData.BakValueIsValid = true;

            paramData.EnableRead = true;
            paramData.EnableBatchRead = true;
            // Reading is always allowed. An EffectiveTime of 3 turns off both single and batch
            // writing.
            paramData.EnableWrite = paramInfo.EffectiveTime != 3 ? true : false;
            paramData.EnableBatchWrite = paramInfo.EffectiveTime != 3 ? true : false;

            return;
        }

        /// <summary>
        /// Opens the dialog in modify mode, preloaded with theActiveCustomParamInfo. The modify
        /// handler is subscribed before ShowDialog, so it is raised while the modal dialog is open.
        /// </summary>
        private void ModifyCustomParameter_ShowDialog()
        {
            // 这时候应该显示对话框
            AddCustomParamForm theForm = new AddCustomParamForm();
            theForm.SetModifyMode();
            theForm.Attach(theDrvInfo_Proj, theParamsData, theAxisInfo_Proj);
            theForm.LoadParamInfo(theActiveCustomParamInfo);
            theForm.ModifyCustomParameter += new EventHandler(TheAddCustomParamForm_ModifyCustomParameter);
            theForm.StartPosition = FormStartPosition.CenterParent;
            theForm.ShowDialog(this);

            return;
        }

        /// <summary>
        /// Modify is delete-then-add keyed by address, so changing the address moves the entry. The
        /// new data is rebuilt from the new defaults rather than carried over from the old entry.
        /// </summary>
        private void TheAddCustomParamForm_ModifyCustomParameter(object sender, EventArgs e)
        {
            if (theParamsData == null) return;


            AddCustomParamForm theForm = sender as AddCustomParamForm;
            if (theForm == null) return;

            CustomParamInfo oldParamInfo = new CustomParamInfo();
            theForm.GetOldParamInfo(oldParamInfo);

            CustomParamInfo newParamInfo = new CustomParamInfo();
            theForm.GetNewParamInfo(newParamInfo);


            // 先删除旧的自定义参数
            theParamsData.DeleteCustomParam(oldParamInfo.Address);
            // Both data and info are removed under the old address first, so keeping the same
            // address does not leave a duplicate.
            theParamsData.DeleteCustomParamInfo(oldParamInfo.Address);

            // 再加入新的自定义参数
            ParamDataX newParamData = new ParamDataX();
            this.LoadCustomParamPredefineData(newParamData, newParamInfo);

            theParamsData.AddCustomParamInfo(newParamInfo);
            theParamsData.AddCustomParam(newParamData);

            // 显示一下当前的自定义参数
            this.CustomParameters_ShowValue();
            this.CustomParameters_CompareToShow();

            // 显示选择的自定义参数的信息
            theActiveCustomParamInfo = newParamInfo;
            // theActiveCustomParamInfo was just pointed at the new info, so a later modify or
            // delete acts on the replacement.
            this.ShowCustomParameterInfo(newParamInfo);

            button_DeleteAllCustomParameters.Enabled = (theParamsData.CustomParamCount > 0);
            // Builds a message of the form "old name >> new name：localized OK text".
            string msg = ParamHelper.PnNameText(oldParamInfo.Address)
                        + " >> " + ParamHelper.PnNameText(newParamInfo.Address)
                        + "：" + this.GetUiText("ParamsForm_ModifyCustomParameterOK");
            this.Status_ShowOKMessage(msg);

            return;
        }

        /// <summary>
        /// Deletes the active parameter, then reselects whatever row now sits at
        /// theActiveCustomParamRow after the grid refresh.
        /// </summary>
        private void DeleteSelectedCustomParameter()
        {
            if (theParamsData == null) return;

            // Kept in a local so the address is still available for the message after the active
            // reference is cleared.
            CustomParamInfo deleteParamInfo = theActiveCustomParamInfo;
            if (deleteParamInfo == null) return;

            // 删除参数数据和信息
            theParamsData.DeleteCustomParam(deleteParamInfo.Address);
            theParamsData.DeleteCustomParamInfo(deleteParamInfo.Address);
            theActiveCustomParamInfo = null;

            // 清除窗口上对所选参数信息的显示
            this.ShowCustomParameterInfo(theActiveCustomParamInfo);

            // 显示一下当前的自定义参数
            this.CustomParameters_ShowValue();
            this.CustomParameters_CompareToShow();

            // 显示当前参数数据信息
            SourceGrid.Grid theGridItem = theGridItems[7];
            // Grid index 7 is the custom-parameter grid. A row is reselected only if its index is
            // above 0, below RowsCount and its Tag is set. If the last row was deleted, the index
            // falls out of range and the info display stays cleared.
            if (theGridItem != null)
            {
                if (theActiveCustomParamRow > 0 && theActiveCustomParamRow < theGridItem.RowsCount)
                {
                    if (((RowInfo)theGridItem.Rows[theActiveCustomParamRow]).Tag != null)
                    {
                        theActiveCustomParamInfo = ((RowInfo)theGridItem.Rows[theActiveCustomParamRow]).Tag as CustomParamInfo;

                        // 显示选择的自定义参数的信息
                        this.ShowCustomParameterInfo(theActiveCustomParamInfo);
                    }
                }
            }
            // Modify and delete are disabled only when the list is empty; otherwise their state is
            // left unchanged.
            if (theParamsData.CustomParamCount == 0)
            {
                button_ModifyCustomParameter.Enabled = false;
                button_DeleteCustomParameter.Enabled = false;
            }
            button_DeleteAllCustomParameters.Enabled = (theParamsData.CustomParamCount > 0);

            string msg = ParamHelper.PnNameText(deleteParamInfo.Address)
                        + "：" + this.GetUiText("ParamsForm_DeleteCustomParameterOK");
            // Deletions are reported in warning color rather than OK color.
            this.Status_ShowWarningMessage(msg);

            return;
        }

        /// <summary>
        /// Clears all custom data and info, refreshes the grid and drops the active selection.
        /// </summary>
        private void DeleteAllCustomParameters()
        {
            if (theParamsData == null) return;

            // 删除参数数据和信息
            theParamsData.DeleteAllCustomParameters();
            theParamsData.DeleteAllCustomParametersInfo();

            // 显示一下当前的自定义参数
            this.CustomParameters_ShowValue();
            this.CustomParameters_CompareToShow();

            // 清除窗口上对所选参数信息的显示
            theActiveCustomParamInfo = null;

            // With no parameters left, all three buttons are disabled unconditionally.
            button_ModifyCustomParameter.Enabled = false;
            button_DeleteCustomParameter.Enabled = false;
            button_DeleteAllCustomParameters.Enabled = false;

            string msg = this.GetUiText("ParamsForm_DeleteAllCustomParametersOK");
            this.Status_ShowWarningMessage(msg);

            return;
        }
        #endregion

        #region 状态显示
        /// <summary>
        /// 显示正常的处理信息
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowOKMessage(string message)
        {
            // The status helpers differ only in the color pair passed to ShowInfo: dark green for
            // OK, red for errors, dark orange for warnings, and light gray with black text for
            // normal messages.
            theProgressBar.ShowInfo(message, Color.DarkGreen, Color.White);
        }


        /// <summary>
        /// 显示出错的消息
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowErrorMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.Red, Color.White);
        }


        /// <summary>
        /// 显示警告信息
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowWarningMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.DarkOrange, Color.White);
        }

        /// <summary>
        /// 显示普通的信息
        /// </summary>
        /// <param name="message"></param>
        public void Status_ShowNormalMessage(string message)
        {
            theProgressBar.ShowInfo(message, Color.LightGray, Color.Black);
        }

        /// <summary>
        /// 显示操作进度
        /// </summary>
        /// <param name="maxProgress"></param>
        /// <param name="progress"></param>
        /// <param name="text"></param>
        private void Status_ShowProgress(int maxProgress, int progress, string text)
        {
            // Forwards progress to the same status control that shows messages.
            theProgressBar.ShowProgress(maxProgress, progress, text);
        }
        #endregion

        #region 多语言的支持
        private DialogResult ShowQuestionDialog(string message, MessageBoxButtons buttons)
        {
            // Shows a question-icon message box owned by this form and returns the button the user
            // chose.
            return MessageService.ShowMessageBox(this, message, MessageIcon.Question, buttons);
        }

        /// <summary>
        /// 根据名称获取对应的界面字符串
        /// </summary>
        /// <param name="stringName"></param>
        /// <returns></returns>
        private string GetUiText(string stringName)
        {
            // Looks up a localized string by its key through LanguageManager.
            return LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// 获得通信状态的字符串
        /// </summary>
        /// <param name="commStatus"></param>
        /// <returns></returns>
        private string GetCommStatusText(UInt32 commStatus)
        {
            // Two-step lookup: the numeric status is first mapped to a string key, and that key is
            // then localized.
            string commStatusName = CommStatusText.Get(commStatus);
            return LanguageManager.GetCommonString(commStatusName);
        }
        #endregion

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the base class handles
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
