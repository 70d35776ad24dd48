/*
 * Per-axis capability record: each feature is a bool flag paired with a config property, and
 * RegisterConfig also collects configs into a list. The flag, the config's inherited Enabled, the
 * property and the list are four separate values, and nothing in this class keeps them in step.
 * Every flag starts false and every config property starts null, so reading a config whose flag
 * was never set yields null.
 */
using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// What one axis of a drive supports. DriveInfoManager's loaders set, per feature, a flag and
    /// its config, and register the config; a feature no loader sets stays off (false / null).
    /// </summary>
    public class DriveFeature
    {
        /// <summary>
        /// Configs in the order RegisterConfig received them; a config registered twice appears
        /// twice, and nothing removes entries.
        /// </summary>
        private List<DriveFeatureConfig> theConfigItems = new List<DriveFeatureConfig>();

        /// <summary>
        /// 0 for the first axis; AxisId.AXIS_ALL for a set shared by all axes.
        /// </summary>
        public int AxisIndex { get; set; }

        /// <summary>
        /// Added to every parameter address of this axis (the second axis of a two-axis drive
        /// has 0x8000).
        /// </summary>
        public ushort PnAddrBase { get; set; }

        /// <summary>
        /// Appends without a null or duplicate check and sets neither a flag nor a config property,
        /// so a loader has to set those as well.
        /// </summary>
        public void RegisterConfig(DriveFeatureConfig config)
        {
            theConfigItems.Add(config);
        }

        public bool ProgPortEnabled { get; set; }
        public ProgPortConfig ProgPortCfg { get; set; }

        public bool HotRebootEnabled { get; set; }
        public HotRebootConfig HotRebootCfg { get; set; }

        public bool EncoderResetEnabled { get; set; }
        public EncoderResetConfig EncoderResetCfg { get; set; }

        public bool ParamEditorEnabled { get; set; }
        public ParameterEditorConfig ParamEditorCfg { get; set; }

        public bool MotorConfigEnabled { get; set; }
        public MotorSetupConfig MotorCfg { get; set; }

        /// <summary>
        /// Once IoCfg is set, its DI, DO, AI, VDI, VDO and PlsInput sub-configs are never null,
        /// because DriveIOConfig builds them itself; its own *Enabled flags tell which of them
        /// exist.
        /// </summary>
        public bool IoCfgEnabled { get; set; }
        public DriveIOConfig IoCfg { get; set; }

        public bool MotorWizardEnabled { get; set; }
        public MotorWizardConfig MotorWizardCfg { get; set; }

        public bool JogEnabled { get; set; }
        public JogConfig JogCfg { get; set; }

        public bool PositionTuneEnabled { get; set; }
        public PositionTuneConfig PositionTuneCfg { get; set; }

        public bool VelocityTuneEnabled { get; set; }
        public VelocityTuneConfig VelocityTuneCfg { get; set; }

        public bool TorqueTuneEnbaled { get; set; }
        public TorqueTuneConfig TorqueTuneCfg { get; set; }

        public bool MotorPoleAlignEnabled { get; set; }
        public MotorPoleAlignConfig MotorPoleAlignCfg { get; set; }

        public bool DoForceEnabled { get; set; }
        public DoForceConfig DoForceCfg { get; set; }

        public bool TuneFreeEnabled { get; set; }
        public TuneFreeConfig TuneFreeCfg { get; set; }

        public bool InertiaIdEnabled { get; set; }
        public InertiaIdConfig InertiaIdCfg { get; set; }

        public bool AutoTuneEnabled { get; set; }
        public AutoTuneConfig AutoTuneCfg { get; set; }

        public bool EasyFFTEnabled { get; set; }
        public EasyFFTConfig EasyFFTCfg { get; set; }

        public bool IoMonitorEnabled { get; set; }
        public DriveIOMonitorConfig IoMonitorCfg { get; set; }

        /// <summary>
        /// GetDefaultItem on ParamMonitorCfg returns null, not an exception, for an index outside
        /// DefaultItemsCount.
        /// </summary>
        public bool ParamMonitorEnabled { get; set; }
        public ParamMonitorConfig ParamMonitorCfg { get; set; }

        public bool AlarmMonitorEnabled { get; set; }
        public AlarmMonitorConfig AlarmMonitorCfg { get; set; }

        public bool EcatMonitorEnabled { get; set; }
        public EcatMonitorConfig EcatMonitorCfg { get; set; }

        /// <summary>
        /// Like EcatMonitorCfg, this config's GetMonitorItem returns null past MonitorItemsCount
        /// instead of throwing.
        /// </summary>
        public bool CANopenMonitorEnabled { get; set; }
        public CANopenMonitorConfig CANopenMonitorCfg { get; set; }

        public bool CANopenSetupEnabled { get; set; }
        public CANopenSetupConfig CANopenSetupCfg { get; set; }

        public bool InnerScopeEnabled { get; set; }
        public DriveOscConfig InnerScopeCfg { get; set; }

        public bool BackupRestoreEnabled { get; set; }
        public BackupRestoreConfig BackupRestoreCfg { get; set; }

        public bool LVMotorCustomEnabled { get; set; }
        public LVMotorCustomConfig LVMotorCustomCfg { get; set; }

        public bool LVMotorCustomWizardEnabled { get; set; }
        public LVMotorCustomWizardConfig LVMotorCustomWizardCfg { get; set; }

        /// <summary>
        /// PLCConfig does not derive from DriveFeatureConfig, so PlcCfg has no Enabled of its own
        /// and cannot be passed to RegisterConfig.
        /// </summary>
        public bool InnerPlcEnabled { get; set; }
        public PLCConfig PlcCfg { get; set; }
    }
}
