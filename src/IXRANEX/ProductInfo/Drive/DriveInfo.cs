/*
 * Holds the identity of one drive and answers classification questions about it. Writing D8078
 * rounds the value down to a multiple of 1000 and stores it as the inherited plcID. The Basic,
 * Smart, Ecam and GSD checks compare against that plcID, the series checks compare DrvSeries with
 * DriveSeries constants, and the bus checks compare BusType with fixed literals. Pn1327 and Pn1330
 * narrow a family down to a variant and are combined into GetDriveType and GetDriveID. Per-axis
 * DriveFeature objects sit in a list whose first entry is DrvFeature, and SetLanguage picks a text
 * table and passes the language on to the PnInfoManager.
 */
using System.Collections.Generic;
using System;
namespace IXRANEX.ProductInfo.Drive
{
	
    public class DriveInfo : ProductInfoBase
    {
        /// <summary>
        /// Starts empty and changes only through DrvSeries, so each series check depends on a
        /// caller assigning it.
        /// </summary>
        private string driveSeries = "";
        /// <summary>
        /// Compared case-sensitively with "PLS", "DBUS", "CAN" and "EtherCAT", so a value like
        /// "ethercat" matches no bus check.
        /// </summary>
        private string busType = "";
        private string firmwareVersion = "";
        /// <summary>
        /// Protected so derived classes can read it, but writing the field directly skips the plcID
        /// update that the D8078 setter performs.
        /// </summary>
        protected ushort d8078;
        /// <summary>
        /// Combined with pn1330 to pick variants: 1 marks the GSD and the 600/620 sub-variants, and
        /// on a Smart drive 2, 3, 4, 5, 10 or 11 mark an Ecam drive.
        /// </summary>
        private ushort pn1327;
        private ushort pn1330;
        /// <summary>
        /// Pn1333, Pn1334 and Pn1335 are used as year, month and day by BuildDateTime.
        /// </summary>
        private ushort pn1333;
        private ushort pn1334;
        private ushort pn1335;

        private PnInfoManager thePnInfoMgr = new PnInfoManager();
        private ProductTextInfo theTextInfo_CN = new ProductTextInfo();
        private ProductTextInfo theTextInfo_EN = new ProductTextInfo();
        /// <summary>
        /// Always points at one of the two tables above and starts on the CN one.
        /// </summary>
        private ProductTextInfo theTextInfo;

        IXRANEX.ProductInfo.Drive.Feature.DriveFeature theDrvFeature = new IXRANEX.ProductInfo.Drive.Feature.DriveFeature();
        /// <summary>
        /// theDrvFeature is also element 0 of this list, so DrvFeature and GetDriveFeature(0)
        /// return the same object.
        /// </summary>
        List<IXRANEX.ProductInfo.Drive.Feature.DriveFeature> theAxisFeatureList = new List<IXRANEX.ProductInfo.Drive.Feature.DriveFeature>();

        public void SetLanguage(string language)
        {
            // The match is exact and case-sensitive: only "zh-cn" and "en-us" are recognised, and
            // "EN-US", "zh-tw" or null all fall back to the CN table.
            switch (language)
            {
                case "zh-cn":
                    theTextInfo = theTextInfo_CN;
                    break;
                case "en-us":
                    theTextInfo = theTextInfo_EN;
                    break;
                default:
                    theTextInfo = theTextInfo_CN;
                    break;
            }

            // The original string is passed on even when the text table fell back to CN, so the
            // two may disagree for unrecognised values.
            thePnInfoMgr.SetLanguage(language);
        }
        public DriveInfo() 
        {
            series = "DRIVE";
            theTextInfo = theTextInfo_CN;
            // Seeds the axis list so AxisCount is at least 1 from construction onward.
            theAxisFeatureList.Add(theDrvFeature);
        }

        public bool MatchMotor(DriveInfo drvInfo_3rd)
        {
            // This drive's series is checked first and picks the rule. A 620 accepts a 620 or a
            // 600, but a 600 accepts only a 600, and 700 and 701 accept each other. Any other
            // series returns false.
            if (Is600Series())
                return drvInfo_3rd.Is600Series();
            else if (Is620Series())
                return (drvInfo_3rd.Is620Series() || drvInfo_3rd.Is600Series());
            else if (Is700Series())
                return (drvInfo_3rd.Is700Series() || drvInfo_3rd.Is701Series());
            else if (Is701Series())
                return (drvInfo_3rd.Is700Series() || drvInfo_3rd.Is701Series());
            return false;
        }

