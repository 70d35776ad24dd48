/*
 * Keeps a catalog of drive descriptions and answers lookups and filtered lists over it, indexed
 * both by numeric internal ID and by internal model string. AddDriverInfo fills both indexes. The
 * queries read them, including SearchMatchDriveInfo, which picks the entry a connected drive
 * answers as from its five parameter values. LoadDriveFeatureInfo then routes each registered
 * drive by family and bus type to a loader that fills its DrvFeature with editor, IO, motor and
 * monitor configurations. SetLanguage and LoadDriveFeatureInfo act only on drives already added,
 * so they are meant to run after registration.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// Drive info manager class.
    /// </summary>
    public partial class DriveInfoManager
    {
        /// <summary>
        /// Source of series display texts. SetLanguage switches its language and GetDriveSeriesText
        /// reads from it; no drive entries are kept here.
        /// </summary>
        private DriveSeries theDriveSeries = new DriveSeries();
        /// <summary>
        /// Primary store, keyed by InternalID. The lookups, filters and the feature loader all read
        /// or iterate this map, so its enumeration order decides which entry each "first match"
        /// method returns.
        /// </summary>
        private Dictionary<uint, DriveInfo> theDriveInfoItems = new Dictionary<uint, DriveInfo>();
        /// <summary>
        /// Secondary index from InternalModel to InternalID, filled together with the primary map
        /// in AddDriverInfo. String lookups resolve through it and then index the primary map.
        /// </summary>
        private Dictionary<string, uint> theIntenalIDItems = new Dictionary<string, uint>();

        /// <summary>
        /// Sets the language.
        /// </summary>
        /// <param name="language">Language.</param>
        public void SetLanguage(string language)
        {
            // Series texts switch first, then every drive registered so far. A drive added after
            // this call does not receive the language from it.
            theDriveSeries.SetLanguage(language);
            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                drvInfo.SetLanguage(language);
            }
        }

        /// <summary>
        /// Gets the drive series text.
        /// </summary>
        /// <returns>The drive series text.</returns>
        /// <param name="seriesName">Series name.</param>
        public string GetDriveSeriesText(string seriesName)
        {
            return theDriveSeries.GetText(seriesName);
        }

        /// <summary>
        /// Adds the driver info.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        public void AddDriverInfo(DriveInfo drvInfo)
        {
            // Only the ID is checked for duplicates, so a second drive with an existing ID is
            // silently ignored. A drive with a new ID but an InternalModel already in use reaches
            // the second Add, and Dictionary.Add throws ArgumentException for the repeated key.
            if (theDriveInfoItems.ContainsKey(drvInfo.InternalID) == false)
            {
                theDriveInfoItems.Add(drvInfo.InternalID, drvInfo);
                theIntenalIDItems.Add(drvInfo.InternalModel, drvInfo.InternalID);
            }
        }

        /// <summary>
        /// Determines whether this instance is valid drive the specified internalModel.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid drive the specified internalModel; otherwise, <c>false</c>.</returns>
        /// <param name="internalModel">Internal model.</param>
        public bool IsValidDrive(string internalModel)
        {
            // True exactly when AddDriverInfo stored this model string. The dictionary's default
            // string comparer makes the match exact and case-sensitive.
            return theIntenalIDItems.ContainsKey(internalModel);
        }

        /// <summary>
        /// Determines whether this instance is valid drive the specified internalID.
        /// </summary>
        /// <returns><c>true</c> if this instance is valid drive the specified internalID; otherwise, <c>false</c>.</returns>
        /// <param name="internalID">Internal I.</param>
        public bool IsValidDrive(uint internalID)
        {
            return theDriveInfoItems.ContainsKey(internalID);
        }

        /// <summary>
        /// Gets the pL c model I.
        /// </summary>
        /// <returns>The pL c model I.</returns>
        /// <param name="internalID">Internal I.</param>
        public PLCModelID GetPLCModelID(uint internalID)
        {
            // Unknown IDs yield PLCModelID.NA instead of throwing, so callers compare the result
            // with NA rather than catching KeyNotFoundException.
            if (theDriveInfoItems.ContainsKey(internalID))
            {
                return theDriveInfoItems[internalID].PlcID;
            }

            return PLCModelID.NA;
        }

        /// <summary>
        /// Gets the drive internal I ds.
        /// </summary>
        /// <returns>The drive internal I ds.</returns>
        public uint[] GetDriveInternalIDs()
        {
            // The IDs are read from the model index's values, one per registered model string, in
            // that dictionary's enumeration order.
            uint[] results = new uint[theIntenalIDItems.Count];

            theIntenalIDItems.Values.CopyTo(results, 0);

            return results;
        }

        /// <summary>
        /// Gets the drive info.
        /// </summary>
        /// <returns>The drive info.</returns>
        /// <param name="internalID">Internal I.</param>
        public DriveInfo GetDriveInfo(uint internalID)
        {
            // Returns the stored DriveInfo object itself, so changes a caller makes to it are seen
            // by every later lookup. An unknown ID gives null.
            if (theDriveInfoItems.ContainsKey(internalID))
            {
                return theDriveInfoItems[internalID];
            }

            return null;
        }

        /// <summary>
        /// Gets the drive info.
        /// </summary>
        /// <returns>The drive info.</returns>
        /// <param name="internalModel">Internal model.</param>
        public DriveInfo GetDriveInfo(string internalModel)
        {
            // Two-step lookup: model string to ID through the secondary index, then the ID
            // overload above. Null when the model was never registered.
            if (theIntenalIDItems.ContainsKey(internalModel))
            {
                return GetDriveInfo(theIntenalIDItems[internalModel]);
            }

            return null;
        }

        /// <summary>
        /// The drive a connected drive answers as: Pn1327 and Pn1330 identify the model, Pn1333 to
        /// Pn1335 its date (see SearchMatchDriveInfo). Null when none matches.
        /// </summary>
        public DriveInfo GetDriveInfo(ushort Pn1327, ushort Pn1330, ushort Pn1333, ushort Pn1334, ushort Pn1335)
        {
            // The five values are packed in the order SearchMatchDriveInfo reads them. Indexes 0
            // and 1 are compared with the drive's Pn1327 and Pn1330, and indexes 2 to 4 become the
            // year, month and day of a DateTime.
            return SearchMatchDriveInfo(new ushort[] { Pn1327, Pn1330, Pn1333, Pn1334, Pn1335 });
        }

        /// <summary>
        /// The first drive with this Pn1327, or null.
        /// </summary>
        public DriveInfo GetDriveInfoByPn1327(ushort Pn1327)
        {
            // Linear scan. When several drives share this Pn1327, the result is whichever one the
            // ID dictionary enumerates first.
            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                if (drvInfo.Pn1327 == Pn1327)
                {
                    return drvInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// The first drive whose GetDriveType() equals driveType, or null.
        /// </summary>
        public DriveInfo GetDriveInfoByType(ushort driveType)
        {
            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // Same first-hit scan as above, comparing the value each drive returns from
                // GetDriveType().
                if (drvInfo.GetDriveType() == driveType)
                {
                    return drvInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Searchs the matched drive info.
        /// </summary>
        /// <returns>The matched drive info.</returns>
        /// <param name="pnItems">Items.</param>
        public DriveInfo SearchMatchDriveInfo(ushort[] pnItems)
        {
            // Fewer than five entries cannot supply both model keys and a full date, so null is
            // returned before any parsing. Entries past index 4 are ignored.
            if (pnItems.Length < 5)
            {
                return null;
            }

            try
            {
                // An impossible date, such as year 2021, month 2, day 30, or a zero month, makes
                // the DateTime constructor throw ArgumentOutOfRangeException. The catch below
                // turns that into null.
                DateTime dateTime = new DateTime(pnItems[2], pnItems[3], pnItems[4]);
                DriveInfo result = null;

                // Returns the first drive in ID-dictionary order whose Pn1327 and Pn1330 both
                // match and whose BuildDateTime is on or before the given date. For example, with
                // a date of 2022-05-01, an entry built 2021-01-01 qualifies and one built
                // 2023-01-01 is skipped. The loop stops at the first qualifier rather than
                // choosing the latest build date.
                foreach (var drvInfo in theDriveInfoItems.Values)
                {
                    if (drvInfo.Pn1327 == pnItems[0] &&
                        drvInfo.Pn1330 == pnItems[1] &&
                        dateTime >= drvInfo.BuildDateTime)
                    {
                        result = drvInfo;
                        break;
                    }
                }

                return result;
            }
            catch (System.Exception)
            {
                // Any exception thrown inside the try, not only a bad date, is reported as no
                // match.
                return null;
            }
        }

        /// <summary>
        /// Gets the drive series items.
        /// </summary>
        /// <returns>The drive series items.</returns>
        public string[] GetDriveSeriesItems()
        {
            // Collects distinct DrvSeries values in first-seen order. Each Contains check scans
            // the result list built so far.
            List<string> resultItems = new List<string>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                if (resultItems.Contains(drvInfo.DrvSeries) == false)
                {
                    resultItems.Add(drvInfo.DrvSeries);
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the dbus drive series items.
        /// </summary>
        /// <returns>The dbus drive series items.</returns>
        public string[] GetDbusDriveSeriesItems()
        {
            List<string> resultItems = new List<string>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // A series is listed when any one of its drives has BusType exactly "DBUS"
                // (case-sensitive) or reports Is300NSeries(). One such drive is enough to include
                // the whole series.
                if (drvInfo.BusType == "DBUS" || drvInfo.Is300NSeries())
                {
                    if (resultItems.Contains(drvInfo.DrvSeries) == false)
                    {
                        resultItems.Add(drvInfo.DrvSeries);
                    }
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the smart drive series items.
        /// </summary>
        /// <returns>The smart drive series items.</returns>
        public string[] GetSmartDriveSeriesItems()
        {
            List<string> resultItems = new List<string>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // Drives whose Pn1327 is 1 are left out. A series still appears if at least one of
                // its drives has any other Pn1327 value.
                if (drvInfo.Pn1327 != 1)
                {
                    if (resultItems.Contains(drvInfo.DrvSeries) == false)
                    {
                        resultItems.Add(drvInfo.DrvSeries);
                    }
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the drive series smart model items.
        /// </summary>
        /// <returns>The drive series smart model items.</returns>
        /// <param name="driveSeries">Drive series.</param>
        public string[] GetDriveSeriesSmartModelItems(string driveSeries)
        {
            List<string> resultItems = new List<string>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // Selects with IsSmartDrive() rather than the Pn1327 test used in
                // GetSmartDriveSeriesItems. Model strings are returned in enumeration order, with
                // no duplicate check.
                if (drvInfo.DrvSeries == driveSeries &&
                    drvInfo.IsSmartDrive())
                {
                    resultItems.Add(drvInfo.InternalModel);
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the drive series internal I ds.
        /// </summary>
        /// <returns>The drive series internal I ds.</returns>
        /// <param name="driveSeries">Drive series.</param>
        public uint[] GetDriveSeriesInternalIDs(string driveSeries)
        {
            List<uint> resultItems = new List<uint>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                if (drvInfo.DrvSeries == driveSeries)
                {
                    // IDs come from drives stored under distinct keys, so the result lists each
                    // matching drive once, in enumeration order.
                    if (resultItems.Contains(drvInfo.InternalID) == false)
                    {
                        resultItems.Add(drvInfo.InternalID);
                    }
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the drive series dbus internal I ds.
        /// </summary>
        /// <returns>The drive series dbus internal I ds.</returns>
        /// <param name="driveSeries">Drive series.</param>
        public uint[] GetDriveSeriesDbusInternalIDs(string driveSeries)
        {
            List<uint> resultItems = new List<uint>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // Only BusType "DBUS" counts here. A series' Is300NSeries() drives with another
                // bus type are not returned, unlike in GetDbusDriveSeriesItems.
                if (drvInfo.DrvSeries == driveSeries &&
                    drvInfo.BusType == "DBUS")
                {
                    if (resultItems.Contains(drvInfo.InternalID) == false)
                    {
                        resultItems.Add(drvInfo.InternalID);
                    }
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Gets the drive series smart internal I ds.
        /// </summary>
        /// <returns>The drive series smart internal I ds.</returns>
        /// <param name="driveSeries">Drive series.</param>
        public uint[] GetDriveSeriesSmartInternalIDs(string driveSeries)
        {
            List<uint> resultItems = new List<uint>();

            foreach (var drvInfo in theDriveInfoItems.Values)
            {
                // Same Pn1327-not-equal-to-1 test as GetSmartDriveSeriesItems, restricted to one
                // series.
                if (drvInfo.DrvSeries == driveSeries &&
                    drvInfo.Pn1327 != 1)
                {
                    if (resultItems.Contains(drvInfo.InternalID) == false)
                    {
                        resultItems.Add(drvInfo.InternalID);
                    }
                }
            }

            return resultItems.ToArray();
        }

        /// <summary>
        /// Loads the drive feature info.
        /// </summary>
        public void LoadDriveFeatureInfo()
        {
            // Visits only drives registered at the time of the call, so AddDriverInfo must come
            // first. Each DriveInfo is handed to LoadDriveFeature, which writes into its
            // DrvFeature.
            foreach (var driveInfo in theDriveInfoItems.Values)
            {
                LoadDriveFeature(driveInfo);
            }
        }

        /// <summary>
        /// Loads the drive feature.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void LoadDriveFeature(DriveInfo drvInfo)
        {
            // An if/else chain in which the first matching family predicate wins. Is300Series() is
            // tested before Is300NSeries(), and Is601Series(), Is700Series() and Is701Series()
            // before Is600Series(), so a drive answering true to more than one gets only the
            // earlier branch.
            if (drvInfo.Is100Series())
            {
                // A 100-series drive that is neither GSD100 nor GSD101 falls through with no
                // features loaded. The same happens below for any bus type a family branch does
                // not test.
                if (drvInfo.IsGSD100())
                {
                    S100_LoadDriveFeatrue(drvInfo);
                }
                else if (drvInfo.IsGSD101())
                {
                    S101_LoadDriveFeatrue(drvInfo);
                }
            }
            else if (drvInfo.Is200Series())
            {
                S200_LoadDriveFeatrue(drvInfo);
            }
            else if (drvInfo.Is300Series())
            {
                S300_LoadDriveFeatrue(drvInfo);
            }
            else if (drvInfo.Is300NSeries())
            {
                S300N_LoadDriveFeatrue(drvInfo);
            }
            else if (drvInfo.Is400Series())
            {
                // The 400 and 500 families test DBUS, then CAN, then EtherCAT. The 601 family
                // tests PLS first and the 700 family tests EtherCAT first.
                if (drvInfo.IsDbusDrive())
                {
                    S400_DBUS_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsCanDrive())
                {
                    S400_CAN_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsEcatDrive())
                {
                    S400_EtherCAT_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is500Series())
            {
                if (drvInfo.IsDbusDrive())
                {
                    S500_DBUS_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsCanDrive())
                {
                    S500_CAN_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsEcatDrive())
                {
                    S500_EtherCAT_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is601Series())
            {
                if (drvInfo.IsPlsDrive())
                {
                    S601_PLS_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsCanDrive())
                {
                    S601_CAN_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsEcatDrive())
                {
                    S601_EtherCAT_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is700Series())
            {
                if (drvInfo.IsEcatDrive())
                {
                    S700_EtherCAT_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsPlsDrive())
                {
                    S700_PLS_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is701Series())
            {
                if (drvInfo.IsEcatDrive())
                {
                    S701_EtherCAT_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is600Series())
            {

                // Within the 600 family, the LTS600 and LES600 variants are chosen before any bus
                // check. Such a drive takes its own loader even if it is also a CAN or EtherCAT
                // drive.
                if (drvInfo.IsLTS600Series())
                {
                    LTS600_EtherCAT_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsLES600Series())
                {
                    LES600_EtherCAT_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsCanDrive())
                {
                    S600_CAN_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsEcatDrive())
                {
                    // EtherCAT drives in this family are split on Pn1330 alone. 82 and 83 select
                    // different IO loaders, and any other Pn1330 value loads nothing.
                    if (drvInfo.Pn1330 == 82)   // e.g. GSDH7-R18**082
                    {
                        S600_EtherCAT_IO5V_LoadDriveFeature(drvInfo);
                    }
                    else if (drvInfo.Pn1330 == 83)   // e.g. GSDH7-R15**083
                    {
                        S600_EtherCAT_IO24V_LoadDriveFeature(drvInfo);
                    }
                }
                else if (drvInfo.IsPlsDrive())
                {
                    S600_PLS_LoadDriveFeature(drvInfo);
                }
            }
            else if (drvInfo.Is620Series())
            {
                // A 620 drive that is neither CAN nor EtherCAT gets no features.
                if (drvInfo.IsCanDrive())
                {
                    S620_CAN_LoadDriveFeature(drvInfo);
                }
                else if (drvInfo.IsEcatDrive())
                {
                    S620_EtherCAT_LoadDriveFeature(drvInfo);
                }
            }
        }

        /// <summary>
        /// S100s the load drive featrue.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S100_LoadDriveFeatrue(DriveInfo drvInfo)
        {
            // <ParamEditorConfig ref="legacy-param-editor"/>
            Legacy_ParamEditorConfig_Load(drvInfo.DrvFeature);

            // <ParamMonitorConfig ref="dbus-param-monitor"/>
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S101s the load drive featrue.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S101_LoadDriveFeatrue(DriveInfo drvInfo)
        {
            // <ParamEditorConfig ref="legacy-param-editor"/>
            Legacy_ParamEditorConfig_Load(drvInfo.DrvFeature);

            // <ParamMonitorConfig ref="dbus-param-monitor"/>
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S200s the load drive featrue.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S200_LoadDriveFeatrue(DriveInfo drvInfo)
        {
            // <ParamEditorConfig ref="legacy-param-editor"/>
            Legacy_ParamEditorConfig_Load(drvInfo.DrvFeature);

            // <ParamMonitorConfig ref="dbus-param-monitor"/>
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S300s the load drive featrue.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S300_LoadDriveFeatrue(DriveInfo drvInfo)
        {
            // <ParamEditorConfig ref="legacy-param-editor"/>
            Legacy_ParamEditorConfig_Load(drvInfo.DrvFeature);

            // <ParamMonitorConfig ref="dbus-param-monitor"/>
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S300Ns the load drive featrue.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S300N_LoadDriveFeatrue(DriveInfo drvInfo)
        {
            // <ParamEditorConfig ref="legacy-param-editor"/>
            Legacy_ParamEditorConfig_Load(drvInfo.DrvFeature);

            // <EcatMonitorConfig ref="ecat-monitor-300"/>
            EtherCAT_EcatMonitorConfig_Load_300(drvInfo.DrvFeature);

            // <ParamMonitorConfig ref="dbus-param-monitor"/>
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }


        /// <summary>
        /// S400_DBUS_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        private void S400_DBUS_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- Dbus/S400-4 -->
            DBUS_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // The IO setup takes the whole DriveInfo rather than only DrvFeature because its
            // analog-input part depends on drvInfo.IsSmartDrive(). The other loaders here need
            // only DrvFeature.
            S400_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S400_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S400_CAN_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        private void S400_CAN_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- CAN/S400-5 -->
            CAN_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // Compared with the DBUS set, this one uses its own parameter editor, inserts the
            // CANopen setup after the motor custom config, and adds the CANopen monitor last. The
            // IO config and IO monitor are the same S400 ones.
            S400_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenSetupConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S400_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S400_EtherCAT_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        private void S400_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- EtherCAT/S400-26/76 -->
            LowVoltage_EtherCAT_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // The EtherCAT variant swaps in the low-voltage EtherCAT parameter editor and ends
            // with the same EtherCAT monitor that S300N_LoadDriveFeatrue loads.
            S400_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S400_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            EtherCAT_EcatMonitorConfig_Load_300(drvInfo.DrvFeature);
        }


        /// <summary>
        /// S400_IOConfig_Load.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        void S400_IOConfig_Load(DriveInfo drvInfo)
        {
            // <!-- All DO/DI S400 uses the same... 00000066-->
            //<ioCfg enabled="true" portFuncX="false">
            Feature.DriveIOConfig ioConfig = new Feature.DriveIOConfig();
            // A new IO config object is created on each call. It is stored in DrvFeature.IoCfg and
            // passed to RegisterConfig before its DI, AI and DO sections are filled in below.
            ioConfig.Enabled = true;
            ioConfig.PortFuncXEnabled = false;
            drvInfo.DrvFeature.IoCfgEnabled = true;
            drvInfo.DrvFeature.IoCfg = ioConfig;
            drvInfo.DrvFeature.RegisterConfig(ioConfig);

            ioConfig.DiEnabled = true;
            Feature.DriveDIConfig diConfig = ioConfig.DiConfig;
            diConfig.Enabled = true;
            // The mask has one bit for each of the eight inputs given by DiCount, which also
            // bounds the loop below.
            diConfig.DiCount = 8;
            diConfig.DiBitMask = 0xFF;  // 0b11111111
            //<!-- DI PLCX -->
            diConfig.PlcXEnabled = true;
            // PLC X addresses 734 to 741, one per input, in input order.
            diConfig.AddPlcXPnAddrItems(new ushort[] { 734, 735, 736, 737,
                738, 739, 740, 741});
            //<!-- DI each mode -->
            diConfig.AddPModePnAddrItems(new ushort[] { 610, 611, 612, 613,
                614, 615, 616, 617});
            // The three mode lists start at 610, 632 and 654, 22 apart. The loop below rebuilds
            // the same addresses as 610 + i, 632 + i and 654 + i. The hidden-clear list holds the
            // four addresses right after each mode's eight: 618–621, 640–643 and 662–665.
            diConfig.AddSModePnAddrItems(new ushort[] { 632, 633, 634, 635,
                636, 637, 638, 639});
            diConfig.AddTModePnAddrItems(new ushort[] { 654, 655, 656, 657,
                658, 659, 660, 661});
            //<!-- DI Hidden Clear -->
            diConfig.AddHiddenClearPnAddrItems(new uint[] { 618, 619, 620, 621,
                640, 641, 642, 643, 662, 663, 664, 665});

            //<diInfo cnParam="1" pcParam="1" scParam="1" tcParam="1"/>
            ushort[] dicnParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 10, 11, 0, 0, 0};

            // The three parameter tables hold twelve entries, but only the first DiCount (8) are
            // read. DiCount can therefore rise to 12 before indexing goes out of range.
            ushort[] dipcParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 10, 11, 14, 15, 16};

            ushort[] ditcParamItems = new ushort[] { 1, 2, 0, 0,
                5, 0, 8, 10, 11, 14, 15, 16};

            Feature.DriveDIInfo diInfo = null;
            // Trace for diIndex 3: DriveDIInfo(613, 4, 635, 4, 657, 0). Each mode address is
            // paired with the same-index entry of the cn, pc and tc tables, in that order.
            for (ushort diIndex = 0; diIndex < diConfig.DiCount; diIndex++)
            {
                diInfo = new Feature.DriveDIInfo(
                    (ushort)(610 + diIndex), dicnParamItems[diIndex],
                    (ushort)(632 + diIndex), dipcParamItems[diIndex],
                    (ushort)(654 + diIndex), ditcParamItems[diIndex]);
                diConfig.AddDiInfo(diInfo);
            }

            //<polarity enabled="true" pnAddr="727"/>
            diConfig.DiPolarityEnabled = true;
            diConfig.DiPolarityPnAddr = 727;

            //<ctrl enabled="false"/>
            diConfig.DiCtrlEnabled = false;

            // <status cnPnAddr="724" pcPnAddr="725"/>
            diConfig.DiStatus1PnAddr = 724;
            // DI status is read from two addresses, 724 and 725, while polarity uses 727.
            diConfig.DiStatus2PnAddr = 725;

            // <aiCfg enabled="true">
            ioConfig.AiEnabled = drvInfo.IsSmartDrive();
            // The analog-input section is built only when IsSmartDrive() is true. Otherwise
            // AiEnabled stays false and AiConfig is not touched.
            if (ioConfig.AiEnabled)
            {
                Feature.DriveAIConfig aiConfig = ioConfig.AiConfig;
                aiConfig.Enabled = true;
                // AiCount 2 matches the two AddAiInfo calls below. Each field of channel two is
                // one above channel one's: 718/719, 720/721, 722/723, 732/733 and 1010/1011.
                aiConfig.AiCount = 2;
                Feature.DriveAIInfo aiInfo = new Feature.DriveAIInfo();
                aiInfo.AiFuncPnAddr = 718;
                aiInfo.AiFilterPnAddr = 720;
                aiInfo.AiBiasPnAddr = 722;
                aiInfo.AiDeadZonePnAddr = 732;
                aiInfo.AiVoltagePnAddr = 1010;
                aiConfig.AddAiInfo(aiInfo);

                aiInfo = new Feature.DriveAIInfo();
                aiInfo.AiFuncPnAddr = 719;
                aiInfo.AiFilterPnAddr = 721;
                aiInfo.AiBiasPnAddr = 723;
                aiInfo.AiDeadZonePnAddr = 733;
                aiInfo.AiVoltagePnAddr = 1011;
                aiConfig.AddAiInfo(aiInfo);
            }

            // <DO>
            //<doCfg enabled="true">
            ioConfig.DoEnabled = true;
            Feature.DriveDOConfig doConfig = ioConfig.DoConfig;
            doConfig.Enabled = true;
            doConfig.DoCount = 8;
            // Eight outputs with mask 0xFF, the same width as the inputs.
            doConfig.DoBitMask = 0xFF;  // 0b11111111
            //<!-- DO PLCX -->
            doConfig.PlcYEnabled = true;
            // PLC Y addresses 746 to 753, one per output.
            doConfig.AddPlcYPnAddrItems(new ushort[] {746, 747, 748, 749,
                750, 751, 752, 753});
            //<!-- DO each mode -->
            doConfig.AddPModePnAddrItems(new ushort[] { 624, 625, 626, 627,
                628, 629, 630, 631});
            // The DO mode lists start at 624, 646 and 668, again 22 apart. The loop below rebuilds
            // them as 624 + i, 646 + i and 668 + i.
            doConfig.AddSModePnAddrItems(new ushort[] {646, 647, 648, 649,
                650, 651, 652, 653});
            doConfig.AddTModePnAddrItems(new ushort[] {668, 669, 670, 671,
                672, 673, 674, 675});

            //<doInfo pcParam="1" scParam="1" tcParam="1"/>
            ushort[] dopcParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 9};
            // Unlike the DI tables, these hold exactly eight entries, so a DoCount above 8 would
            // index past their end.
            ushort[] dosParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 9};
            ushort[] dotcParamItems = new ushort[] { 1, 2, 0, 4,
                5, 6, 8, 0};

            Feature.DriveDOInfo doInfo = null;
            // Trace for doIndex 7: DriveDOInfo(631, 9, 653, 9, 675, 0), pairing the P-, S- and
            // T-mode addresses with the pc, s and tc tables.
            for (ushort doIndex = 0; doIndex < doConfig.DoCount; doIndex++)
            {
                doInfo = new Feature.DriveDOInfo(
                    (ushort)(624 + doIndex), dopcParamItems[doIndex],
                    (ushort)(646 + doIndex), dosParamItems[doIndex],
                    (ushort)(668 + doIndex), dotcParamItems[doIndex]);
                doConfig.AddDoInfo(doInfo);
            }

            //<polarity enabled="true" pnAddr="785"/>
            doConfig.DoPolarityEnabled = true;
            doConfig.DoPolarityPnAddr = 785;

            //<ctrl enabled="false"/>    
            doConfig.DoCtrlEnabled = false;

            //<forceCtrl enabled="true" forceOnPnAddr="728" forceOffPnAddr="729"/>  
            doConfig.DoForceEnabled = true;
            // Forcing on and forcing off use separate addresses, 728 and 729, next to the DO
            // status address 726 set below.
            doConfig.DoForceOnPnAddr = 728;
            doConfig.DoForceOffPnAddr = 729;

            //<status pnAddr="726"/>
            doConfig.DoStatusPnAddr = 726;
        }


        /// <summary>
        /// S400_IOMonitorConfig_Load.
        /// </summary>
        /// <param name="drvFeature">Drive feature.</param>
        void S400_IOMonitorConfig_Load(Feature.DriveFeature drvFeature)
        {
            // <!-- All DO/DI S400 uses the same... -->
            //<ioMonitorCfg enabled="true"/>
            Feature.DriveIOMonitorConfig ioMonitorConfig = new Feature.DriveIOMonitorConfig();
            // Enabled is set both on the monitor config and on DrvFeature.IoMonitorEnabled. The
            // object is then stored and registered, the same sequence S400_IOConfig_Load uses for
            // its IO config.
            ioMonitorConfig.Enabled = true;
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = ioMonitorConfig;
            drvFeature.RegisterConfig(ioMonitorConfig);
        }


        /// <summary>
        /// S500_DBUS LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S500_DBUS_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- Dbus/S500-4 -->
            DBUS_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // Same sequence as S400_DBUS_LoadDriveFeature, with the S500 IO loaders in place of
            // the S400 ones.
            S500_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S500_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S500_CAN_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        private void S500_CAN_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- CAN/S500-5 -->
            CAN_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // Same steps and order as the S400 CAN set, using the S500 IO config and IO monitor.
            S500_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenSetupConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S500_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S500_EtherCAT_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drive info.</param>
        private void S500_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- EtherCAT/S500-26/76 -->
            LowVoltage_EtherCAT_ParamEditorConfig_Load(drvInfo.DrvFeature);
            S500_IOConfig_Load(drvInfo);
            // Like the S400 and S601 EtherCAT loaders, this set loads the motor custom config
            // and the wizard.
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S500_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            EtherCAT_EcatMonitorConfig_Load_300(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S500_IOConfig_Load.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        void S500_IOConfig_Load(DriveInfo drvInfo)
        {
            // <!-- All DO/DI S500 uses the same... 00000066-->
            //<ioCfg enabled="true" portFuncX="false">
            Feature.DriveIOConfig ioConfig = new Feature.DriveIOConfig();
            // Builds the same configuration as S400_IOConfig_Load: the same counts, masks, tables
            // and addresses, with the analog inputs again gated on IsSmartDrive().
            ioConfig.Enabled = true;
            ioConfig.PortFuncXEnabled = false;
            drvInfo.DrvFeature.IoCfgEnabled = true;
            drvInfo.DrvFeature.IoCfg = ioConfig;
            drvInfo.DrvFeature.RegisterConfig(ioConfig);

            ioConfig.DiEnabled = true;
            Feature.DriveDIConfig diConfig = ioConfig.DiConfig;
            diConfig.Enabled = true;
            diConfig.DiCount = 8;
            diConfig.DiBitMask = 0xFF;  // 0b11111111
            //<!-- DI PLCX -->
            diConfig.PlcXEnabled = true;
            diConfig.AddPlcXPnAddrItems(new ushort[] { 734, 735, 736, 737,
                738, 739, 740, 741});
            //<!-- DI each mode -->
            diConfig.AddPModePnAddrItems(new ushort[] { 610, 611, 612, 613,
                614, 615, 616, 617});
            diConfig.AddSModePnAddrItems(new ushort[] { 632, 633, 634, 635,
                636, 637, 638, 639});
            diConfig.AddTModePnAddrItems(new ushort[] { 654, 655, 656, 657,
                658, 659, 660, 661});
            //<!-- DI Hidden Clear -->
            diConfig.AddHiddenClearPnAddrItems(new uint[] { 618, 619, 620, 621,
                640, 641, 642, 643, 662, 663, 664, 665});

            //<diInfo cnParam="1" pcParam="1" scParam="1" tcParam="1"/>
            ushort[] dicnParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 10, 11, 0, 0, 0};

            ushort[] dipcParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 10, 11, 14, 15, 16};

            ushort[] ditcParamItems = new ushort[] { 1, 2, 0, 0,
                5, 0, 8, 10, 11, 14, 15, 16};

            Feature.DriveDIInfo diInfo = null;
            for (ushort diIndex = 0; diIndex < diConfig.DiCount; diIndex++)
            {
                // Trace for diIndex 0: DriveDIInfo(610, 1, 632, 1, 654, 1).
                diInfo = new Feature.DriveDIInfo(
                    (ushort)(610 + diIndex), dicnParamItems[diIndex],
                    (ushort)(632 + diIndex), dipcParamItems[diIndex],
                    (ushort)(654 + diIndex), ditcParamItems[diIndex]);
                diConfig.AddDiInfo(diInfo);
            }

            //<polarity enabled="true" pnAddr="727"/>
            diConfig.DiPolarityEnabled = true;
            diConfig.DiPolarityPnAddr = 727;

            //<ctrl enabled="false"/>
            diConfig.DiCtrlEnabled = false;

            // <status cnPnAddr="724" pcPnAddr="725"/>
            diConfig.DiStatus1PnAddr = 724;
            diConfig.DiStatus2PnAddr = 725;

            // <aiCfg enabled="true">
            ioConfig.AiEnabled = drvInfo.IsSmartDrive();
            // As in S400, only smart drives get the two analog channels.
            if (ioConfig.AiEnabled)
            {
                Feature.DriveAIConfig aiConfig = ioConfig.AiConfig;
                aiConfig.Enabled = true;
                aiConfig.AiCount = 2;
                Feature.DriveAIInfo aiInfo = new Feature.DriveAIInfo();
                aiInfo.AiFuncPnAddr = 718;
                aiInfo.AiFilterPnAddr = 720;
                aiInfo.AiBiasPnAddr = 722;
                aiInfo.AiDeadZonePnAddr = 732;
                aiInfo.AiVoltagePnAddr = 1010;
                aiConfig.AddAiInfo(aiInfo);

                aiInfo = new Feature.DriveAIInfo();
                aiInfo.AiFuncPnAddr = 719;
                aiInfo.AiFilterPnAddr = 721;
                aiInfo.AiBiasPnAddr = 723;
                aiInfo.AiDeadZonePnAddr = 733;
                aiInfo.AiVoltagePnAddr = 1011;
                aiConfig.AddAiInfo(aiInfo);
            }

            // <DO>
            //<doCfg enabled="true">
            ioConfig.DoEnabled = true;
            Feature.DriveDOConfig doConfig = ioConfig.DoConfig;
            doConfig.Enabled = true;
            doConfig.DoCount = 8;
            doConfig.DoBitMask = 0xFF;  // 0b11111111
            //<!-- DO PLCX -->
            doConfig.PlcYEnabled = true;
            doConfig.AddPlcYPnAddrItems(new ushort[] {746, 747, 748, 749,
                750, 751, 752, 753});
            //<!-- DO each mode -->
            doConfig.AddPModePnAddrItems(new ushort[] { 624, 625, 626, 627,
                628, 629, 630, 631});
            doConfig.AddSModePnAddrItems(new ushort[] {646, 647, 648, 649,
                650, 651, 652, 653});
            doConfig.AddTModePnAddrItems(new ushort[] {668, 669, 670, 671,
                672, 673, 674, 675});

            //<doInfo pcParam="1" scParam="1" tcParam="1"/>
            ushort[] dopcParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 9};
            ushort[] dosParamItems = new ushort[] { 1, 2, 3, 4,
                5, 6, 8, 9};
            ushort[] dotcParamItems = new ushort[] { 1, 2, 0, 4,
                5, 6, 8, 0};

            Feature.DriveDOInfo doInfo = null;
            for (ushort doIndex = 0; doIndex < doConfig.DoCount; doIndex++)
            {
                // Trace for doIndex 2: DriveDOInfo(626, 3, 648, 3, 670, 0).
                doInfo = new Feature.DriveDOInfo(
                    (ushort)(624 + doIndex), dopcParamItems[doIndex],
                    (ushort)(646 + doIndex), dosParamItems[doIndex],
                    (ushort)(668 + doIndex), dotcParamItems[doIndex]);
                doConfig.AddDoInfo(doInfo);
            }

            //<polarity enabled="true" pnAddr="785"/>
            doConfig.DoPolarityEnabled = true;
            doConfig.DoPolarityPnAddr = 785;

            //<ctrl enabled="false"/>    
            doConfig.DoCtrlEnabled = false;

            //<forceCtrl enabled="true" forceOnPnAddr="728" forceOffPnAddr="729"/>  
            doConfig.DoForceEnabled = true;
            doConfig.DoForceOnPnAddr = 728;
            doConfig.DoForceOffPnAddr = 729;

            //<status pnAddr="726"/>
            doConfig.DoStatusPnAddr = 726;
        }

        /// <summary>
        /// S500_IOMonitorConfig_Load.
        /// </summary>
        /// <param name="drvFeature">Drive feature.</param>
        void S500_IOMonitorConfig_Load(Feature.DriveFeature drvFeature)
        {
            // <!-- All DO/DI S500 uses the same... -->
            //<ioMonitorCfg enabled="true"/>
            Feature.DriveIOMonitorConfig ioMonitorConfig = new Feature.DriveIOMonitorConfig();
            // Same flag, store and register sequence as S400_IOMonitorConfig_Load.
            ioMonitorConfig.Enabled = true;
            drvFeature.IoMonitorEnabled = true;
            drvFeature.IoMonitorCfg = ioMonitorConfig;
            drvFeature.RegisterConfig(ioMonitorConfig);
        }


        /// <summary>
        /// S601_PLS_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S601_PLS_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- Dbus/S500-4 -->
            DBUS_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // PLS drives in the 601 family get the DBUS parameter editor and DBUS parameter
            // monitor, with the S601 IO config and IO monitor between them.
            S601_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S601_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S601_CAN_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S601_CAN_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- CAN/S600-5 -->
            CAN_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // Same steps as the S400 and S500 CAN sets, including the CANopen setup and monitor,
            // with the S601 IO loaders.
            S601_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenSetupConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S601_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            CAN_CANopenMonitorConfig_Load(drvInfo.DrvFeature);
        }

        /// <summary>
        /// S601_EtherCAT_LoadDriveFeature.
        /// </summary>
        /// <param name="drvInfo">Drv info.</param>
        private void S601_EtherCAT_LoadDriveFeature(DriveInfo drvInfo)
        {
            // <!-- EtherCAT/S600-26/76 -->
            LowVoltage_EtherCAT_ParamEditorConfig_Load(drvInfo.DrvFeature);
            // Mirrors the S400 and S500 EtherCAT sets step for step, with the S601 IO config and
            // IO monitor.
            S601_IOConfig_Load(drvInfo);
            LowVoltage_MotorCustomConfig_Load(drvInfo.DrvFeature);
            LowVoltage_MotorCustomWizardConfig_Load(drvInfo.DrvFeature);
            S601_IOMonitorConfig_Load(drvInfo.DrvFeature);
            DBUS_ParamMonitorConfig_Load(drvInfo.DrvFeature);
            // Ends with the same EtherCAT monitor as the other EtherCAT loaders in this class.
            EtherCAT_EcatMonitorConfig_Load_300(drvInfo.DrvFeature);
        }
    }
}
