namespace ServoLib.Device {
    /// <summary>
    /// Unchanged by power cycle parameters
    /// </summary>
    public static class MCAddress {
        /// <summary>
        /// Most addresses run consecutively from 806. The gaps at 815, 819 and 822 have no name in
        /// this class.
        /// </summary>
        public const uint   VarSpeed = 806U;
        /// <summary>
        /// Driver alarms flag : vr0[2]
        /// </summary>
        public const uint ErrorCode = 807U;

        public const uint PortsState = 808U;
        /// <summary>
        /// All masks are single bits within a 16-bit register. Test a bit with (value &amp; mask)
        /// != 0. Bit 0 of PortsState is not named.
        /// </summary>
        public const ushort PortsState_DG_BitMask = (1 << 1);
        public const ushort PortsState_P0_BitMask = (1 << 2);
        public const ushort PortsState_X0_BitMask = (1 << 3);
        public const ushort PortsState_X1_BitMask = (1 << 4);

        public const uint MaxSpeed = 809U;

        /// <summary>
        /// Bias Speed : vr0[4]
        /// </summary>
        public const uint BiasSpeed = 810U;

        /// <summary>
        /// Return-to-zero speed High : vr0[5]
        /// </summary>
        public const uint RZSpeedHi = 811U;

        /// <summary>
        /// Return-to-zero speed Low : vr0[6]
        /// </summary>
        public const uint RZSpeedLo = 812U;

        /// <summary>
        /// Number of zeros encoder: vr0[7]
        /// </summary>
        public const uint ZPCount = 813U;

        /// <summary>
        /// Zeros encoder position offset High: vr0[8]
        /// </summary>
        public const uint ZPAddress = 814U;

        /// <summary>
        /// Rate Acceleration Time (ms) 1: vr0[A]
        /// </summary>
        public const uint AccTime = 816U;

        /// <summary>
        /// Rate Decceleration Time (ms) 1: vr0[B]
        /// </summary>
        public const uint DecTime = 817U;


        /// <summary>
        /// TargetAddress1 is followed by RunSpeed1 two addresses later, and TargetAddress2 by
        /// RunSpeed2 two later. IntSyncPreset and TargetAddress3 lie well outside the 806 to 832
        /// run.
        /// </summary>
        public const uint TargetAddress1 = 818U;
        public const uint RunSpeed1 = 820U;
        public const uint TargetAddress2 = 821U; 
        public const uint RunSpeed2 = 823U;
        public const uint JogSpeed = 824U;
        public const uint IntSyncPreset = 877U;
        public const uint TargetAddress3 = 893U;


        /// <summary>
        /// Mode selection: P0_D20 vr0[10]
        /// </summary>
        public const uint RunMode = 825U;

        /// <summary>
        /// Bit 7 of RunMode has no mask. RVSVA is bit 5 even though it is declared after VS, which
        /// is bit 6.
        /// </summary>
        public const ushort RunMode_FS_BitMask      = (1 << 0);
        public const ushort RunMode_IFS_BitMask     = (1 << 1);
        public const ushort RunMode_SS_BitMask      = (1 << 2);
        public const ushort RunMode_ISS_BitMask     = (1 << 3);
        public const ushort RunMode_IS_BitMask      = (1 << 4);

        public const ushort RunMode_VS_BitMask      = (1 << 6);
        public const ushort RunMode_RVSVA_BitMask   = (1 << 5);


        public const ushort RunMode_RFLI_BitMask    = (1 << 8);
        public const ushort RunMode_MIFS_BitMask    = (1 << 9);
        public const ushort RunMode_ISYNC_BitMask   = (1 << 10);
        public const ushort RunMode_RFLI_SS_BitMask = (1 << 11);

        /// <summary>
        /// Parameter selection: P0_D21 vr0[11]
        /// </summary>
        public const uint RunParam = 826U;

        /// <summary>
        /// Parameter selection Stop mode: BIT15
        /// </summary>
        public const ushort RunParam_StopMode_BitMask = (1 << 15);

        /// <summary>
        /// Parameter selection zeros direction: BIT10
        /// </summary>
        public const ushort RunParam_RZDirection_BitMask = (1 << 10);

        /// <summary>
        /// Parameter selection always count zero crossings: BIT13
        /// </summary>
        public const ushort RunParam_OrgCnt_BitMask = (1 << 13);

        /// <summary>
        /// Operation command: P0_D22 vr0[12]
        /// </summary>
        public const uint RunCmd = 827U;

        /// <summary>
        /// Bits 2, 3 and 7 of RunCmd have no mask.
        /// </summary>
        public const ushort RunCmd_RE_BitMask           = (1 << 0);
        public const ushort RunCmd_Stop_BitMask         = (1 << 1);
     
    
        public const ushort RunCmd_PJ_BitMask           = (1 << 4);
        public const ushort RunCmd_NJ_BitMask           = (1 << 5);
        public const ushort RunCmd_RZ_BitMask           = (1 << 6);
        public const ushort RunCmd_AddressMode_BitMask  = (1 << 8);
        public const ushort RunCmd_Start_BitMask        = (1 << 9);


        /// <summary>
        /// Given current speed: vr0[14]
        /// </summary>
        public const uint CurrentSpeed = 828U;

        /// <summary>
        /// Given current address: vr0[15]
        /// </summary>
        public const uint CurrentAddress = 829U;

        /// <summary>
        /// Operation status: vr0[17]
        /// </summary>
        public const uint RunState = 831U;
        
        /// <summary>
        /// Several of these names are spelled "BisMask" instead of "BitMask". Code that refers to
        /// them must use the names as they stand.
        /// </summary>
        public const ushort RunState_PulseState_BitMask     = (1 << 0);
        public const ushort RunState_PPulseOut_BisMask      = (1 << 1);
        public const ushort RunState_NPulseOut_BisMask      = (1 << 2);
   
        public const ushort RunState_RZCompleted_BitMask    = (1 << 3);
      
        public const ushort RunState_SVOverflow_BitMask     = (1 << 4);
        public const ushort RunState_EREmerging_BitMask     = (1 << 5);
        public const ushort RunState_POSCompleted_BitMask   = (1 << 6);
        public const ushort RunState_StopProcessing_BisMask = (1 << 7);


        /// <summary>
        /// Parameter Save operation: vr0[18]
        /// </summary>
        public const uint SaveSetting = 832U;



 
        /// <summary>
        /// This array is built by member order in the class initializer. The first entry is a bare
        /// 804 with no named constant. It is public and mutable, like the IoPortsAddress arrays.
        /// </summary>
        public static uint[] AllParams = new uint[] {  
            804U,
            VarSpeed,  ErrorCode,  PortsState,     
            MaxSpeed,  BiasSpeed,
            RZSpeedHi, RZSpeedLo,  ZPCount,        ZPAddress,
            AccTime,                    DecTime,
            TargetAddress1,            RunSpeed1,
            TargetAddress2,             RunSpeed2,   JogSpeed,
            RunMode,   RunParam,   RunCmd,
            CurrentSpeed,  CurrentAddress,         RunState,
            SaveSetting, IntSyncPreset,
            TargetAddress3
        };
    }
}
