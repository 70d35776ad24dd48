/*
 * Turns a user's edit in a parameter grid cell into a stored set value, colours rows after a value
 * comparison, shows the note text for the selected row, and routes the form's buttons to read,
 * write, import, export, clear and restore routines defined elsewhere in the class.
 * UpdateParamSetValue parses the cell text in decimal or hexadecimal, following the radio buttons.
 * It checks the result against the parameter's MinValue and MaxValue byte arrays. On success it
 * copies the value's bytes into the row's SetBuffer and raises SetValueIsValid. The write buttons
 * go ahead only when theParamsData reports a valid set value, and the selection helpers map the
 * selected tab's Tag to a grid in theGridItems and a row index to the PnInfo or CustomParamInfo
 * stored in that row's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoLib.Data;
using ServoLib.DataX;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.ProductInfo.Drive.Feature;

namespace ServoLib.UI
{
    public partial class ParametersForm : Form
    {
        /// <summary>
        /// 独立管理参数设置值的修改
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="paramData"></param>
        /// <param name="paramInfo"></param>
        private void UpdateParamSetValue(SourceGrid.Cells.Cell cell, ParamDataX paramData, PnInfo paramInfo)
        {
            // Holds the status text for whichever outcome is reached. It is built from the
            // parameter's PnNameText label, a full-width colon and a localized message. Only the
            // hexadecimal catch blocks append the exception text as well.
            string strErrMsg = "";
            // A null cell value means the editor was emptied. The stored set value is dropped by
            // lowering SetValueIsValid, and the cell is set to an empty string so the grid never
            // shows null. SetBuffer keeps its old bytes; only the flag marks them unused.
            if (cell.Value == null)
            {
                //清除修改过的值
                if (paramData.SetValueIsValid)
                {
                    paramData.SetValueIsValid = false;
                }
                // Blanking the cell with no status message is the whole visible reaction to
                // clearing a value.
                cell.Value = "";
            }
            else if (paramInfo.EffectiveTime == 3u)
            {
                //此生效时间类型的参数不接受设置值
                paramData.SetValueIsValid = false;
                // The cell is emptied and no message is posted, so typing a value for a parameter
                // with EffectiveTime 3 silently leaves it with no set value. The flag is forced
                // false even if an earlier value had been accepted.
                cell.Value = "";
            }
            else
            {
                //当SourceGrid要保存浮点类型的数据时，它转换成字符串，没有保证浮点数的格式，可能会是NaN,
                string strValue = cell.Value.ToString();
                // Trimming before the emptiness test makes input of only spaces count as a clear,
                // the same as a null value. It also means leading or trailing blanks never reach
                // the parsers below.
                strValue = strValue.Trim();
                // An all-blank entry takes the clear path: the flag is lowered, the cell is set to
                // an empty string, and no message is shown.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    if (paramData.SetValueIsValid)
                    {
                        paramData.SetValueIsValid = false;
                    }
                    cell.Value = "";
                }
                else
                {
                    // The radio buttons decide the radix used for parsing. The same buttons
                    // control how Parameters_ShowValue renders values, so a value shown in the
                    // grid parses back in the base it was displayed in. If neither button is
                    // checked, nothing below runs: the cell keeps the raw text and SetValueIsValid
                    // is unchanged.
                    if (radioButton_Decimal.Checked)
                    {
                        //整数部按无符号、符号、32位、64位四种情况转换，小数部按有效位为4位转换。
                        if (paramInfo.DataType == 10u) //INTEGER16
                        {
                            // Each decimal branch follows the same steps. It calls TryParse for
                            // the type that matches DataType, then reads MinValue and MaxValue
                            // from offset 0 of their byte arrays as that same type, and accepts
                            // only a value inside the inclusive range. Text that cannot fit the
                            // type at all, such as 40000 for a 16-bit signed value, fails TryParse
                            // and takes the format-error path rather than the range path.
                            short resValue = 0;
                            var res = Int16.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                short maxVal = BitConverter.ToInt16(paramInfo.MaxValue, 0);//原变量参数
                                // Both limits are decoded from the first two bytes of their arrays
                                // in the machine's byte order. GetBytes uses that same order
                                // below, so the limit bytes and the stored bytes agree.
                                short minVal = BitConverter.ToInt16(paramInfo.MinValue, 0);//原变量参数
                                // Both bounds are inclusive. With MinValue 0 and MaxValue 100,
                                // entering 100 is accepted and 101 goes to the over-range branch.
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    // GetBytes yields exactly two bytes for a short, so only
                                    // SetBuffer[0] and SetBuffer[1] are overwritten and any higher
                                    // bytes keep their earlier content. On a little-endian machine
                                    // 300 (0x012C) is stored as 2C 01.
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 2);
                                    // The flag is raised only after the copy, so SetBuffer already
                                    // holds the new bytes whenever the flag says a set value is
                                    // present.
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                 GetUiText("ParamSetValue_UpdateOK");
                                    // Success is reported in the OK style of the status bar. The
                                    // cell keeps the text the user typed and is not reformatted
                                    // here.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        // On a range failure, an earlier accepted value survives.
                                        // If SetValueIsValid was already true, the cell is
                                        // refilled from SetBuffer through ParamValueString;
                                        // otherwise, as here, the rejected text is erased. In both
                                        // cases the flag is left as it was.
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    // The warning names the parameter and gives the over-range
                                    // text. The rejected number is not repeated, because the cell
                                    // has already been reset.
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // Text that TryParse rejects, such as "12a" or "1.5" for an
                                // integer type, is handled like an out-of-range value: the earlier
                                // value is restored or the cell is blanked. Only the status
                                // message differs, using the format-error text.
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                // Format errors use the same warning style as range errors and
                                // carry no detail about which character failed.
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else if (paramInfo.DataType == 11u) //UNSIGNED16
                        {
                            // UNSIGNED16 repeats the same steps with ushort. A leading minus, as
                            // in "-1", fails UInt16.TryParse, so negative input is reported as a
                            // format error, not as out of range.
                            ushort resValue = 0;
                            var res = UInt16.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                ushort maxVal = BitConverter.ToUInt16(paramInfo.MaxValue, 0);//原变量参数
                                // The limits are read as unsigned values, so MaxValue bytes FF FF
                                // mean 65535 rather than -1, and the comparison below is done in
                                // unsigned arithmetic.
                                ushort minVal = BitConverter.ToUInt16(paramInfo.MinValue, 0);//原变量参数
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    // Two bytes are written, the same width as in the INTEGER16
                                    // case. Bytes from index 2 upward in SetBuffer are untouched.
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 2);
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                 GetUiText("ParamSetValue_UpdateOK");
                                    // The cell keeps the typed text here too. A value such as
                                    // "0050" is stored as 50 but stays shown with its leading
                                    // zeros until the grid is redrawn.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        // With no earlier accepted value, the rejected text is
                                        // cleared and SetValueIsValid stays false.
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // A parse failure keeps whatever was stored before. For example,
                                // entering "abc" after 500 was accepted shows 500 again, rendered
                                // by ParamValueString.
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else if (paramInfo.DataType == 20u) //INTEGER32
                        {
                            // INTEGER32 widens the parse and the copy to four bytes. A value like
                            // -70000 passes TryParse here and is then checked against the 32-bit
                            // limits.
                            int resValue = 0;
                            var res = Int32.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                int maxVal = BitConverter.ToInt32(paramInfo.MaxValue, 0);//原变量参数
                                // Both limits are read as four-byte signed integers from offset 0,
                                // so for this type MinValue and MaxValue must hold at least four
                                // bytes.
                                int minVal = BitConverter.ToInt32(paramInfo.MinValue, 0);//原变量参数
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    // Four bytes overwrite SetBuffer[0] through SetBuffer[3]. On a
                                    // little-endian machine -1 is stored as FF FF FF FF.
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_UpdateOK");
                                    // The status message uses the parameter label built by
                                    // PnNameText from the address, the same label used in the
                                    // warning paths.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        // An out-of-range entry with nothing stored before leaves
                                        // the cell empty and the flag false.
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // Text such as "2147483648", one past int.MaxValue, fails
                                // Int32.TryParse and is treated as a format error, not as out of
                                // range.
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else if (paramInfo.DataType == 21u) //UNSIGNED32
                        {
                            // UNSIGNED32 uses uint parsing, so TryParse accepts input up to
                            // 4294967295 before the range test, and a minus sign fails parsing.
                            UInt32 resValue = 0;
                            var res = UInt32.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                UInt32 maxVal = BitConverter.ToUInt32(paramInfo.MaxValue, 0);//原变量参数
                                // The minimum is read unsigned as well. A MinValue of all-zero
                                // bytes lets 0 through, and any negative text has already failed
                                // parsing above.
                                UInt32 minVal = BitConverter.ToUInt32(paramInfo.MinValue, 0);//原变量参数
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    // The copy writes four bytes. For example, 70000 (0x00011170)
                                    // is stored as 70 11 01 00 on a little-endian machine.
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_UpdateOK");
                                    // Reaching this point means both the parse and the inclusive
                                    // range check passed, and SetValueIsValid is now true.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    // The out-of-range warning is posted after the cell is reset,
                                    // so the user sees the earlier value, or an empty cell,
                                    // alongside the warning.
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    // A failed parse with no earlier value simply empties the
                                    // cell.
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else if (paramInfo.DataType == 30u) //FLOAT
                        {
                            // float.TryParse uses the current culture's number format, so which
                            // decimal separator is accepted depends on the system settings.
                            // Exponent forms such as "1e3" are also accepted.
                            float resValue = 0.0f;
                            var res = float.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                float maxVal = BitConverter.ToSingle(paramInfo.MaxValue, 0);//原变量参数
                                float minVal = BitConverter.ToSingle(paramInfo.MinValue, 0);//原变量参数
                                // Text such as "NaN" parses successfully, but every comparison
                                // with NaN is false. So NaN is routed to the over-range branch and
                                // never stored.
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    // The four bytes are an IEEE single-precision pattern. For
                                    // example, 1.5f is stored as 00 00 C0 3F on a little-endian
                                    // machine.
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_UpdateOK");
                                    // On success the cell keeps the typed text, so "1.50" stays
                                    // visible as typed even though 1.5f is what is stored.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        // A rejected float with no earlier set value blanks the
                                        // cell and leaves the flag false.
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // Text that is not a number in the current culture, such as a
                                // comma-decimal value when a period is expected, lands here and
                                // restores any earlier value.
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else if (paramInfo.DataType == 22u) //UNSIGNED64
                        {
                            // UNSIGNED64 is the widest case: eight bytes are parsed, compared and
                            // copied. SetBuffer, MinValue and MaxValue must therefore each hold at
                            // least eight bytes for such parameters.
                            UInt64 resValue = 0;
                            var res = UInt64.TryParse(strValue, out resValue);
                            if (res)
                            {
                                //检查数据范围
                                UInt64 maxVal = BitConverter.ToUInt64(paramInfo.MaxValue, 0);//原变量参数
                                // The minimum is decoded from the first eight bytes of MinValue as
                                // an unsigned 64-bit value.
                                UInt64 minVal = BitConverter.ToUInt64(paramInfo.MinValue, 0);//原变量参数
                                if (resValue >= minVal && resValue <= maxVal)
                                {
                                    byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                    // Eight bytes overwrite SetBuffer[0] through SetBuffer[7], so
                                    // the whole stored value is replaced.
                                    Array.Copy(b2V, 0, paramData.SetBuffer, 0, 8);
                                    paramData.SetValueIsValid = true;
                                    //修改成功
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_UpdateOK");
                                    // As in the other branches, SetValueIsValid was raised just
                                    // before this message, after the bytes were copied.
                                    Status_ShowOKMessage(strErrMsg);
                                }
                                else
                                {
                                    //值超范围
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        // An out-of-range entry with nothing stored before erases
                                        // the cell.
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_OverRangeError");
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // Text beyond 18446744073709551615, or any text with a sign, fails
                                // UInt64.TryParse and takes this format-error path.
                                if (paramData.SetValueIsValid)
                                {
                                    //现在有存储的设置值，显示旧值
                                    cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                }
                                else
                                {
                                    cell.Value = "";
                                }
                                //错误提示
                                strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                            GetUiText("ParamSetValue_ValueFormatError");
                                Status_ShowWarningMessage(strErrMsg);
                            }
                        }
                        else
                        {
                            // For any other DataType the method leaves both the cell text and
                            // SetValueIsValid untouched and posts no message. The typed text stays
                            // in the cell but is not stored.
                            return; //其他类型不支持设置值的存储
                        }
                    }
                    else if (radioButton_Hexadecimal.Checked)
                    {
                        //这里 首先 拿比如 1234h 、001234h、0x1234的情况
                        if (strValue.Length > 0)
                        {
                            // Only one trailing h or H is removed, so "1234h" and "001234h" become
                            // plain hex digits. A 0x prefix is left in place, because Convert with
                            // base 16 accepts it.
                            string lastChar = strValue.Substring(strValue.Length - 1, 1);
                            if (lastChar == "h" || lastChar == "H")
                            {
                                // Stripping the suffix cuts one character. "12hh" becomes "12h",
                                // which then fails to convert and is reported as a format error.
                                strValue = strValue.Substring(0, strValue.Length - 1);
                            }
                        }
                        // Removing the suffix can leave nothing, for example when the entry is
                        // just "h". That case is treated as a clear, exactly like an empty cell.
                        if (string.IsNullOrWhiteSpace(strValue))
                        {
                            if (paramData.SetValueIsValid)
                            {
                                paramData.SetValueIsValid = false;
                            }
                            cell.Value = "";
                        }
                        else
                        {
                            // Hexadecimal branches parse with Convert inside try/catch instead of
                            // TryParse. A bad digit raises FormatException and a number too large
                            // for the type raises OverflowException. Both, like any other
                            // exception in the try block, reach the catch that keeps the earlier
                            // value.
                            if (paramInfo.DataType == 10u) //INTEGER16
                            {
                                try
                                {
                                    // With base 16, Convert.ToInt16 reads the text as the raw
                                    // 16-bit pattern, so "FFFF" gives -1 and "8000" gives -32768.
                                    // These results are then checked against the signed limits.
                                    short resValue = Convert.ToInt16(strValue, 16);
                                    short minVal = BitConverter.ToInt16(paramInfo.MinValue, 0);//原变量参数
                                    short maxVal = BitConverter.ToInt16(paramInfo.MaxValue, 0);//原变量参数
                                    // Here MinValue is read before MaxValue, the reverse of the
                                    // decimal branches; the order does not change the result of
                                    // the inclusive check.
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        //修改成功
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // The stored bytes are the same as for the equivalent
                                        // decimal entry. "012C" and decimal 300 both store 2C 01
                                        // on a little-endian machine.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 2);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        // The cell keeps the hex text as typed until the grid is
                                        // redrawn.
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // An out-of-range hex value with no earlier set value
                                            // blanks the cell and leaves the flag false.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                catch (Exception ei)
                                {
                                    // The catch mirrors the decimal format-error path: the earlier
                                    // value is restored or the cell is emptied, and the flag is
                                    // not changed.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    theErrorMessage = ei.Message;
                                    // The exception message is kept in theErrorMessage and
                                    // appended after a " | " separator. The status bar therefore
                                    // shows both the localized format error and the reason given
                                    // by the framework.
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError") +
                                                " | " + ei.Message;
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else if (paramInfo.DataType == 11u) //UNSIGNED16
                            {
                                try
                                {
                                    // Convert.ToUInt16 with base 16 accepts up to four significant
                                    // hex digits. "10000" overflows and is reported through the
                                    // catch.
                                    ushort resValue = Convert.ToUInt16(strValue, 16);
                                    ushort minVal = BitConverter.ToUInt16(paramInfo.MinValue, 0);//原变量参数
                                    ushort maxVal = BitConverter.ToUInt16(paramInfo.MaxValue, 0);//原变量参数
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        //修改成功
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // Two bytes are stored, exactly as in the decimal
                                        // UNSIGNED16 branch.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 2);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // Nothing was stored before, so the rejected value is
                                            // cleared from the cell.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                catch (Exception ei)
                                {
                                    // Conversion failures, including overflow, restore the earlier
                                    // value if one exists.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    theErrorMessage = ei.Message;
                                    // The framework's exception text follows the localized
                                    // message, so an overflow and a bad digit produce different
                                    // status lines.
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError") +
                                                " | " + ei.Message;
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else if (paramInfo.DataType == 20u) //INTEGER32
                            {
                                try
                                {
                                    // As with INTEGER16, base 16 gives the 32-bit two's-complement
                                    // pattern: "FFFFFFFF" becomes -1 and "80000000" becomes
                                    // int.MinValue.
                                    int resValue = Convert.ToInt32(strValue, 16);
                                    int minVal = BitConverter.ToInt32(paramInfo.MinValue, 0);//原变量参数
                                    int maxVal = BitConverter.ToInt32(paramInfo.MaxValue, 0);//原变量参数
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        //修改成功
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // Four bytes overwrite the start of SetBuffer.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // An out-of-range value with no earlier set value
                                            // leaves the cell empty.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                catch (Exception ei)
                                {
                                    // Any exception from the conversion, the limit decoding or the
                                    // copy ends here and leaves SetValueIsValid as it was.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    theErrorMessage = ei.Message;
                                    // theErrorMessage is overwritten on every hex conversion
                                    // failure, so it holds only the most recent exception text.
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError") +
                                                " | " + ei.Message;
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else if (paramInfo.DataType == 21u) //UNSIGNED32
                            {
                                try
                                {
                                    // As an example, "1234h" arrives here as "1234" and converts
                                    // to 4660 before the range check.
                                    uint resValue = Convert.ToUInt32(strValue, 16);
                                    uint minVal = BitConverter.ToUInt32(paramInfo.MinValue, 0);//原变量参数
                                    uint maxVal = BitConverter.ToUInt32(paramInfo.MaxValue, 0);//原变量参数
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        //修改成功
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // The copy writes four bytes, so 4660 is stored as 34 12
                                        // 00 00 on a little-endian machine.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // Out of range with nothing stored: the cell is
                                            // emptied.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                catch (Exception ei)
                                {
                                    // The earlier stored value, if any, is shown again in the
                                    // current radix by ParamValueString.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    theErrorMessage = ei.Message;
                                    // The composed message ends with the exception text, for
                                    // example an overflow note for "100000000".
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError") +
                                                " | " + ei.Message;
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else if (paramInfo.DataType == 30u) //FLOAT
                            {
                                //浮点数按十进制格式解析
                                float resValue = 0.0f;
                                // Hexadecimal mode does not apply to FLOAT: the text is parsed as
                                // a decimal number, so "1.5" is accepted and "3F800000" fails. A
                                // trailing h has already been removed before this point, so "1.5h"
                                // is also accepted.
                                var res = float.TryParse(strValue, out resValue);
                                if (res)
                                {
                                    //检查数据范围
                                    float minVal = BitConverter.ToSingle(paramInfo.MinValue, 0);//原变量参数
                                    float maxVal = BitConverter.ToSingle(paramInfo.MaxValue, 0);//原变量参数
                                    // The range test is the same inclusive check as in decimal
                                    // mode, so NaN again falls into the over-range branch.
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // Four single-precision bytes are stored, identical to
                                        // what the decimal FLOAT branch would store for the same
                                        // number.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 4);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        // A successful float entry in hex mode reports the same OK
                                        // message as in decimal mode.
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // An out-of-range float with no earlier value blanks
                                            // the cell.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                else
                                {
                                    // TryParse failure here, unlike the other hex branches,
                                    // produces the format-error message without any exception
                                    // text.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError");
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else if (paramInfo.DataType == 22u) //UNSIGNED64
                            {
                                try
                                {
                                    // Up to sixteen hex digits fit. "FFFFFFFFFFFFFFFF" gives
                                    // 18446744073709551615 before the range check.
                                    ulong resValue = Convert.ToUInt64(strValue, 16);
                                    ulong minVal = BitConverter.ToUInt64(paramInfo.MinValue, 0);//原变量参数
                                    ulong maxVal = BitConverter.ToUInt64(paramInfo.MaxValue, 0);//原变量参数
                                    if (resValue >= minVal && resValue <= maxVal)
                                    {
                                        //修改成功
                                        byte[] b2V = BitConverter.GetBytes(resValue);//内置 BitConverter.GetBytes
                                        // Eight bytes are copied, replacing the whole stored
                                        // 64-bit value.
                                        Array.Copy(b2V, 0, paramData.SetBuffer, 0, 8);
                                        paramData.SetValueIsValid = true;
                                        //修改成功
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_UpdateOK");
                                        Status_ShowOKMessage(strErrMsg);
                                    }
                                    else
                                    {
                                        //值超范围
                                        if (paramData.SetValueIsValid)
                                        {
                                            //现在有存储的设置值，显示旧值
                                            cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                        }
                                        else
                                        {
                                            // Out of range with nothing stored: the cell is
                                            // emptied.
                                            cell.Value = "";
                                        }
                                        //错误提示
                                        strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                    GetUiText("ParamSetValue_OverRangeError");
                                        Status_ShowWarningMessage(strErrMsg);
                                    }
                                }
                                catch (Exception ei)
                                {
                                    // A failed conversion keeps any earlier value visible and
                                    // leaves the flag as it was.
                                    if (paramData.SetValueIsValid)
                                    {
                                        //现在有存储的设置值，显示旧值
                                        cell.Value = ParamValueString(paramData.SetBuffer, paramInfo.DataType);
                                    }
                                    else
                                    {
                                        cell.Value = "";
                                    }
                                    //错误提示
                                    theErrorMessage = ei.Message;
                                    // Seventeen or more significant hex digits overflow, and that
                                    // exception text is what follows the separator.
                                    strErrMsg = ParamHelper.PnNameText(paramInfo.Address) + "：" +
                                                GetUiText("ParamSetValue_ValueFormatError") +
                                                " | " + ei.Message;
                                    Status_ShowWarningMessage(strErrMsg);
                                }
                            }
                            else
                            {
                                // Other data types are ignored in hexadecimal mode too. The cell
                                // keeps its text and nothing is stored or reported.
                                return; //其他类型不支持设置值的存储
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 显示对比参数读取值的结果
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowIdx"></param>
        /// <param name="paramData"></param>
        /// <param name="paramInfo"></param>
        private void UpdateParamValue_CompareToShow(SourceGrid.Grid grid, int rowIdx, ParamDataX paramData, PnInfo paramInfo)
        {
            // The comparison runs before the null checks, so CompareResult on paramData is
            // refreshed even when there is no grid or project to paint.
            CompareParameterValue(paramInfo, paramData);
            if (theDrvInfo_Proj == null || grid == null) return;
            
            //把对比结果显示在田间
            SourceGrid.Cells.Views.Cell theCellView = new SourceGrid.Cells.Views.Cell();
            // Two new view objects are built on each call: a plain one for matching values and one
            // with a cyan background for differing values.
            SourceGrid.Cells.Views.Cell theCellViewError = new SourceGrid.Cells.Views.Cell();            
            theCellViewError.BackColor = Color.Cyan;
            // CAN and EtherCAT drives share one row painter, and all other drives use the common
            // painter. Within each, any nonzero CompareResult selects the cyan view and zero
            // selects the plain view.
            if (theDrvInfo_Proj.IsCanDrive())
            {
                if (paramData.CompareResult != 0)
                {
                    //显示不同的颜色
                    CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, theCellViewError);
                }
                else
                {
                    //显示正常
                    CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, theCellView);
                }
            }
            else if (theDrvInfo_Proj.IsEcatDrive())
            {
                // The EtherCAT test is reached only for drives that are not CAN drives, and it
                // calls the same painter as the CAN branch.
                if (paramData.CompareResult != 0)
                {
                    //显示不同的颜色
                    CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, theCellViewError);
                }
                else
                {
                    //显示正常
                    CANopen_Ecat_ParameterRow_ShowCompareResult(grid, rowIdx, theCellView);
                }
            }
            else
            {
                // Drives that are neither CAN nor EtherCAT are painted by
                // Common_ParameterRow_ShowCompareResult, which receives the same two views.
                if (paramData.CompareResult != 0)
                {
                    //显示不同的颜色
                    Common_ParameterRow_ShowCompareResult(grid, rowIdx, theCellViewError);
                }
                else
                {
                    //显示正常
                    Common_ParameterRow_ShowCompareResult(grid, rowIdx, theCellView);
                }
            }
            // Invalidate asks the grid to repaint, so the new row colours appear without waiting
            // for another redraw.
            grid.Invalidate();
        }

        /// <summary>
        /// 获取当前正显示的参数页
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        private PnInfo GetSelectedParamInfo(int rowIdx)
        {
            // The selected tab's Tag is the int page index into theGridItems. A missing tab or Tag
            // returns null instead of reaching the cast.
            if (superTabControl_Parameters.SelectedTab == null ||
                superTabControl_Parameters.SelectedTab.Tag == null) return null;
            int currentPage = (int)superTabControl_Parameters.SelectedTab.Tag;
            // Page indexes outside theGridItems return null, so a tab with a stale or out-of-range
            // Tag selects nothing.
            if (currentPage < 0 || currentPage >= theGridItems.Length) return null;

            SourceGrid.Grid currentGrid = theGridItems[currentPage];
            // Row 0 is never treated as a parameter row, and indexes at or past RowsCount return
            // null. Callers can therefore pass any row index from a grid event.
            if (currentGrid == null || rowIdx < 1 || rowIdx >= currentGrid.RowsCount)
            {
                return null;
            }

            if (currentGrid.Rows[rowIdx].Tag == null)
            {
                return null;
            }
            // The row Tag must be a PnInfo. A row tagged with another type also yields null
            // through the as cast.
            var paramInfo = currentGrid.Rows[rowIdx].Tag as PnInfo;
            if (paramInfo == null) return null;

            return paramInfo;
        }
        //显示参数信息
        private void ShowParameterInfo(PnInfo pnInfo)
        {
            // The note box is cleared first, so a null selection or missing project data leaves it
            // empty rather than still showing the previous parameter.
            richTextBox_ParamNote.Clear();
            if (pnInfo != null)
            {
                if (theDrvInfo_Proj == null)
                    return;
                // Name and note texts come from the project's PnInfoMgr. Without a project or a
                // manager the box stays empty.
                PnInfoManager mgr = theDrvInfo_Proj.PnInfoMgr;
                if (mgr == null)
                    return;
                PnTextInfo nameInfo = mgr.ThePnNameInfo;
                PnTextInfo noteInfo = mgr.ThePnNoteInfo;
                string theInfo = "";
                //以 Pn1234 这种形式显示参数号
                theInfo = ">> 【" + ParamHelper.PnNameText(pnInfo.Address) + "】 " + nameInfo.Get((uint)pnInfo.Address);
                richTextBox_ParamNote.AppendText(theInfo);
                // The note is looked up with the same address. A blank note leaves only the header
                // line in the box.
                theInfo = noteInfo.Get((uint)pnInfo.Address);
                if (!String.IsNullOrWhiteSpace(theInfo))
                {
                    // Each note line is trimmed, which also removes a trailing carriage return
                    // left by Split('\n') on CRLF text, and is then indented six spaces under the
                    // header.
                    String[] splittedTextInfo = theInfo.Split('\n');
                    foreach (String textLine in splittedTextInfo)
                    {
                        theInfo = textLine.Trim();
                        richTextBox_ParamNote.AppendText("\n      " + theInfo);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same tab, page and row checks as GetSelectedParamInfo, but reads the row Tag as
        /// a CustomParamInfo. The as cast yields null when the row holds another type.
        /// </summary>
        private CustomParamInfo GetSelectedCustomParamInfo(int rowIdx)
        {
            if (superTabControl_Parameters.SelectedTab == null ||
                superTabControl_Parameters.SelectedTab.Tag == null) return null;
            int currentPage = (int) superTabControl_Parameters.SelectedTab.Tag;
            if (currentPage < 0 || currentPage >= theGridItems.Length) return null;

            SourceGrid.Grid currentGrid = theGridItems[currentPage];
            if (currentGrid == null || rowIdx < 1 ||
                rowIdx >= currentGrid.RowsCount)
            {
                return null;
            }

            if (currentGrid.Rows[rowIdx].Tag == null)
                return null;
            var paramInfo = currentGrid.Rows[rowIdx].Tag as CustomParamInfo;
            return paramInfo;
        }
        //自定义上位机参数
        private void ShowCustomParameterInfo(CustomParamInfo paramInfo)
        {
            // Custom parameters carry their own NameText and NoteText, so no project or manager
            // lookup is needed. The header uses two spaces instead of the 【】 brackets.
            richTextBox_ParamNote.Clear();
            if (paramInfo != null)
            {
                string theInfo = "";
                //以 Pn1234 这种形式显示参数号
                theInfo = ">> " + ParamHelper.PnNameText(paramInfo.Address) + "  " + paramInfo.NameText;
                richTextBox_ParamNote.AppendText(theInfo);
                theInfo = paramInfo.NoteText;
                if (!String.IsNullOrWhiteSpace(theInfo))
                {
                    // Note lines are split, trimmed and indented the same way as in
                    // ShowParameterInfo.
                    String[] splittedTextInfo = theInfo.Split('\n');
                    foreach (String textLine in splittedTextInfo)
                    {
                        theInfo = textLine.Trim();
                        richTextBox_ParamNote.AppendText("\n      " + theInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 在线从驱动器全部读取参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ReadAll_Click(object sender, EventArgs e)
        {
            // No pre-check runs before ReadAll_Start here, unlike the write buttons.
            ReadAll_Start();
        }
        /// <summary>
        /// 在线写入全部参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_WriteAll_Click(object sender, EventArgs e)
        {
            // The start message is posted before the check runs. When the check fails, its warning
            // is posted right after it.
            string strInfo = GetUiText("ParamsForm_WriteAllStart");
            Status_ShowNormalMessage(strInfo);

            // WriteAll_Start runs only when at least one standard or, where enabled, custom
            // parameter holds a valid set value.
            if (CheckBeforeWriteAllParameters())
            {
                WriteAll_Start();
            }
        }
        /// <summary>
        /// 写之前检查是否有设置值
        /// </summary>
        /// <returns></returns>
        private bool CheckBeforeWriteAllParameters()
        {
            //在写之前检查是否有设置值
            if (theParamsData == null || theDrvInfo_Proj == null)
                return false;
            // The drive feature for the project's axis index supplies ParamEditorCfg. Without it
            // the write is refused.
            var theDriveFeature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (theDriveFeature == null)
                return false;
            // The else below pairs with the EnableCustomGroup test, not with this if. When
            // standard parameters have a valid set value the method returns true at once.
            // Otherwise it fails unless custom groups are enabled and some custom parameter holds
            // a set value.
            if (!theParamsData.CheckIfHasValidSetValue())
                if (theDriveFeature.ParamEditorCfg.EnableCustomGroup)
                {
                    if (!theParamsData.CustomParameters_CheckIfHasValidSetValue())
                    {
                        //提示在线写驱动器失败，
                        string strInfo = GetUiText("ParamsForm_WriteAllButNoSetValue");
                        // Reached when neither standard nor custom parameters have anything to
                        // write; the warning is posted and false is returned.
                        Status_ShowWarningMessage(strInfo);
                        return false;
                    }
                }
                else
                {
                    //提示在线写驱动器失败，
                    string strInfo = GetUiText("ParamsForm_WriteAllButNoSetValue");
                    // With custom groups disabled, lacking a standard set value is enough to
                    // refuse the write.
                    Status_ShowWarningMessage(strInfo);
                    return false;
                }
            return true;
        }

        /// <summary>
        /// 在线修改当前组参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_WriteActiveGroup_Click(object sender, EventArgs e)
        {
            //提示在线写驱动器开始
            string strInfo = GetUiText("ParamsForm_WriteActiveGroupStart");
            Status_ShowNormalMessage(strInfo);
            // WriteActiveGroup_Start runs only if the selected group holds at least one valid set
            // value.
            if (CheckBeforeWriteGroupParameters())
            {
                WriteActiveGroup_Start();
            }
        }
        /// <summary>
        /// 写之前检查是否有设置值
        /// </summary>
        /// <returns></returns>
        private bool CheckBeforeWriteGroupParameters()
        {
            //在写之前检查是否有设置值
            if (theParamsData == null)
                return false;
            if (superTabControl_Parameters.SelectedTab == null || superTabControl_Parameters.SelectedTab.Tag == null)
                return false;
            // The selected tab's Tag is the group index passed to CheckGroupIfHasValidSetValue.
            int tabIndex = (int)superTabControl_Parameters.SelectedTab.Tag;
            var theDriveFeature = theDrvInfo_Proj.GetDriveFeature(theAxisInfo_Proj.AxisIndex);
            if (theDriveFeature == null)
                return false;
            // With custom groups enabled, the tab whose Tag is 7 is checked against the custom
            // parameters instead of a standard group. With them disabled, tab 7 is checked as a
            // standard group like any other.
            if (theDriveFeature.ParamEditorCfg.EnableCustomGroup && tabIndex == 7)
            {
                if (!theParamsData.CustomParameters_CheckIfHasValidSetValue())
                {
                    //提示在线写驱动器失败，
                    string strInfo = GetUiText("ParamsForm_WriteGroupButNoSetValue");
                    Status_ShowWarningMessage(strInfo);
                    return false;
                }
            }
            else
            {
                // Every other tab is checked by its own index, so a set value in another group
                // does not allow this write.
                if (!theParamsData.CheckGroupIfHasValidSetValue(tabIndex))
                {
                    //提示在线写驱动器失败，
                    string strInfo = GetUiText("ParamsForm_WriteGroupButNoSetValue");
                    Status_ShowWarningMessage(strInfo);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 离线在线写入驱动器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_WriteOffline_Click(object sender, EventArgs e)
        {
            // Offline writing starts with no set-value check here.
            WriteAllParameters_Offline();
        }

        /// <summary>
        /// 导出在轴的参数值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ExportNowValue_Click(object sender, EventArgs e)
        {
            // Export is delegated with no pre-check or status message in this handler.
            ExportParameters();
        }
        /// <summary>
        /// 导入参数设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ImportSetValue_Click(object sender, EventArgs e)
        {
            // Import is delegated entirely. Any refresh of the set-value column is left to
            // ImportParameters.
            ImportParameters();
        }
        /// <summary>
        /// 清除参数设置值缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ClearSetValue_Click(object sender, EventArgs e)
        {
            // Both standard and custom set values are cleared before the set-value column is
            // redrawn, so the grid shows the emptied cache.
            ClearAllSetValue();
            Parameters_ShowSetValue(true);
            string strInfo = GetUiText("ParamsForm_ClearAllOK");
            // The confirmation uses the warning style of the status bar, not the OK style.
            Status_ShowWarningMessage(strInfo);
        }
        /// <summary>
        /// Does nothing when theParamsData is null. Otherwise both the standard and the custom
        /// set-value caches are cleared.
        /// </summary>
        private void ClearAllSetValue()
        {
            if (theParamsData != null)
            {
                theParamsData.ClearAllSetValue();
                theParamsData.CustamParameters_ClearAllSetValue();
            }
        }


        /// <summary>
        /// 参数还原出厂设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_RestoreDefault_Click(object sender, EventArgs e)
        {
            string strInfo = GetUiText("EnsureBeforeReset");
            // Restore_Start runs only when the user answers Yes; any other result leaves the drive
            // untouched.
            if (ShowQuestionDialog(strInfo, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            Restore_Start();
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice switches. The Checked test
        /// makes only the newly selected one redraw, so values are re-rendered once per switch.
        /// </summary>
        private void radioButton_Decimal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Decimal.Checked)
            {
                // Redrawing in the new radix keeps the displayed values consistent with how
                // UpdateParamSetValue will parse the next edit.
                Parameters_ShowValue(true);
            }
        }

        private void radioButton_Hexadecimal_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_Hexadecimal.Checked)
            {
                // Redraws the values in hexadecimal. Later edits are then parsed with the
                // trailing-h and Convert base-16 rules.
                Parameters_ShowValue(true);
            }
        }

        private void button_AddCustomParameter_Click(object sender, EventArgs e)
        {
            // Delegates to the dialog that adds a custom parameter.
            AddCustomParameter_ShowDialog();
        }

        private void button_ModifyCustomParameter_Click(object sender, EventArgs e)
        {
            // Delegates to the dialog that modifies a custom parameter.
            ModifyCustomParameter_ShowDialog();
        }

        private void button_DeleteCustomParameter_Click(object sender, EventArgs e)
        {
            // Deletes the custom parameter that is currently selected.
            DeleteSelectedCustomParameter();
        }

        private void button_DeleteAllCustomParameters_Click(object sender, EventArgs e)
        {
            // Removes every custom parameter in one step.
            DeleteAllCustomParameters();
        }
    }



}
