namespace ServoLib.Language {
    using System;
    
    
    internal partial class TraditionalChinese {
        
        /// <summary>
        /// <para>查詢類似 TuneFree_VabriationDectectIsRunning 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFree_VabriationDectectIsRunning.</para></para>
        /// </summary>
        internal static string TuneFree_VabriationDectectIsRunning {
            get {
                return ResourceManager.GetString("TuneFree_VabriationDectectIsRunning", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 震动检测已停止 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFree_VabriationDectectIsStopped.</para></para>
        /// </summary>
        internal static string TuneFree_VabriationDectectIsStopped {
            get {
                return ResourceManager.GetString("TuneFree_VabriationDectectIsStopped", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 停止震动检测显示 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFree_WriteStopVibrationDectectSuccess.</para></para>
        /// </summary>
        internal static string TuneFree_WriteStopVibrationDectectSuccess {
            get {
                return ResourceManager.GetString("TuneFree_WriteStopVibrationDectectSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 停止震动检测 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFree_WriteStopVibrationDection.</para></para>
        /// </summary>
        internal static string TuneFree_WriteStopVibrationDection {
            get {
                return ResourceManager.GetString("TuneFree_WriteStopVibrationDection", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 关闭(&amp;C) 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_Close.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_Close {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Close", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 停止震动抑制 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_DisableVibSuppress.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_DisableVibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_DisableVibSuppress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 开始震动抑制 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_EnableVibSuppress.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_EnableVibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_EnableVibSuppress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 完成(&amp;F) 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_Finish.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_Finish {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 您已选择自动屏蔽共振点，下面可设置还需要进行陷波滤波器设定的频率。一般情况下此项设置为“自动设定”即可，本伺服装置将自动计算需要设定陷波滤波器的频率。 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_Note.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_Note {
            get {
                return ResourceManager.GetString("TuneFreeFinish_Note", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 【震动抑制】和【附加功能】无法同时启用，如勾选，则会屏蔽附加功能 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_NoteAdjustRigidityLevel.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_NoteAdjustRigidityLevel {
            get {
                return ResourceManager.GetString("TuneFreeFinish_NoteAdjustRigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 TuneFreeFinish_NoteMotorMustRun 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_NoteMotorMustRun.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_NoteMotorMustRun {
            get {
                return ResourceManager.GetString("TuneFreeFinish_NoteMotorMustRun", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 操作提示
        ///设置震动检测频率后，点击【震动检测】时，可从震动检测结果中选取一个频率显示于震动抑制栏中，点击【开始/停止震动抑制】即可抑制机械震动
        ///若未检测出震动频率，可直接输入频率数值，点击【开始震动抑制】即可抑制机械共振
        ///记录现象：观察是否使机械共振消除 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_OperationTips.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_OperationTips {
            get {
                return ResourceManager.GetString("TuneFreeFinish_OperationTips", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 刚性调整 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_RigidityLevel.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_RigidityLevel {
            get {
                return ResourceManager.GetString("TuneFreeFinish_RigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 安全提示
        ///震动抑制时，请通过记录现象确认是否已正常抑制机械震动，若现象确认正常，再进行下一操作
        ///开始震动抑制时必须正方向运转电机，若已运转，陷波开启前将记录最新震动频率（尝试时最重要的频率）作为误差限 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_SafeTips.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_SafeTips {
            get {
                return ResourceManager.GetString("TuneFreeFinish_SafeTips", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 附加功能 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_ShowAdvanParam.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_ShowAdvanParam {
            get {
                return ResourceManager.GetString("TuneFreeFinish_ShowAdvanParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 %D-1 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_UnitVib.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_UnitVib {
            get {
                return ResourceManager.GetString("TuneFreeFinish_UnitVib", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 震动抑制 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_VibSuppress.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_VibSuppress {
            get {
                return ResourceManager.GetString("TuneFreeFinish_VibSuppress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 无效值，震动检测上下限应为大于0的值，且上限值应当高于下限值 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeFinish_VibThreshold.</para></para>
        /// </summary>
        internal static string TuneFreeFinish_VibThreshold {
            get {
                return ResourceManager.GetString("TuneFreeFinish_VibThreshold", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 惯量辨识 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_InertiaIdentify.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_InertiaIdentify {
            get {
                return ResourceManager.GetString("TuneFreeInertia_InertiaIdentify", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 负载惯量比估算 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_LoadInertiaRatio.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFreeInertia_LoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 打开惯量辨识向导 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_OpenInertiaIdentifyWizard.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_OpenInertiaIdentifyWizard {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OpenInertiaIdentifyWizard", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 惯量辨识需先开启电机，若负载速度波动小于输入值，则辨识为已完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_OperationTips1.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_OperationTips1 {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OperationTips1", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 惯量辨识需先开启电机，然后启动惯量辨识向导设定 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_OperationTips2.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_OperationTips2 {
            get {
                return ResourceManager.GetString("TuneFreeInertia_OperationTips2", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 惯量辨识设定 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_SetInertiaIdentify.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_SetInertiaIdentify {
            get {
                return ResourceManager.GetString("TuneFreeInertia_SetInertiaIdentify", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 % 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_UnitLoadInertiaRatio.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_UnitLoadInertiaRatio {
            get {
                return ResourceManager.GetString("TuneFreeInertia_UnitLoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入伺服驱动器 的當地語系化字串。
        ///<para>Looks up a localized string similar to TuneFreeInertia_WriteDrv.</para></para>
        /// </summary>
        internal static string TuneFreeInertia_WriteDrv {
            get {
                return ResourceManager.GetString("TuneFreeInertia_WriteDrv", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Tuning_Complete 的當地語系化字串。
        ///<para>Looks up a localized string similar to Tuning_Complete.</para></para>
        /// </summary>
        internal static string Tuning_Complete {
            get {
                return ResourceManager.GetString("Tuning_Complete", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 自动调谐失败。 的當地語系化字串。
        ///<para>Looks up a localized string similar to Tuning_Fault.</para></para>
        /// </summary>
        internal static string Tuning_Fault {
            get {
                return ResourceManager.GetString("Tuning_Fault", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 回转时间 的當地語系化字串。
        ///<para>Looks up a localized string similar to TurnTime.</para></para>
        /// </summary>
        internal static string TurnTime {
            get {
                return ResourceManager.GetString("TurnTime", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 二轴弧线插补 的當地語系化字串。
        ///<para>Looks up a localized string similar to TwoAxisCurveInterpolation.</para></para>
        /// </summary>
        internal static string TwoAxisCurveInterpolation {
            get {
                return ResourceManager.GetString("TwoAxisCurveInterpolation", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 二轴直线插补 的當地語系化字串。
        ///<para>Looks up a localized string similar to TwoAxisLineInterpolation.</para></para>
        /// </summary>
        internal static string TwoAxisLineInterpolation {
            get {
                return ResourceManager.GetString("TwoAxisLineInterpolation", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Type 的當地語系化字串。
        ///<para>Looks up a localized string similar to Type.</para></para>
        /// </summary>
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 执行惯量辨识过程中，无法执行此操作。 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnableRun_DrvOnOtherModel.</para></para>
        /// </summary>
        internal static string UnableRun_DrvOnOtherModel {
            get {
                return ResourceManager.GetString("UnableRun_DrvOnOtherModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 伺服正被远端调试工具操作，无法执行惯量辨识过程，请关闭远端调试服务 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnableRunInertiaIdentify_DrvDebugging.</para></para>
        /// </summary>
        internal static string UnableRunInertiaIdentify_DrvDebugging {
            get {
                return ResourceManager.GetString("UnableRunInertiaIdentify_DrvDebugging", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 伺服正被远端调试工具操作，无法执行导纳控制过程，请关闭远端调试服务 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnableRunMechanical_DrvDebugging.</para></para>
        /// </summary>
        internal static string UnableRunMechanical_DrvDebugging {
            get {
                return ResourceManager.GetString("UnableRunMechanical_DrvDebugging", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 執行導納控制功能時，伺服驅動器不可有FastDisc動作 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnableRunMechanical_DrvDisc.</para></para>
        /// </summary>
        internal static string UnableRunMechanical_DrvDisc {
            get {
                return ResourceManager.GetString("UnableRunMechanical_DrvDisc", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 执行试运转过程中，无法执行此操作。 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnableRunTrial_DrvOnOtherModel.</para></para>
        /// </summary>
        internal static string UnableRunTrial_DrvOnOtherModel {
            get {
                return ResourceManager.GetString("UnableRunTrial_DrvOnOtherModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 未定义 的當地語系化字串。
        ///<para>Looks up a localized string similar to UndefinedMode.</para></para>
        /// </summary>
        internal static string UndefinedMode {
            get {
                return ResourceManager.GetString("UndefinedMode", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Underway_Vibration 的當地語系化字串。
        ///<para>Looks up a localized string similar to Underway_Vibration.</para></para>
        /// </summary>
        internal static string Underway_Vibration {
            get {
                return ResourceManager.GetString("Underway_Vibration", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 连线参数未知，请先连接装置。 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnknownCommParams.</para></para>
        /// </summary>
        internal static string UnknownCommParams {
            get {
                return ResourceManager.GetString("UnknownCommParams", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 装置型号未知 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnknownDeviceModel.</para></para>
        /// </summary>
        internal static string UnknownDeviceModel {
            get {
                return ResourceManager.GetString("UnknownDeviceModel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 不支持的文件格式。 的當地語系化字串。
        ///<para>Looks up a localized string similar to UnsupportedFile.</para></para>
        /// </summary>
        internal static string UnsupportedFile {
            get {
                return ResourceManager.GetString("UnsupportedFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 更新从站 的當地語系化字串。
        ///<para>Looks up a localized string similar to UpdateSlaves.</para></para>
        /// </summary>
        internal static string UpdateSlaves {
            get {
                return ResourceManager.GetString("UpdateSlaves", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 上一级 的當地語系化字串。
        ///<para>Looks up a localized string similar to UpLevelFolder.</para></para>
        /// </summary>
        internal static string UpLevelFolder {
            get {
                return ResourceManager.GetString("UpLevelFolder", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 上傳 的當地語系化字串。
        ///<para>Looks up a localized string similar to Upload.</para></para>
        /// </summary>
        internal static string Upload {
            get {
                return ResourceManager.GetString("Upload", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 上传所有参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to UploadAllServoPara.</para></para>
        /// </summary>
        internal static string UploadAllServoPara {
            get {
                return ResourceManager.GetString("UploadAllServoPara", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 上载 的當地語系化字串。
        ///<para>Looks up a localized string similar to UploadFromMemory.</para></para>
        /// </summary>
        internal static string UploadFromMemory {
            get {
                return ResourceManager.GetString("UploadFromMemory", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 UploadWarning 的當地語系化字串。
        ///<para>Looks up a localized string similar to UploadWarning.</para></para>
        /// </summary>
        internal static string UploadWarning {
            get {
                return ResourceManager.GetString("UploadWarning", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 启用了緩起动平滑限制抑制转矩波动功能 的當地語系化字串。
        ///<para>Looks up a localized string similar to UsedSmoothStartRestrainFluctuate.</para></para>
        /// </summary>
        internal static string UsedSmoothStartRestrainFluctuate {
            get {
                return ResourceManager.GetString("UsedSmoothStartRestrainFluctuate", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 有效 的當地語系化字串。
        ///<para>Looks up a localized string similar to Valid.</para></para>
        /// </summary>
        internal static string Valid {
            get {
                return ResourceManager.GetString("Valid", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 重启后生效 的當地語系化字串。
        ///<para>Looks up a localized string similar to ValidAfterReboot.</para></para>
        /// </summary>
        internal static string ValidAfterReboot {
            get {
                return ResourceManager.GetString("ValidAfterReboot", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 ValidAfterReboot_HasWriteError 的當地語系化字串。
        ///<para>Looks up a localized string similar to ValidAfterReboot_HasWriteError.</para></para>
        /// </summary>
        internal static string ValidAfterReboot_HasWriteError {
            get {
                return ResourceManager.GetString("ValidAfterReboot_HasWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 有效凸轮表 的當地語系化字串。
        ///<para>Looks up a localized string similar to ValidCamTable.</para></para>
        /// </summary>
        internal static string ValidCamTable {
            get {
                return ResourceManager.GetString("ValidCamTable", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 立即生效 的當地語系化字串。
        ///<para>Looks up a localized string similar to ValidNow.</para></para>
        /// </summary>
        internal static string ValidNow {
            get {
                return ResourceManager.GetString("ValidNow", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 有效重启 的當地語系化字串。
        ///<para>Looks up a localized string similar to ValidReboot.</para></para>
        /// </summary>
        internal static string ValidReboot {
            get {
                return ResourceManager.GetString("ValidReboot", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 可变齿轮 的當地語系化字串。
        ///<para>Looks up a localized string similar to VariableGear.</para></para>
        /// </summary>
        internal static string VariableGear {
            get {
                return ResourceManager.GetString("VariableGear", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 可变齿轮分母 的當地語系化字串。
        ///<para>Looks up a localized string similar to VariableGearDenominator.</para></para>
        /// </summary>
        internal static string VariableGearDenominator {
            get {
                return ResourceManager.GetString("VariableGearDenominator", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 可变齿轮分母 的當地語系化字串。
        ///<para>Looks up a localized string similar to VariableGearNumerator.</para></para>
        /// </summary>
        internal static string VariableGearNumerator {
            get {
                return ResourceManager.GetString("VariableGearNumerator", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Version 的當地語系化字串。
        ///<para>Looks up a localized string similar to Version.</para></para>
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 垂直排列 的當地語系化字串。
        ///<para>Looks up a localized string similar to VerticalArrange.</para></para>
        /// </summary>
        internal static string VerticalArrange {
            get {
                return ResourceManager.GetString("VerticalArrange", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 释放工作机单元工作站轴(&amp;R) 的當地語系化字串。
        ///<para>Looks up a localized string similar to VerticalLoadEnable_Cancel.</para></para>
        /// </summary>
        internal static string VerticalLoadEnable_Cancel {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 倾斜轴/垂直轴的机械配置下，需要启用重力补偿才能正常运行。 的當地語系化字串。
        ///<para>Looks up a localized string similar to VerticalLoadEnable_Note.</para></para>
        /// </summary>
        internal static string VerticalLoadEnable_Note {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Note", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 是否需要启用重力补偿/垂直轴功能? 的當地語系化字串。
        ///<para>Looks up a localized string similar to VerticalLoadEnable_Question.</para></para>
        /// </summary>
        internal static string VerticalLoadEnable_Question {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Question", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 启用垂直轴载入(&amp;G) 的當地語系化字串。
        ///<para>Looks up a localized string similar to VerticalLoadEnable_Write.</para></para>
        /// </summary>
        internal static string VerticalLoadEnable_Write {
            get {
                return ResourceManager.GetString("VerticalLoadEnable_Write", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 ViewServoInfo 的當地語系化字串。
        ///<para>Looks up a localized string similar to ViewServoInfo.</para></para>
        /// </summary>
        internal static string ViewServoInfo {
            get {
                return ResourceManager.GetString("ViewServoInfo", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 ViewStyle 的當地語系化字串。
        ///<para>Looks up a localized string similar to ViewStyle.</para></para>
        /// </summary>
        internal static string ViewStyle {
            get {
                return ResourceManager.GetString("ViewStyle", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 V(轉速) 的當地語系化字串。
        ///<para>Looks up a localized string similar to VSpeed.</para></para>
        /// </summary>
        internal static string VSpeed {
            get {
                return ResourceManager.GetString("VSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WaitTrialStop 的當地語系化字串。
        ///<para>Looks up a localized string similar to Waiting_TrialStop.</para></para>
        /// </summary>
        internal static string Waiting_TrialStop {
            get {
                return ResourceManager.GetString("Waiting_TrialStop", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 等待一分钟后再次连接 的當地語系化字串。
        ///<para>Looks up a localized string similar to WaitNextEngage.</para></para>
        /// </summary>
        internal static string WaitNextEngage {
            get {
                return ResourceManager.GetString("WaitNextEngage", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 等待啟始點 的當地語系化字串。
        ///<para>Looks up a localized string similar to WaitStartPoint.</para></para>
        /// </summary>
        internal static string WaitStartPoint {
            get {
                return ResourceManager.GetString("WaitStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 起始點時間 的當地語系化字串。
        ///<para>Looks up a localized string similar to WaitTimeFromStartPoint.</para></para>
        /// </summary>
        internal static string WaitTimeFromStartPoint {
            get {
                return ResourceManager.GetString("WaitTimeFromStartPoint", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 等待區域寬度 的當地語系化字串。
        ///<para>Looks up a localized string similar to WaitZoneWidth.</para></para>
        /// </summary>
        internal static string WaitZoneWidth {
            get {
                return ResourceManager.GetString("WaitZoneWidth", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 请正确设置等待区域宽度，等待区域宽度必须大于常速区域宽度 的當地語系化字串。
        ///<para>Looks up a localized string similar to WaitZoneWidthSetErr.</para></para>
        /// </summary>
        internal static string WaitZoneWidthSetErr {
            get {
                return ResourceManager.GetString("WaitZoneWidthSetErr", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 是否继续？ 的當地語系化字串。
        ///<para>Looks up a localized string similar to WhetherOverwriteFile.</para></para>
        /// </summary>
        internal static string WhetherOverwriteFile {
            get {
                return ResourceManager.GetString("WhetherOverwriteFile", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 正在使用该文件，移除引用？ 的當地語系化字串。
        ///<para>Looks up a localized string similar to WhetherRemoveFileReference.</para></para>
        /// </summary>
        internal static string WhetherRemoveFileReference {
            get {
                return ResourceManager.GetString("WhetherRemoveFileReference", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 项目的最新修改有已经保存到工程文件,是否把他们保存到工程文件? 的當地語系化字串。
        ///<para>Looks up a localized string similar to WhetherSaveProject.</para></para>
        /// </summary>
        internal static string WhetherSaveProject {
            get {
                return ResourceManager.GetString("WhetherSaveProject", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WiFi透传(&amp;W) 的當地語系化字串。
        ///<para>Looks up a localized string similar to WiFiPassThrough.</para></para>
        /// </summary>
        internal static string WiFiPassThrough {
            get {
                return ResourceManager.GetString("WiFiPassThrough", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 填工作机單元工作站轴或理想轴的IP、Port，点击“驱动器透传”后透传成功后，就可连接同一交换机的所有驱动设备，甚至可以跨局域网。 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiPassThrough_CommParam.</para></para>
        /// </summary>
        internal static string WifiPassThrough_CommParam {
            get {
                return ResourceManager.GetString("WifiPassThrough_CommParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 远端IP地址 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiPassThrough_RemoteIpAddress.</para></para>
        /// </summary>
        internal static string WifiPassThrough_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemoteIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 远端端口号 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiPassThrough_RemotePortNo.</para></para>
        /// </summary>
        internal static string WifiPassThrough_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiPassThrough_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WiFi透传串口(&amp;W) 的當地語系化字串。
        ///<para>Looks up a localized string similar to WiFiToSerialPort.</para></para>
        /// </summary>
        internal static string WiFiToSerialPort {
            get {
                return ResourceManager.GetString("WiFiToSerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 远端为窜口协议转换工具等窜口服务器时，请填驱动机连接交换机的IP、Port，点击“驱动器透传”后透传成功后，即可连接。 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_CommParam.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_CommParam {
            get {
                return ResourceManager.GetString("WifiToSerialPort_CommParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Modbus 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_Modbus.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_Modbus {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Modbus", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WiFi设备名称 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_NicName.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_NicName {
            get {
                return ResourceManager.GetString("WifiToSerialPort_NicName", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 编程口 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_ProgPort.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_ProgPort {
            get {
                return ResourceManager.GetString("WifiToSerialPort_ProgPort", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 协议 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_Protocol.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_Protocol {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Protocol", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 伺服IP地址 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_RemoteIpAddress.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_RemoteIpAddress {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemoteIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 伺服端口号 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_RemotePortNo.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_RemotePortNo {
            get {
                return ResourceManager.GetString("WifiToSerialPort_RemotePortNo", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 从站数目 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_SlaveNumber.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_SlaveNumber {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveNumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 从站ID范围 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_SlaveRange.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_SlaveRange {
            get {
                return ResourceManager.GetString("WifiToSerialPort_SlaveRange", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 超时时间 的當地語系化字串。
        ///<para>Looks up a localized string similar to WifiToSerialPort_Timeout.</para></para>
        /// </summary>
        internal static string WifiToSerialPort_Timeout {
            get {
                return ResourceManager.GetString("WifiToSerialPort_Timeout", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Window 的當地語系化字串。
        ///<para>Looks up a localized string similar to Window.</para></para>
        /// </summary>
        internal static string Window {
            get {
                return ResourceManager.GetString("Window", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Write 的當地語系化字串。
        ///<para>Looks up a localized string similar to Write.</para></para>
        /// </summary>
        internal static string Write {
            get {
                return ResourceManager.GetString("Write", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 寫BACK 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBak.</para></para>
        /// </summary>
        internal static string WriteBak {
            get {
                return ResourceManager.GetString("WriteBak", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 fstab地址记录被修改过,先用驱动器工具写Backup到flash中 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBakDev.</para></para>
        /// </summary>
        internal static string WriteBakDev {
            get {
                return ResourceManager.GetString("WriteBakDev", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 驅動器BACK寫入SUCCESS 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBakDevSuccess.</para></para>
        /// </summary>
        internal static string WriteBakDevSuccess {
            get {
                return ResourceManager.GetString("WriteBakDevSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 请写入参数备份(Backup) 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBakDevTip.</para></para>
        /// </summary>
        internal static string WriteBakDevTip {
            get {
                return ResourceManager.GetString("WriteBakDevTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 參數BACK寫入SUCCESS 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBakSuccess.</para></para>
        /// </summary>
        internal static string WriteBakSuccess {
            get {
                return ResourceManager.GetString("WriteBakSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 请写入参数备份(Backup从内存到闪存) 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteBakTip.</para></para>
        /// </summary>
        internal static string WriteBakTip {
            get {
                return ResourceManager.GetString("WriteBakTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写配置 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteConfig.</para></para>
        /// </summary>
        internal static string WriteConfig {
            get {
                return ResourceManager.GetString("WriteConfig", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入动态缓冲伺服参数已完成。 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteDBUSServoParametersIsCompleted.</para></para>
        /// </summary>
        internal static string WriteDBUSServoParametersIsCompleted {
            get {
                return ResourceManager.GetString("WriteDBUSServoParametersIsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 通讯错误 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteDevError.</para></para>
        /// </summary>
        internal static string WriteDevError {
            get {
                return ResourceManager.GetString("WriteDevError", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 伺服模型不支持其他伺服强制更改模型，请直接维修换伺服 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteError_DrvPn0290CantWrite.</para></para>
        /// </summary>
        internal static string WriteError_DrvPn0290CantWrite {
            get {
                return ResourceManager.GetString("WriteError_DrvPn0290CantWrite", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入電機定義到驅動器完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteMotorData_Defined.</para></para>
        /// </summary>
        internal static string WriteMotorData_Defined {
            get {
                return ResourceManager.GetString("WriteMotorData_Defined", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 仅写 的當地語系化字串。
        ///<para>Looks up a localized string similar to WriteOnly.</para></para>
        /// </summary>
        internal static string WriteOnly {
            get {
                return ResourceManager.GetString("WriteOnly", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Write Port Setting Fail 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritePortSettingFail.</para></para>
        /// </summary>
        internal static string WritePortSettingFail {
            get {
                return ResourceManager.GetString("WritePortSettingFail", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Write Port Setting Success 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritePortSettingSuccess.</para></para>
        /// </summary>
        internal static string WritePortSettingSuccess {
            get {
                return ResourceManager.GetString("WritePortSettingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入驱动器checksum完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_Checksum.</para></para>
        /// </summary>
        internal static string Writing_Checksum {
            get {
                return ResourceManager.GetString("Writing_Checksum", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Writing_ControlCommand 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_ControlCommand.</para></para>
        /// </summary>
        internal static string Writing_ControlCommand {
            get {
                return ResourceManager.GetString("Writing_ControlCommand", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入控制参数完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_ControlParam.</para></para>
        /// </summary>
        internal static string Writing_ControlParam {
            get {
                return ResourceManager.GetString("Writing_ControlParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入伺服驱动器电流环增益 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_CurrentLoopGain.</para></para>
        /// </summary>
        internal static string Writing_CurrentLoopGain {
            get {
                return ResourceManager.GetString("Writing_CurrentLoopGain", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入Encoder偏移量完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_EncoderOffset.</para></para>
        /// </summary>
        internal static string Writing_EncoderOffset {
            get {
                return ResourceManager.GetString("Writing_EncoderOffset", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入Encoder参数完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_EncoderParam.</para></para>
        /// </summary>
        internal static string Writing_EncoderParam {
            get {
                return ResourceManager.GetString("Writing_EncoderParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入reboot communication指令到驅動器完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_HotRebootComm.</para></para>
        /// </summary>
        internal static string Writing_HotRebootComm {
            get {
                return ResourceManager.GetString("Writing_HotRebootComm", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入伺服驱动器惯量辨识参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_InertiaIdentifyParam.</para></para>
        /// </summary>
        internal static string Writing_InertiaIdentifyParam {
            get {
                return ResourceManager.GetString("Writing_InertiaIdentifyParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入负载惯量比到驱动器完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_LoadInertiaRatio.</para></para>
        /// </summary>
        internal static string Writing_LoadInertiaRatio {
            get {
                return ResourceManager.GetString("Writing_LoadInertiaRatio", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入定义电机配置参数完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_MotorConfigDataDefined.</para></para>
        /// </summary>
        internal static string Writing_MotorConfigDataDefined {
            get {
                return ResourceManager.GetString("Writing_MotorConfigDataDefined", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Write Motor Specification Param 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_MotorSpecificationParam.</para></para>
        /// </summary>
        internal static string Writing_MotorSpecificationParam {
            get {
                return ResourceManager.GetString("Writing_MotorSpecificationParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入伺服驱动器无负载电流调谐参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_NoLoadCurrentTuneResult.</para></para>
        /// </summary>
        internal static string Writing_NoLoadCurrentTuneResult {
            get {
                return ResourceManager.GetString("Writing_NoLoadCurrentTuneResult", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入陷波滤波器到驱动器完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_NotchFilterData.</para></para>
        /// </summary>
        internal static string Writing_NotchFilterData {
            get {
                return ResourceManager.GetString("Writing_NotchFilterData", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_Param.</para></para>
        /// </summary>
        internal static string Writing_Param {
            get {
                return ResourceManager.GetString("Writing_Param", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入刚性等级 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_RigidityLevel.</para></para>
        /// </summary>
        internal static string Writing_RigidityLevel {
            get {
                return ResourceManager.GetString("Writing_RigidityLevel", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入试运转参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_RunParam.</para></para>
        /// </summary>
        internal static string Writing_RunParam {
            get {
                return ResourceManager.GetString("Writing_RunParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入试运转参数 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_TrialParam.</para></para>
        /// </summary>
        internal static string Writing_TrialParam {
            get {
                return ResourceManager.GetString("Writing_TrialParam", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入Write Stop communication指令到驅動器完成 的當地語系化字串。
        ///<para>Looks up a localized string similar to Writing_WriteStopComm.</para></para>
        /// </summary>
        internal static string Writing_WriteStopComm {
            get {
                return ResourceManager.GetString("Writing_WriteStopComm", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 写入载入CAM table資料 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritingCamData.</para></para>
        /// </summary>
        internal static string WritingCamData {
            get {
                return ResourceManager.GetString("WritingCamData", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WritingConfig 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritingConfig.</para></para>
        /// </summary>
        internal static string WritingConfig {
            get {
                return ResourceManager.GetString("WritingConfig", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Writing Param Auto Tuning 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritingParam_AutoTuning.</para></para>
        /// </summary>
        internal static string WritingParam_AutoTuning {
            get {
                return ResourceManager.GetString("WritingParam_AutoTuning", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 WritingPortSetting 的當地語系化字串。
        ///<para>Looks up a localized string similar to WritingPortSetting.</para></para>
        /// </summary>
        internal static string WritingPortSetting {
            get {
                return ResourceManager.GetString("WritingPortSetting", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 XPhase 的當地語系化字串。
        ///<para>Looks up a localized string similar to XPhase.</para></para>
        /// </summary>
        internal static string XPhase {
            get {
                return ResourceManager.GetString("XPhase", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Y displacement 的當地語系化字串。
        ///<para>Looks up a localized string similar to YDisplacement.</para></para>
        /// </summary>
        internal static string YDisplacement {
            get {
                return ResourceManager.GetString("YDisplacement", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Z轴绝对位置 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZAbsoluteLocation_SCARA.</para></para>
        /// </summary>
        internal static string ZAbsoluteLocation_SCARA {
            get {
                return ResourceManager.GetString("ZAbsoluteLocation_SCARA", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 原点偏移量 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroAddress.</para></para>
        /// </summary>
        internal static string ZeroAddress {
            get {
                return ResourceManager.GetString("ZeroAddress", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 原点计数开始 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroCountStart.</para></para>
        /// </summary>
        internal static string ZeroCountStart {
            get {
                return ResourceManager.GetString("ZeroCountStart", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 归零方向 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroDirection.</para></para>
        /// </summary>
        internal static string ZeroDirection {
            get {
                return ResourceManager.GetString("ZeroDirection", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 归零高速 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroHighSpeed.</para></para>
        /// </summary>
        internal static string ZeroHighSpeed {
            get {
                return ResourceManager.GetString("ZeroHighSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 归零低速 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroLowSpeed.</para></para>
        /// </summary>
        internal static string ZeroLowSpeed {
            get {
                return ResourceManager.GetString("ZeroLowSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 归零源 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZeroSigNum.</para></para>
        /// </summary>
        internal static string ZeroSigNum {
            get {
                return ResourceManager.GetString("ZeroSigNum", resourceCulture);
            }
        }
        
        /// <summary>
        /// <para>查詢類似 Z轴相对位置 的當地語系化字串。
        ///<para>Looks up a localized string similar to ZSCARARelativeLocation_SCARA.</para></para>
        /// </summary>
        internal static string ZSCARARelativeLocation_SCARA {
            get {
                return ResourceManager.GetString("ZSCARARelativeLocation_SCARA", resourceCulture);
            }
        }
    }
}