        // Basic Drive, Smart Drive
        public bool IsBasicDrive()
        {
            return (plcID == PLCModelID.DRIVE_BASIC);
        }
        public bool IsSmartDrive()
        {
            return (plcID == PLCModelID.DRIVE_SMART);
        }
        public bool IsEcamDrive()
        {
            // Scara (3 with pn1330 1) and Delta (4 with pn1330 1) both fall inside this set, so
            // either of them also reports true here.
            return (plcID == PLCModelID.DRIVE_SMART 
                && ( pn1327 == 2 
                  || pn1327 == 3
                  || pn1327 == 4
                  || pn1327 == 5
                  || pn1327 == 10
                  || pn1327 == 11
                   ));
        }
        public bool IsScaraDrive()
        {
            return (plcID == PLCModelID.DRIVE_SMART
                && (pn1327 == 3 )
                && (pn1330 == 1));
        }
        public bool IsDeltaDrive()
        {
            return (plcID == PLCModelID.DRIVE_SMART
                && (pn1327 == 4)
                && (pn1330 == 1));
        }
        public bool IsSmartDbusDrive()
        {
            return (plcID == PLCModelID.DRIVE_SMART && busType == "DBUS");
        }
        public bool Is100Series()
        {
            return (driveSeries == DriveSeries.S100);
        }
        public bool Is200Series()
        {
            return (driveSeries == DriveSeries.S200);
        }
        public bool Is300Series()
        {
            return (driveSeries == DriveSeries.S300);
        }
		public bool Is300NSeries()
        {
            return (driveSeries == DriveSeries.S300N);
        }
        public bool Is400Series()
        {
            return (driveSeries == DriveSeries.S400);
        }
        public bool Is500Series()
        {
            return (driveSeries == DriveSeries.S500);
        }
        public bool Is601Series()
        {
            return (driveSeries == DriveSeries.S601);
        }
        public bool IsLowVoltageDrive()
        {
            // Five series count here; S100, S200, S300, S300N, S700 and S701 do not.
            return (driveSeries == DriveSeries.S400
                || driveSeries == DriveSeries.S500
                || driveSeries == DriveSeries.S601
                || driveSeries == DriveSeries.S600
               || driveSeries == DriveSeries.S620);
        }
        public bool Is600Series()
        {
            return (driveSeries == DriveSeries.S600);
        }
        public bool Is620Series()
        {
            return (driveSeries == DriveSeries.S620);
        }
        public bool Is620ResolverSeries()
        {
            // The S620 sub-variants all need pn1327 of 1 and split on pn1330: 93/96 for Resolver,
            // 92/95 for Plus and 91/94 for Basic. Any other pn1330 on an S620 matches none of the
            // three.
            return (driveSeries == DriveSeries.S620 
                && pn1327 == 1
                && (pn1330 == 93
                    || pn1330 == 96));
        }
        public bool Is620PlusSeries()
        {
            return (driveSeries == DriveSeries.S620
                && pn1327 == 1
                && (pn1330 == 92
                    || pn1330 == 95));
        }
        public bool Is620BasicSeries()
        {
            return (driveSeries == DriveSeries.S620
                && pn1327 == 1
                && (pn1330 == 91
                    || pn1330 == 94));
        }

        public bool IsLTS600Series()
        {
            // LTS and LES are told apart only by pn1330, 84 against 85.
            return (driveSeries == DriveSeries.S600
                && pn1327 == 1
                && pn1330 == 84);
        }

        public bool IsLES600Series()
        {
            return (driveSeries == DriveSeries.S600
                && pn1327 == 1
                && pn1330 == 85);
        }

