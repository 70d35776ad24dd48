namespace ServoLib.Device {
    /// <summary>
    /// Unchanged by power cycle parameters
    /// </summary>
    public static class IoPortsAddress {
        //Input ports
        public static uint[] AIN_FUNC = new uint[] { 718U, 719U };
        /// <summary>
        /// Each two-element AIN array is indexed by analog input channel: [0] is AIN0 and [1] is
        /// AIN1. The addresses in AIN_FUNC, AIN_FC and AIN_BV are the same registers that
        /// SLoopAddress and TLoopAddress expose as AIN0Func through AIN1BiasVoltage.
        /// </summary>
        public static uint[] AIN_FC = new uint[] { 720U, 721U };
        public static uint[] AIN_BV = new uint[] { 722U, 723U };
        public static uint[] AIN_DZ = new uint[] { 732U, 733U };

        public static uint[] AIN_VOLTAGE = new uint[] { 1010U, 1011U };
        /// <summary>
        /// These arrays are public static and mutable, so a write to any element is seen by every
        /// user of the class.
        /// </summary>
        public static uint[] ExPort_Direction = new uint[] { 676U, 677U, 678U, 679U, 680U, 681U };

        //I/O
        public static uint[] DI_PLC = new uint[] {
			734U, 735U, 736U, 737U, 738U, 739U, 740U, 741U, 742U, 743U, 744U, 745U
		};

        /// <summary>
        /// DO_PLC holds eight entries while DI_PLC holds twelve. Loops should use each array's own
        /// Length.
        /// </summary>
        public static uint[] DO_PLC = new uint[] {
			746U, 747U, 748U, 749U, 750U, 751U, 752U, 753U                  
		};


        /// <summary>
        /// Position control mode - Digital Input 
        /// </summary>
        public static uint[] P_DI = new uint[] {
			610U, 611U, 612U, 613U, 614U, 615U,                     // DI0–DI5 address
			616U, 617U, 618U, 619U, 620U, 621U                      // Virtual DI (gptpvr7–12)
		};

        /// <summary>
        /// Position control mode -High speed position input	
        /// </summary>
        public static uint[] P_POS_LOW = new uint[] { 622U, 623U };


        /// <summary>
        /// Position control mode - Extra Digital Input 
        /// </summary>
        public static uint[] P_EDI = new uint[] {					// DI0.5–DI5.5 address
			682U, 683U, 684U, 685U, 686U, 687U
		};

        /// <summary>
        /// Position control mode - Digital Output 
        /// </summary>
        public static uint[] P_DO = new uint[] {
			624U, 625U, 626U, 627U, 628U, 629U, 630U, 631U
		};

        /// <summary>
        /// Position control mode - Extra Digital Output 
        /// </summary>
        public static uint[] P_EDO = new uint[] {
			700U, 701U, 702U, 703U, 704U, 705U
		};

        /// <summary>
        /// Speed control mode -Digital Input 
        /// </summary>
        public static uint[] S_DI = new uint[] {
			632U, 633U, 634U, 635U, 636U, 637U,                     // DI0–DI5 address
			638U, 639U, 640U, 641U, 642U, 643U                      // Virtual DI (gptpvr7–12)
		};

        /// <summary>
        /// Speed control mode -High speed position input
        /// </summary>
        public static uint[] S_POS_LOW = new uint[] { 644U, 645U };
        /// <summary>
        /// Speed control mode - Extra Digital Input 
        /// </summary>
        public static uint[] S_EDI = new uint[] {					// DI0.5–DI5.5 address
			688U, 689U, 690U, 691U, 692U, 693U
		};

        /// <summary>
        /// Speed control mode - Digital Output 
        /// </summary>
        public static uint[] S_DO = new uint[] {
			646U, 647U, 648U, 649U, 650U, 651U, 652U, 653U
		};

        /// <summary>
        /// Speed control mode - Extra Digital Output 
        /// </summary>
        public static uint[] S_EDO = new uint[] {
			706U, 707U, 708U, 709U, 710U, 711U
		};

        /// <summary>
        /// Torque control mode - Digital Input 
        /// </summary>
        public static uint[] T_DI = new uint[] {
			654U, 655U, 656U, 657U, 658U, 659U,                     // DI0–DI5 address
			660U, 661U, 662U, 663U, 664U, 665U                      // Virtual DI (gptpvr7–12)
		};

        /// <summary>
        /// Torque control mode - High speed position input
        /// </summary>
        public static uint[] T_POS_LOW = new uint[] { 666U, 667U };

        /// <summary>
        /// Torque control mode - Extra Digital Input 
        /// </summary>
        public static uint[] T_EDI = new uint[] {					// DI0.5–DI5.5 address
			694U, 695U, 696U, 697U, 698U, 699U
		};

        /// <summary>
        /// Torque control mode - Digital Output 
        /// </summary>
        public static uint[] T_DO = new uint[] {
			668U, 669U, 670U, 671U, 672U, 673U, 674U, 675U
		};

        /// <summary>
        /// Torque control mode - Extra Digital Output 
        /// </summary>
        public static uint[] T_EDO = new uint[] {
			712U, 713U, 714U, 715U, 716U, 717U
		};


        /// <summary>
        /// DiPolarity and DoPolarity are single registers rather than per-port arrays, so all ports
        /// share one register each.
        /// </summary>
        public static uint DiPolarity = 727U;
        public static uint DoPolarity = 785U;

    }
}
