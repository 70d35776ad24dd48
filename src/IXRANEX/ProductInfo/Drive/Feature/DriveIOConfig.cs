namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// The drive's I/O: which port kinds it has and their configs. The part configs always exist;
    /// the *Enabled flags say which ones the drive has.
    /// </summary>
    public class DriveIOConfig : DriveFeatureConfig
    {
        private DriveDIConfig theDiConfig = new DriveDIConfig();
        private DriveDOConfig theDoConfig = new DriveDOConfig();
        private DriveAIConfig theAiConfig = new DriveAIConfig();
        private DriveVDIConfig theVdiConfig = new DriveVDIConfig();
        private DriveVDOConfig theVdoConfig = new DriveVDOConfig();
        private PlsInputConfig thePlsInputCfg = new PlsInputConfig();

        public bool PortFuncXEnabled { get; set; }

        public bool DiEnabled { get; set; }
        public bool DoEnabled { get; set; }
        public bool AiEnabled { get; set; }
        public bool VdiEnabled { get; set; }
        public bool VdoEnabled { get; set; }
        public bool PlsInputEnabled { get; set; }

        public DriveDIConfig DiConfig { get { return theDiConfig; } }
        public DriveDOConfig DoConfig { get { return theDoConfig; } }
        public DriveAIConfig AiConfig { get { return theAiConfig; } }
        public DriveVDIConfig VdiConfig { get { return theVdiConfig; } }
        public DriveVDOConfig VdoConfig { get { return theVdoConfig; } }
        public PlsInputConfig PlsInputCfg { get { return thePlsInputCfg; } }
    }
}