        public bool Is700Series()
        {
            return (driveSeries == DriveSeries.S700);
        }
        public bool Is701Series()
        {
            return (driveSeries == DriveSeries.S701);
        }
        public bool IsRxPlatformSeries()
        {
            // These are the same four series that MatchMotor can accept.
            return (driveSeries == DriveSeries.S600
                || driveSeries == DriveSeries.S620
                || driveSeries == DriveSeries.S700
                || driveSeries == DriveSeries.S701);
        }
        public bool IsGSD100()
        {
            // The GSD checks use plcID from D8078 rather than driveSeries, so they stay false
            // until D8078 has been written with a Basic value.
            return (plcID == PLCModelID.DRIVE_BASIC
                && pn1327 == 1
                && pn1330 == 10);
        }
        public bool IsGSD101() 
        {
            return (plcID == PLCModelID.DRIVE_BASIC
                && pn1327 == 1
                && pn1330 == 11);
        }
        public bool IsPlsDrive()
        {
            return (busType == "PLS");
        }
        public bool IsDbusDrive()
        {
            return (busType == "DBUS");
        }
        public bool IsCanDrive()
        {
            return (busType == "CAN");
        }
        public bool IsEcatDrive()
        {
            return (busType == "EtherCAT");
        }
        public bool IsGSD700()
        {
            return (plcID == PLCModelID.DRIVE_BASIC
                && pn1327 == 1
                && pn1330 == 70);
        }
        public bool IsGSD700_ECT()
        {
            return (plcID == PLCModelID.DRIVE_BASIC
                && pn1327 == 1
                && pn1330 == 72);
        }
        public bool IsGSD600_ECT()
        {
            return (plcID == PLCModelID.DRIVE_BASIC
                && pn1327 == 1
                && pn1330 == 82);
        }
		
		/// <summary>
		/// Get drive type
		/// </summary>
        public ushort GetDriveType()
		{
			// ushort operands are promoted to int before the cast; for example pn1330 70 and
			// pn1327 1 give 701. The cast wraps once pn1330 reaches 6554.
			return (ushort)(pn1330*10 + pn1327);
		}
		
		/// <summary>
		/// The D8078 = 8xxxx, which value is 80000 + Pn1330*10 + Pn1327
		/// </summary>
        public uint GetDriveID()
		{
			// Integer division drops the last three digits of d8078 before adding the variant
			// code. For example, d8078 12345, pn1330 70 and pn1327 1 give 12000 + 700 + 1 = 12701,
			// all in unsigned arithmetic.
			return (uint)((d8078/1000)*1000) + pn1330*10u + pn1327;
		}		

        public string DrvSeries { get { return driveSeries; } set { driveSeries = value; } }
        public string BusType { get { return busType; } set { busType = value; } }
        public string FirmwareVersion { get { return firmwareVersion; } set { firmwareVersion = value; } }

        /// <summary>
        /// PLC Model ID 0.1V~
        /// BASIC = 8xxxx
        /// SMART = 9xxxx
        /// </summary>	
        public ushort D8078 { 
            get { 
                return d8078; 
            } 
            set { 
                d8078 = value;
                // For example, 12345 becomes 12000. The enum cast keeps the number even when no
                // named member matches, and in that case every plcID check returns false.
                plcID = (PLCModelID)((d8078 / 1000) * 1000);
            } 
        }

        /// <summary>
        /// 控制模式
        /// </summary>	
        public ushort Pn1327 { get { return pn1327; } set { pn1327 = value; } }

        /// <summary>
        /// Type Model ID
        /// </summary>	
        public ushort Pn1330 { get { return pn1330; } set { pn1330 = value; } }

        public ushort Pn1333 { get { return pn1333; } set { pn1333 = value; } }
        public ushort Pn1334 { get { return pn1334; } set { pn1334 = value; } }
        public ushort Pn1335 { get { return pn1335; } set { pn1335 = value; } }

        public DateTime BuildDateTime
        {
            get {
                // The DateTime constructor throws ArgumentOutOfRangeException for a month or day
                // of 0, so reading this before Pn1333 to Pn1335 are set to a real date throws.
                return (new DateTime((int)pn1333, (int)pn1334, (int)pn1335));
            }
        }

        public PnInfoManager PnInfoMgr
        {
            get { return thePnInfoMgr; }
        }

        public IXRANEX.ProductInfo.Drive.Feature.DriveFeature DrvFeature
        {
            get { return theDrvFeature; }
        }

        public int AxisCount
        {
            get { return theAxisFeatureList.Count;}
        }
        public IXRANEX.ProductInfo.Drive.Feature.DriveFeature GetDriveFeature(int axisIndex)
        {
            // Returns null instead of throwing for an out-of-range index, so callers must check
            // the result.
            if (axisIndex >= 0 && axisIndex < theAxisFeatureList.Count)
            {
                return theAxisFeatureList[axisIndex];
            }
            return null;
        }
        public void AddDriveFeature(IXRANEX.ProductInfo.Drive.Feature.DriveFeature drvFeatrue)
        {
            // Appends after DrvFeature with no duplicate check; a null entry is also stored and
            // counted in AxisCount.
            theAxisFeatureList.Add(drvFeatrue);
        }
    }
}
