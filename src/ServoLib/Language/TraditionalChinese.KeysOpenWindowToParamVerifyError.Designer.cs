namespace ServoLib.Language
{
    internal partial class TraditionalChinese
    {
        internal static string OpenWindow
        {
            get
            {
                return ResourceManager.GetString("OpenWindow", resourceCulture);
            }
        }

        internal static string OperationTips_AfterInputMotorParam
        {
            get
            {
                return ResourceManager.GetString("OperationTips_AfterInputMotorParam", resourceCulture);
            }
        }

        internal static string OperationTips_ParamVerifyError
        {
            get
            {
                return ResourceManager.GetString("OperationTips_ParamVerifyError", resourceCulture);
            }
        }

        internal static string Options_Cancel
        {
            get
            {
                return ResourceManager.GetString("Options_Cancel", resourceCulture);
            }
        }

        internal static string Options_Language
        {
            get
            {
                return ResourceManager.GetString("Options_Language", resourceCulture);
            }
        }

        internal static string Options_LanguageNoteDefault
        {
            get
            {
                return ResourceManager.GetString("Options_LanguageNoteDefault", resourceCulture);
            }
        }

        internal static string Options_LoadLanguageCfgFail
        {
            get
            {
                return ResourceManager.GetString("Options_LoadLanguageCfgFail", resourceCulture);
            }
        }

        internal static string Options_OK
        {
            get
            {
                return ResourceManager.GetString("Options_OK", resourceCulture);
            }
        }

        internal static string Options_SaveLanguageCfgFail
        {
            get
            {
                return ResourceManager.GetString("Options_SaveLanguageCfgFail", resourceCulture);
            }
        }

        internal static string Options_SaveLanguageCfgOK
        {
            get
            {
                return ResourceManager.GetString("Options_SaveLanguageCfgOK", resourceCulture);
            }
        }

        internal static string Options_TitleText
        {
            get
            {
                return ResourceManager.GetString("Options_TitleText", resourceCulture);
            }
        }

        internal static string Osc_AbsGreaterEqualTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_AbsGreaterEqualTriger", resourceCulture);
            }
        }

        internal static string Osc_AlarmTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_AlarmTriger", resourceCulture);
            }
        }

        internal static string Osc_AutoAdjust
        {
            get
            {
                return ResourceManager.GetString("Osc_AutoAdjust", resourceCulture);
            }
        }

        internal static string Osc_Channel
        {
            get
            {
                return ResourceManager.GetString("Osc_Channel", resourceCulture);
            }
        }

        internal static string Osc_ChannelCount
        {
            get
            {
                return ResourceManager.GetString("Osc_ChannelCount", resourceCulture);
            }
        }

        internal static string Osc_ClearAllCurves
        {
            get
            {
                return ResourceManager.GetString("Osc_ClearAllCurves", resourceCulture);
            }
        }

        internal static string Osc_CommError
        {
            get
            {
                return ResourceManager.GetString("Osc_CommError", resourceCulture);
            }
        }

        internal static string Osc_ConditionTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_ConditionTriger", resourceCulture);
            }
        }

        internal static string Osc_Control
        {
            get
            {
                return ResourceManager.GetString("Osc_Control", resourceCulture);
            }
        }

        internal static string Osc_Data
        {
            get
            {
                return ResourceManager.GetString("Osc_Data", resourceCulture);
            }
        }

        internal static string Osc_Debug
        {
            get
            {
                return ResourceManager.GetString("Osc_Debug", resourceCulture);
            }
        }

        internal static string Osc_DIOTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_DIOTriger", resourceCulture);
            }
        }

        internal static string Osc_DirectRead
        {
            get
            {
                return ResourceManager.GetString("Osc_DirectRead", resourceCulture);
            }
        }

        internal static string Osc_EaqualTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_EaqualTriger", resourceCulture);
            }
        }

        internal static string Osc_GreaterEqualTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_GreaterEqualTriger", resourceCulture);
            }
        }

        internal static string Osc_LessEqualTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_LessEqualTriger", resourceCulture);
            }
        }

        internal static string Osc_ManualTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_ManualTriger", resourceCulture);
            }
        }

        internal static string Osc_Offset
        {
            get
            {
                return ResourceManager.GetString("Osc_Offset", resourceCulture);
            }
        }

        internal static string Osc_PnTriger
        {
            get
            {
                return ResourceManager.GetString("Osc_PnTriger", resourceCulture);
            }
        }

        internal static string Osc_ReadingData
        {
            get
            {
                return ResourceManager.GetString("Osc_ReadingData", resourceCulture);
            }
        }

        internal static string Osc_SampleCompleted
        {
            get
            {
                return ResourceManager.GetString("Osc_SampleCompleted", resourceCulture);
            }
        }

        internal static string Osc_SampleStopped
        {
            get
            {
                return ResourceManager.GetString("Osc_SampleStopped", resourceCulture);
            }
        }

        internal static string Osc_Sampling
        {
            get
            {
                return ResourceManager.GetString("Osc_Sampling", resourceCulture);
            }
        }

        internal static string Osc_Scale
        {
            get
            {
                return ResourceManager.GetString("Osc_Scale", resourceCulture);
            }
        }

        internal static string Osc_Show
        {
            get
            {
                return ResourceManager.GetString("Osc_Show", resourceCulture);
            }
        }

        internal static string Osc_ShowAllCurves
        {
            get
            {
                return ResourceManager.GetString("Osc_ShowAllCurves", resourceCulture);
            }
        }

        internal static string Osc_Standby
        {
            get
            {
                return ResourceManager.GetString("Osc_Standby", resourceCulture);
            }
        }

        internal static string Osc_StartSample
        {
            get
            {
                return ResourceManager.GetString("Osc_StartSample", resourceCulture);
            }
        }

        internal static string Osc_StopSample
        {
            get
            {
                return ResourceManager.GetString("Osc_StopSample", resourceCulture);
            }
        }

        internal static string Osc_TimeBase
        {
            get
            {
                return ResourceManager.GetString("Osc_TimeBase", resourceCulture);
            }
        }

        internal static string Osc_TimeBaseError
        {
            get
            {
                return ResourceManager.GetString("Osc_TimeBaseError", resourceCulture);
            }
        }

        internal static string Osc_TrigerChannel
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerChannel", resourceCulture);
            }
        }

        internal static string Osc_TrigerCondition
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerCondition", resourceCulture);
            }
        }

        internal static string Osc_TrigerDelay
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerDelay", resourceCulture);
            }
        }

        internal static string Osc_TrigerDelayError
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerDelayError", resourceCulture);
            }
        }

        internal static string Osc_TrigerPosition
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerPosition", resourceCulture);
            }
        }

        internal static string Osc_TrigerThreshold
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerThreshold", resourceCulture);
            }
        }

        internal static string Osc_TrigerThresholdError
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerThresholdError", resourceCulture);
            }
        }

        internal static string Osc_TrigerType
        {
            get
            {
                return ResourceManager.GetString("Osc_TrigerType", resourceCulture);
            }
        }

        internal static string Osc_XRefLines
        {
            get
            {
                return ResourceManager.GetString("Osc_XRefLines", resourceCulture);
            }
        }

        internal static string Osc_YRefLines
        {
            get
            {
                return ResourceManager.GetString("Osc_YRefLines", resourceCulture);
            }
        }

        internal static string Oscilloscope
        {
            get
            {
                return ResourceManager.GetString("Oscilloscope", resourceCulture);
            }
        }

        internal static string Oscilloscope_Collecting
        {
            get
            {
                return ResourceManager.GetString("Oscilloscope_Collecting", resourceCulture);
            }
        }

        internal static string Output
        {
            get
            {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }

        internal static string OutputCurrentPulse_Forward
        {
            get
            {
                return ResourceManager.GetString("OutputCurrentPulse_Forward", resourceCulture);
            }
        }

        internal static string OutputCurrentPulse_ForwardReverse
        {
            get
            {
                return ResourceManager.GetString("OutputCurrentPulse_ForwardReverse", resourceCulture);
            }
        }

        internal static string OutputCurrentPulse_Reverse
        {
            get
            {
                return ResourceManager.GetString("OutputCurrentPulse_Reverse", resourceCulture);
            }
        }

        internal static string OutputCurrentPulse_ReverseForward
        {
            get
            {
                return ResourceManager.GetString("OutputCurrentPulse_ReverseForward", resourceCulture);
            }
        }

        internal static string OutputPosAdjust
        {
            get
            {
                return ResourceManager.GetString("OutputPosAdjust", resourceCulture);
            }
        }

        internal static string Overcurrent
        {
            get
            {
                return ResourceManager.GetString("Overcurrent", resourceCulture);
            }
        }

        internal static string OverlapArrange
        {
            get
            {
                return ResourceManager.GetString("OverlapArrange", resourceCulture);
            }
        }

        internal static string ParamAddress
        {
            get
            {
                return ResourceManager.GetString("ParamAddress", resourceCulture);
            }
        }

        internal static string ParamDataType_Int16
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_Int16", resourceCulture);
            }
        }

        internal static string ParamDataType_Int32
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_Int32", resourceCulture);
            }
        }

        internal static string ParamDataType_Single
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_Single", resourceCulture);
            }
        }

        internal static string ParamDataType_UInt16
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_UInt16", resourceCulture);
            }
        }

        internal static string ParamDataType_UInt32
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_UInt32", resourceCulture);
            }
        }

        internal static string ParamDataType_UInt64
        {
            get
            {
                return ResourceManager.GetString("ParamDataType_UInt64", resourceCulture);
            }
        }

        internal static string ParamEffective_Immediate
        {
            get
            {
                return ResourceManager.GetString("ParamEffective_Immediate", resourceCulture);
            }
        }

        internal static string ParamEffective_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("ParamEffective_ReadOnly", resourceCulture);
            }
        }

        internal static string ParamEffective_Reboot
        {
            get
            {
                return ResourceManager.GetString("ParamEffective_Reboot", resourceCulture);
            }
        }

        internal static string ParamEffective_Volatile
        {
            get
            {
                return ResourceManager.GetString("ParamEffective_Volatile", resourceCulture);
            }
        }

        internal static string ParamEffective_WriteOnly
        {
            get
            {
                return ResourceManager.GetString("ParamEffective_WriteOnly", resourceCulture);
            }
        }

        internal static string Parameter
        {
            get
            {
                return ResourceManager.GetString("Parameter", resourceCulture);
            }
        }

        internal static string ParameterEditor
        {
            get
            {
                return ResourceManager.GetString("ParameterEditor", resourceCulture);
            }
        }

        internal static string ParameterError
        {
            get
            {
                return ResourceManager.GetString("ParameterError", resourceCulture);
            }
        }

        internal static string ParameterList
        {
            get
            {
                return ResourceManager.GetString("ParameterList", resourceCulture);
            }
        }

        internal static string ParameterName
        {
            get
            {
                return ResourceManager.GetString("ParameterName", resourceCulture);
            }
        }

        internal static string ParamIndex
        {
            get
            {
                return ResourceManager.GetString("ParamIndex", resourceCulture);
            }
        }

        internal static string ParamMonitor_DefaultParams
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_DefaultParams", resourceCulture);
            }
        }

        internal static string ParamMonitor_Name
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_Name", resourceCulture);
            }
        }

        internal static string ParamMonitor_Note
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_Note", resourceCulture);
            }
        }

        internal static string ParamMonitor_NowValue
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_NowValue", resourceCulture);
            }
        }

        internal static string ParamMonitor_PMode
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_PMode", resourceCulture);
            }
        }

        internal static string ParamMonitor_PnAddr
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_PnAddr", resourceCulture);
            }
        }

        internal static string ParamMonitor_SMode
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_SMode", resourceCulture);
            }
        }

        internal static string ParamMonitor_TMode
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_TMode", resourceCulture);
            }
        }

        internal static string ParamMonitor_Unit
        {
            get
            {
                return ResourceManager.GetString("ParamMonitor_Unit", resourceCulture);
            }
        }

        internal static string ParamName
        {
            get
            {
                return ResourceManager.GetString("ParamName", resourceCulture);
            }
        }

        internal static string ParamSetError
        {
            get
            {
                return ResourceManager.GetString("ParamSetError", resourceCulture);
            }
        }

        internal static string ParamSettingValue
        {
            get
            {
                return ResourceManager.GetString("ParamSettingValue", resourceCulture);
            }
        }

        internal static string ParamSetValue_OverRangeError
        {
            get
            {
                return ResourceManager.GetString("ParamSetValue_OverRangeError", resourceCulture);
            }
        }

        internal static string ParamSetValue_UpdateOK
        {
            get
            {
                return ResourceManager.GetString("ParamSetValue_UpdateOK", resourceCulture);
            }
        }

        internal static string ParamSetValue_ValueFormatError
        {
            get
            {
                return ResourceManager.GetString("ParamSetValue_ValueFormatError", resourceCulture);
            }
        }

        internal static string ParamsForm_Access
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Access", resourceCulture);
            }
        }

        internal static string ParamsForm_AddCustomParameter
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_AddCustomParameter", resourceCulture);
            }
        }

        internal static string ParamsForm_AddCustomParameterOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_AddCustomParameterOK", resourceCulture);
            }
        }

        internal static string ParamsForm_ClearAllOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ClearAllOK", resourceCulture);
            }
        }

        internal static string ParamsForm_ClearSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ClearSetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_CustomWarning
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_CustomWarning", resourceCulture);
            }
        }

        internal static string ParamsForm_DataType
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DataType", resourceCulture);
            }
        }

        internal static string ParamsForm_Decimal
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Decimal", resourceCulture);
            }
        }

        internal static string ParamsForm_DefaultValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DefaultValue", resourceCulture);
            }
        }

        internal static string ParamsForm_DeleteAllCustomParameter
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DeleteAllCustomParameter", resourceCulture);
            }
        }

        internal static string ParamsForm_DeleteAllCustomParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DeleteAllCustomParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_DeleteCustomParameter
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DeleteCustomParameter", resourceCulture);
            }
        }

        internal static string ParamsForm_DeleteCustomParameterOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_DeleteCustomParameterOK", resourceCulture);
            }
        }

        internal static string ParamsForm_ExportNowValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ExportNowValue", resourceCulture);
            }
        }

        internal static string ParamsForm_ExportParameters
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ExportParameters", resourceCulture);
            }
        }

        internal static string ParamsForm_ExportParametersFail
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ExportParametersFail", resourceCulture);
            }
        }

        internal static string ParamsForm_ExportParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ExportParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_FailToWriteSomeAndReadBackAllOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_FailToWriteSomeAndReadBackAllOK", resourceCulture);
            }
        }

        internal static string ParamsForm_Hexadecimal
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Hexadecimal", resourceCulture);
            }
        }

        internal static string ParamsForm_ImmediateActive
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ImmediateActive", resourceCulture);
            }
        }

        internal static string ParamsForm_ImportParameters
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ImportParameters", resourceCulture);
            }
        }

        internal static string ParamsForm_ImportParametersFail
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ImportParametersFail", resourceCulture);
            }
        }

        internal static string ParamsForm_ImportParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ImportParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_ImportSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ImportSetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_Index
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Index", resourceCulture);
            }
        }

        internal static string ParamsForm_MaxValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_MaxValue", resourceCulture);
            }
        }

        internal static string ParamsForm_MinValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_MinValue", resourceCulture);
            }
        }

        internal static string ParamsForm_ModifyCustomParameter
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ModifyCustomParameter", resourceCulture);
            }
        }

        internal static string ParamsForm_ModifyCustomParameterOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ModifyCustomParameterOK", resourceCulture);
            }
        }

        internal static string ParamsForm_Note
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Note", resourceCulture);
            }
        }

        internal static string ParamsForm_NowValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_NowValue", resourceCulture);
            }
        }

        internal static string ParamsForm_ParameterFile
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ParameterFile", resourceCulture);
            }
        }

        internal static string ParamsForm_ParamName
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ParamName", resourceCulture);
            }
        }

        internal static string ParamsForm_PnAddr
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_PnAddr", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadAll
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadAll", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadAllParametersError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadAllParametersError", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadAllParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadAllParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadBackAllParametersError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadBackAllParametersError", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadBackGroupParametersError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadBackGroupParametersError", resourceCulture);
            }
        }

        internal static string ParamsForm_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ReadOnly", resourceCulture);
            }
        }

        internal static string ParamsForm_RebootActive
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_RebootActive", resourceCulture);
            }
        }

        internal static string ParamsForm_RestoreDefault
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_RestoreDefault", resourceCulture);
            }
        }

        internal static string ParamsForm_RestoreDefaultError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_RestoreDefaultError", resourceCulture);
            }
        }

        internal static string ParamsForm_RestoreDefaultOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_RestoreDefaultOK", resourceCulture);
            }
        }

        internal static string ParamsForm_SetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_SetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_SubIndex
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_SubIndex", resourceCulture);
            }
        }

        internal static string ParamsForm_Unit
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Unit", resourceCulture);
            }
        }

        internal static string ParamsForm_ValueViewFormat
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_ValueViewFormat", resourceCulture);
            }
        }

        internal static string ParamsForm_Volatile
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_Volatile", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteActiveGroup
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteActiveGroup", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteActiveGroupStart
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteActiveGroupStart", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAll
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAll", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllButNoSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllButNoSetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllOffline
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllOffline", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllOfflineButNoSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllOfflineButNoSetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllOfflineOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllOfflineOK", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllParametersError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllParametersError", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAllStart
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAllStart", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAndReadBackAllParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAndReadBackAllParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteAndReadBackGroupParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteAndReadBackGroupParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteGroupButNoSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteGroupButNoSetValue", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteGroupParametersError
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteGroupParametersError", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteGroupParametersOK
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteGroupParametersOK", resourceCulture);
            }
        }

        internal static string ParamsForm_WriteOnly
        {
            get
            {
                return ResourceManager.GetString("ParamsForm_WriteOnly", resourceCulture);
            }
        }

        internal static string ParamsImport_CAN_Type
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_CAN_Type", resourceCulture);
            }
        }

        internal static string ParamsImport_ConsistentImportDevice
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ConsistentImportDevice", resourceCulture);
            }
        }

        internal static string ParamsImport_ContinueToImport
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ContinueToImport", resourceCulture);
            }
        }

        internal static string ParamsImport_ContinueToImportNote
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ContinueToImportNote", resourceCulture);
            }
        }

        internal static string ParamsImport_DBUS_Type
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_DBUS_Type", resourceCulture);
            }
        }

        internal static string ParamsImport_DriveInfo
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_DriveInfo", resourceCulture);
            }
        }

        internal static string ParamsImport_EtherCAT_Type
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_EtherCAT_Type", resourceCulture);
            }
        }

        internal static string ParamsImport_Exit
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Exit", resourceCulture);
            }
        }

        internal static string ParamsImport_ExitNote
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ExitNote", resourceCulture);
            }
        }

        internal static string ParamsImport_ImportFileHasCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ImportFileHasCustom", resourceCulture);
            }
        }

        internal static string ParamsImport_ImportFileNoDeviceInfo
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_ImportFileNoDeviceInfo", resourceCulture);
            }
        }

        internal static string ParamsImport_InconsistentImportDevice
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_InconsistentImportDevice", resourceCulture);
            }
        }

        internal static string ParamsImport_LeftCaption
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_LeftCaption", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_DiffDataType
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_DiffDataType", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_DifferentRange
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_DifferentRange", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_FileNoParam
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_FileNoParam", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_ImportNoCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_ImportNoCustom", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_KeepProjCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_KeepProjCustom", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_ProjNoCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_ProjNoCustom", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_ProjNoParam
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_ProjNoParam", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_ReadOnly
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_ReadOnly", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_SetOutRange
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_SetOutRange", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_SetValueNa
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_SetValueNa", resourceCulture);
            }
        }

        internal static string ParamsImport_Not_WriteOnly
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Not_WriteOnly", resourceCulture);
            }
        }

        internal static string ParamsImport_OperNote
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_OperNote", resourceCulture);
            }
        }

        internal static string ParamsImport_PLS_Type
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_PLS_Type", resourceCulture);
            }
        }

        internal static string ParamsImport_RightCaption
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_RightCaption", resourceCulture);
            }
        }

        internal static string ParamsImport_Title
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Title", resourceCulture);
            }
        }

        internal static string ParamsImport_Yes
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Yes", resourceCulture);
            }
        }

        internal static string ParamsImport_Yes_OverProjCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Yes_OverProjCustom", resourceCulture);
            }
        }

        internal static string ParamsImport_Yes_ProjAddCustom
        {
            get
            {
                return ResourceManager.GetString("ParamsImport_Yes_ProjAddCustom", resourceCulture);
            }
        }

        internal static string ParamUnit
        {
            get
            {
                return ResourceManager.GetString("ParamUnit", resourceCulture);
            }
        }

        internal static string ParamValue
        {
            get
            {
                return ResourceManager.GetString("ParamValue", resourceCulture);
            }
        }

        internal static string ParamVerifyError
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError", resourceCulture);
            }
        }

        internal static string ParamVerifyError_CheckEncoderParam
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_CheckEncoderParam", resourceCulture);
            }
        }

        internal static string ParamVerifyError_CheckSetValue
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_CheckSetValue", resourceCulture);
            }
        }

        internal static string ParamVerifyError_DefinedCantWrite
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_DefinedCantWrite", resourceCulture);
            }
        }

        internal static string ParamVerifyError_ReadBackNotEqualWrite
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_ReadBackNotEqualWrite", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableRun
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableRun", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableRunAutoTuning
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableRunAutoTuning", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableRunMecVibAna
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableRunMecVibAna", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableRunTrial
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableRunTrial", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableSetNotchFilter
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableSetNotchFilter", resourceCulture);
            }
        }

        internal static string ParamVerifyError_UnableStartInertia
        {
            get
            {
                return ResourceManager.GetString("ParamVerifyError_UnableStartInertia", resourceCulture);
            }
        }
    }
}
