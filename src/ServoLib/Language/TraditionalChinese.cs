/*
 * Serves display strings as internal static read-only properties, each of which passes one fixed
 * key literal to ResourceManager.GetString together with resourceCulture and returns that call's
 * result unchanged. Nothing is cached, so every read does a fresh lookup with whatever value
 * resourceCulture holds at that moment; two reads of one property can differ if that value changes
 * between them. The properties share no state beyond those two members and can be read in any
 * order. One accessor's key contains a hyphen; every other key is spelled exactly like its
 * property.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;




namespace ServoLib.Language
{
    internal partial class TraditionalChinese
    {
        #region 属性C
        /// <summary>
        /// The lookup uses the key "DeviceInfo_EncoderType_S". There is no setter, so callers can
        /// only read the result and cannot replace it.
        /// </summary>
        internal static string DeviceInfo_EncoderType_S
        {
            get
            {
                // The string literal decides which entry is found, not the property name. Renaming
                // the property leaves the lookup unchanged, while editing this literal points the
                // getter at a different entry.
                return ResourceManager.GetString("DeviceInfo_EncoderType_S", resourceCulture);
            }
        }

        /// <summary>
        /// Differs from DeviceInfo_EncoderType_S only in the final letter of its key. Each resolves
        /// to its own entry, and this code never substitutes one for the other.
        /// </summary>
        internal static string DeviceInfo_EncoderType_Y
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_EncoderType_Y", resourceCulture);
            }
        }

        /// <summary>
        /// The getter fetches the value afresh on each read. A caller that stores the returned
        /// string keeps the text for the culture in effect at that read and does not see later
        /// culture changes.
        /// </summary>
        internal static string DeviceInfo_FirmwareVersion
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_FirmwareVersion", resourceCulture);
            }
        }

        /// <summary>
        /// DeviceInfo_FPGA_Version and DeviceInfo_FPGAVersion are two separate keys that differ by
        /// one underscore. Changing the resource entry behind one has no effect on what the other
        /// returns.
        /// </summary>
        internal static string DeviceInfo_FPGA_Version
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_FPGA_Version", resourceCulture);
            }
        }

        /// <summary>
        /// Uses the key with no underscore before "Version". The key with that underscore is read
        /// by DeviceInfo_FPGA_Version.
        /// </summary>
        internal static string DeviceInfo_FPGAVersion
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_FPGAVersion", resourceCulture);
            }
        }

        /// <summary>
        /// Reads a key of the DeviceInfo_ family. Like its siblings, it returns only the entry
        /// under this exact literal.
        /// </summary>
        internal static string DeviceInfo_LowTemperatureType
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_LowTemperatureType", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps an underscore between every word. An entry named
        /// "DeviceInfo_MagneticPoleCalibration" would not match this lookup.
        /// DeviceInfo_SubdivisionEncoder_MagPoleCalibration reads a different key.
        /// </summary>
        internal static string DeviceInfo_Magnetic_Pole_Calibration
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_Magnetic_Pole_Calibration", resourceCulture);
            }
        }

        /// <summary>
        /// A single lookup with no arguments beyond the key and resourceCulture. Nothing is
        /// computed or formatted before the value is returned.
        /// </summary>
        internal static string DeviceInfo_MatchMotor
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MatchMotor", resourceCulture);
            }
        }

        internal static string DeviceInfo_Model
        {
            get
            {
                // Example: reading DeviceInfo_Model calls GetString("DeviceInfo_Model",
                // resourceCulture) and hands back that result as is. No trimming, concatenation or
                // fallback text is applied in this getter.
                return ResourceManager.GetString("DeviceInfo_Model", resourceCulture);
            }
        }

        /// <summary>
        /// Similar in name to DeviceInfo_UseMotorDataInDrive and DeviceInfo_UseMotorDataInMotor,
        /// but each of the three reads its own key independently.
        /// </summary>
        internal static string DeviceInfo_MotorDataSource
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorDataSource", resourceCulture);
            }
        }

        internal static string DeviceInfo_MotorInfo
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorInfo", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the DeviceInfo_MotorType family. The _NA, _TMA_TMH_TMJ and _TMS keys that
        /// follow are separate entries, so this getter returns only the entry under the bare key.
        /// </summary>
        internal static string DeviceInfo_MotorType
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorType", resourceCulture);
            }
        }

        /// <summary>
        /// Reads the _NA member of the DeviceInfo_MotorType family. Other families keep their own
        /// _NA keys, such as DeviceInfo_ServoSeries_NA and DeviceInfo_ServoType_NA, and these are
        /// separate entries.
        /// </summary>
        internal static string DeviceInfo_MotorType_NA
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorType_NA", resourceCulture);
            }
        }

        /// <summary>
        /// One key joins the three names with underscores. The lookup is for the whole joined
        /// literal, not for each name separately.
        /// </summary>
        internal static string DeviceInfo_MotorType_TMA_TMH_TMJ
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorType_TMA_TMH_TMJ", resourceCulture);
            }
        }

        /// <summary>
        /// Last member of the DeviceInfo_MotorType family. Its key ends in "_TMS" and is looked up
        /// independently of the others.
        /// </summary>
        internal static string DeviceInfo_MotorType_TMS
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_MotorType_TMS", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DeviceInfo_StandardType and DeviceInfo_ServoNonstandardID. Each of the
        /// three queries a distinct key.
        /// </summary>
        internal static string DeviceInfo_NoStandard
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_NoStandard", resourceCulture);
            }
        }

        /// <summary>
        /// A plain key lookup, with the key spelled exactly as the property is named.
        /// </summary>
        internal static string DeviceInfo_PLS_Type
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_PLS_Type", resourceCulture);
            }
        }

        /// <summary>
        /// Returns whatever the lookup yields for "DeviceInfo_Power". No unit or number is added in
        /// this code.
        /// </summary>
        internal static string DeviceInfo_Power
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_Power", resourceCulture);
            }
        }

        /// <summary>
        /// Distinct from DeviceInfo_ServoSeries and DeviceSeries. All three keys are independent
        /// entries.
        /// </summary>
        internal static string DeviceInfo_ProductSeries
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ProductSeries", resourceCulture);
            }
        }

        /// <summary>
        /// Not the same key as DriveInfo_ReadError. The names look alike but the two getters query
        /// different entries.
        /// </summary>
        internal static string DeviceInfo_ReadError
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ReadError", resourceCulture);
            }
        }

        /// <summary>
        /// DeviceInfo_Reading and DeviceInfo_ReadingMotorInfo are separate keys. The longer one is
        /// not built from the shorter one.
        /// </summary>
        internal static string DeviceInfo_Reading
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_Reading", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up the longer "Reading" key on its own, unaffected by the DeviceInfo_Reading
        /// entry.
        /// </summary>
        internal static string DeviceInfo_ReadingMotorInfo
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ReadingMotorInfo", resourceCulture);
            }
        }

        /// <summary>
        /// Base key of three SaveToFile entries. The Fail and OK variants that follow are separate
        /// lookups, so a caller picking an outcome text reads only the one it needs.
        /// </summary>
        internal static string DeviceInfo_SaveToFile
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SaveToFile", resourceCulture);
            }
        }

        /// <summary>
        /// Reads the Fail variant of the SaveToFile keys.
        /// </summary>
        internal static string DeviceInfo_SaveToFileFail
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SaveToFileFail", resourceCulture);
            }
        }

        /// <summary>
        /// Reads the OK variant of the SaveToFile keys, independently of the base and Fail entries.
        /// </summary>
        internal static string DeviceInfo_SaveToFileOK
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SaveToFileOK", resourceCulture);
            }
        }

        /// <summary>
        /// Reads "DeviceInfo_ServoNonstandardID", keeping the capital "ID" exactly as written in
        /// the literal.
        /// </summary>
        internal static string DeviceInfo_ServoNonstandardID
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoNonstandardID", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the DeviceInfo_ServoSeries family, whose members are _200Series, _300Series
        /// and _NA.
        /// </summary>
        internal static string DeviceInfo_ServoSeries
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoSeries", resourceCulture);
            }
        }

        /// <summary>
        /// The key embeds the digits "200" as part of its name. It is a fixed literal, not a number
        /// that is formatted into the key.
        /// </summary>
        internal static string DeviceInfo_ServoSeries_200Series
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_200Series", resourceCulture);
            }
        }

        /// <summary>
        /// Same pattern as the _200Series getter, with "300" as part of the fixed key.
        /// </summary>
        internal static string DeviceInfo_ServoSeries_300Series
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_300Series", resourceCulture);
            }
        }

        /// <summary>
        /// The _NA member of the ServoSeries family, looked up independently of the two numbered
        /// series keys.
        /// </summary>
        internal static string DeviceInfo_ServoSeries_NA
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoSeries_NA", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the DeviceInfo_ServoType family. The nine getters that follow, from _Basic
        /// to _TensionControl, each read their own DeviceInfo_ServoType_ key.
        /// </summary>
        internal static string DeviceInfo_ServoType
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType", resourceCulture);
            }
        }

        /// <summary>
        /// First of the ServoType member keys. Its value does not depend on the bare
        /// DeviceInfo_ServoType entry.
        /// </summary>
        internal static string DeviceInfo_ServoType_Basic
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_Basic", resourceCulture);
            }
        }

        /// <summary>
        /// Another ServoType member, read with its own key.
        /// </summary>
        internal static string DeviceInfo_ServoType_DeltaRobot
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_DeltaRobot", resourceCulture);
            }
        }

        /// <summary>
        /// Unrelated to the top-level ECam and Ecam* keys, despite the similar word. The prefix and
        /// casing differ, so a separate entry is returned.
        /// </summary>
        internal static string DeviceInfo_ServoType_Ecam
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_Ecam", resourceCulture);
            }
        }

        /// <summary>
        /// ServoType member lookup, using the key spelled as the property is named.
        /// </summary>
        internal static string DeviceInfo_ServoType_LabelingControl
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_LabelingControl", resourceCulture);
            }
        }

        /// <summary>
        /// ServoType member lookup, with the key spelled as in the literal.
        /// </summary>
        internal static string DeviceInfo_ServoType_MachineHandRobot
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_MachineHandRobot", resourceCulture);
            }
        }

        /// <summary>
        /// The _NA member of the ServoType family.
        /// </summary>
        internal static string DeviceInfo_ServoType_NA
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_NA", resourceCulture);
            }
        }

        /// <summary>
        /// ServoType member lookup.
        /// </summary>
        internal static string DeviceInfo_ServoType_ScaraRobot
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_ScaraRobot", resourceCulture);
            }
        }

        /// <summary>
        /// ServoType member lookup.
        /// </summary>
        internal static string DeviceInfo_ServoType_Smart
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_Smart", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the nine ServoType members.
        /// </summary>
        internal static string DeviceInfo_ServoType_TensionControl
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_ServoType_TensionControl", resourceCulture);
            }
        }

        /// <summary>
        /// A different key from DevInfo_SoftVersion, DevInfo_DrvSoftVersion and
        /// DevInfo_EcatSoftVersion. Each of these reads its own entry.
        /// </summary>
        internal static string DeviceInfo_SoftwareVersion
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SoftwareVersion", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the DeviceInfo_SpecialFunction family. Its members are _Analog16Bit,
        /// _AnalogNA and _NA.
        /// </summary>
        internal static string DeviceInfo_SpecialFunction
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction", resourceCulture);
            }
        }

        /// <summary>
        /// The key includes "16Bit" as fixed text. No width is computed here.
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_Analog16Bit
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_Analog16Bit", resourceCulture);
            }
        }

        /// <summary>
        /// _AnalogNA and the plain _NA that follows are two distinct keys within the
        /// SpecialFunction family.
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_AnalogNA
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_AnalogNA", resourceCulture);
            }
        }

        /// <summary>
        /// The plain _NA member of SpecialFunction, separate from _AnalogNA.
        /// </summary>
        internal static string DeviceInfo_SpecialFunction_NA
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SpecialFunction_NA", resourceCulture);
            }
        }

        /// <summary>
        /// Counterpart in name to DeviceInfo_NoStandard, but looked up as its own key.
        /// </summary>
        internal static string DeviceInfo_StandardType
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_StandardType", resourceCulture);
            }
        }

        /// <summary>
        /// Reads a key with the shortened "MagPole" form. This entry is separate from
        /// DeviceInfo_Magnetic_Pole_Calibration.
        /// </summary>
        internal static string DeviceInfo_SubdivisionEncoder_MagPoleCalibration
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_SubdivisionEncoder_MagPoleCalibration", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DevInfo_InvalidModel. The two getters read different keys under different
        /// prefixes.
        /// </summary>
        internal static string DeviceInfo_UndefinedModel
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_UndefinedModel", resourceCulture);
            }
        }

        /// <summary>
        /// The "InDrive" key, paired in name with DeviceInfo_UseMotorDataInMotor.
        /// </summary>
        internal static string DeviceInfo_UseMotorDataInDrive
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_UseMotorDataInDrive", resourceCulture);
            }
        }

        /// <summary>
        /// The "InMotor" key. It is also distinct from DevInfo_UseDriveMotorData and
        /// DevInfo_UseEncoderMotorData.
        /// </summary>
        internal static string DeviceInfo_UseMotorDataInMotor
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_UseMotorDataInMotor", resourceCulture);
            }
        }

        /// <summary>
        /// Not the same entry as DevInfo_RatedVoltage. The getters query unrelated keys.
        /// </summary>
        internal static string DeviceInfo_VoltageLevel
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_VoltageLevel", resourceCulture);
            }
        }

        /// <summary>
        /// Last member under the DeviceInfo_ prefix.
        /// </summary>
        internal static string DeviceInfo_WorkEnvironmentTempLevel
        {
            get
            {
                return ResourceManager.GetString("DeviceInfo_WorkEnvironmentTempLevel", resourceCulture);
            }
        }

        /// <summary>
        /// This key has no underscore after "DeviceInfo", so it stands apart from the DeviceInfo_
        /// family.
        /// </summary>
        internal static string DeviceInfoFile
        {
            get
            {
                return ResourceManager.GetString("DeviceInfoFile", resourceCulture);
            }
        }

        /// <summary>
        /// DeviceModel is a separate key from DeviceInfo_Model.
        /// </summary>
        internal static string DeviceModel
        {
            get
            {
                return ResourceManager.GetString("DeviceModel", resourceCulture);
            }
        }

        /// <summary>
        /// Top-level key with no prefix separator.
        /// </summary>
        internal static string DeviceName
        {
            get
            {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of DevInfo_Series and DeviceInfo_ServoSeries.
        /// </summary>
        internal static string DeviceSeries
        {
            get
            {
                return ResourceManager.GetString("DeviceSeries", resourceCulture);
            }
        }

        /// <summary>
        /// First of the DevInfo_ keys, a shorter prefix. Its keys are independent of similarly
        /// named DeviceInfo_ keys.
        /// </summary>
        internal static string DevInfo_ControlType
        {
            get
            {
                return ResourceManager.GetString("DevInfo_ControlType", resourceCulture);
            }
        }

        /// <summary>
        /// DevInfo_ member lookup.
        /// </summary>
        internal static string DevInfo_Custom
        {
            get
            {
                return ResourceManager.GetString("DevInfo_Custom", resourceCulture);
            }
        }

        /// <summary>
        /// One of three DevInfo_ version keys, along with EcatSoftVersion and the plain
        /// SoftVersion. Each is fetched separately.
        /// </summary>
        internal static string DevInfo_DrvSoftVersion
        {
            get
            {
                return ResourceManager.GetString("DevInfo_DrvSoftVersion", resourceCulture);
            }
        }

        /// <summary>
        /// Version key under DevInfo_, separate from DevInfo_DrvSoftVersion.
        /// </summary>
        internal static string DevInfo_EcatSoftVersion
        {
            get
            {
                return ResourceManager.GetString("DevInfo_EcatSoftVersion", resourceCulture);
            }
        }

        /// <summary>
        /// DevInfo_ member lookup.
        /// </summary>
        internal static string DevInfo_InvalidModel
        {
            get
            {
                return ResourceManager.GetString("DevInfo_InvalidModel", resourceCulture);
            }
        }

        /// <summary>
        /// DevInfo_Motor and DevInfo_MotorParamSource are separate keys. The longer one is not
        /// derived from this one.
        /// </summary>
        internal static string DevInfo_Motor
        {
            get
            {
                return ResourceManager.GetString("DevInfo_Motor", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of DeviceInfo_MotorDataSource, even though the names are related.
        /// </summary>
        internal static string DevInfo_MotorParamSource
        {
            get
            {
                return ResourceManager.GetString("DevInfo_MotorParamSource", resourceCulture);
            }
        }

        /// <summary>
        /// Distinct from DeviceInfo_PLS_Type.
        /// </summary>
        internal static string DevInfo_PulseType
        {
            get
            {
                return ResourceManager.GetString("DevInfo_PulseType", resourceCulture);
            }
        }

        /// <summary>
        /// Paired in name with DevInfo_RatedVoltage, but each reads its own entry.
        /// </summary>
        internal static string DevInfo_RatedCurrent
        {
            get
            {
                return ResourceManager.GetString("DevInfo_RatedCurrent", resourceCulture);
            }
        }

        /// <summary>
        /// Rated-voltage key lookup under DevInfo_.
        /// </summary>
        internal static string DevInfo_RatedVoltage
        {
            get
            {
                return ResourceManager.GetString("DevInfo_RatedVoltage", resourceCulture);
            }
        }

        /// <summary>
        /// DevInfo_ member lookup.
        /// </summary>
        internal static string DevInfo_Series
        {
            get
            {
                return ResourceManager.GetString("DevInfo_Series", resourceCulture);
            }
        }

        /// <summary>
        /// The plain version key under DevInfo_.
        /// </summary>
        internal static string DevInfo_SoftVersion
        {
            get
            {
                return ResourceManager.GetString("DevInfo_SoftVersion", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DevInfo_UseEncoderMotorData and from the DeviceInfo_UseMotorData* keys.
        /// </summary>
        internal static string DevInfo_UseDriveMotorData
        {
            get
            {
                return ResourceManager.GetString("DevInfo_UseDriveMotorData", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the DevInfo_ keys.
        /// </summary>
        internal static string DevInfo_UseEncoderMotorData
        {
            get
            {
                return ResourceManager.GetString("DevInfo_UseEncoderMotorData", resourceCulture);
            }
        }

        /// <summary>
        /// Top-level key with no separator. It is read like the others, with no conditional logic
        /// in the getter.
        /// </summary>
        internal static string DevIsExeDebug
        {
            get
            {
                return ResourceManager.GetString("DevIsExeDebug", resourceCulture);
            }
        }

        /// <summary>
        /// First of the DevS_ keys. There are four base keys (ConnectErr, ConnectOK, MatchErr,
        /// NeedReboot), and each has a Tip counterpart read by the getter right after it.
        /// </summary>
        internal static string DevS_ConnectErr
        {
            get
            {
                return ResourceManager.GetString("DevS_ConnectErr", resourceCulture);
            }
        }

        /// <summary>
        /// The Tip counterpart of DevS_ConnectErr, fetched independently.
        /// </summary>
        internal static string DevS_ConnectErrTip
        {
            get
            {
                return ResourceManager.GetString("DevS_ConnectErrTip", resourceCulture);
            }
        }

        /// <summary>
        /// Base key for the ConnectOK case.
        /// </summary>
        internal static string DevS_ConnectOK
        {
            get
            {
                return ResourceManager.GetString("DevS_ConnectOK", resourceCulture);
            }
        }

        /// <summary>
        /// Tip counterpart of DevS_ConnectOK.
        /// </summary>
        internal static string DevS_ConnectOKTip
        {
            get
            {
                return ResourceManager.GetString("DevS_ConnectOKTip", resourceCulture);
            }
        }

        /// <summary>
        /// Base key for the MatchErr case.
        /// </summary>
        internal static string DevS_MatchErr
        {
            get
            {
                return ResourceManager.GetString("DevS_MatchErr", resourceCulture);
            }
        }

        /// <summary>
        /// Tip counterpart of DevS_MatchErr.
        /// </summary>
        internal static string DevS_MatchErrTip
        {
            get
            {
                return ResourceManager.GetString("DevS_MatchErrTip", resourceCulture);
            }
        }

        /// <summary>
        /// Base key for NeedReboot. DoNotNeedReboot_HasWriteError is a separate top-level key.
        /// </summary>
        internal static string DevS_NeedReboot
        {
            get
            {
                return ResourceManager.GetString("DevS_NeedReboot", resourceCulture);
            }
        }

        /// <summary>
        /// Tip counterpart of DevS_NeedReboot, the last of the four pairs.
        /// </summary>
        internal static string DevS_NeedRebootTip
        {
            get
            {
                return ResourceManager.GetString("DevS_NeedRebootTip", resourceCulture);
            }
        }

        /// <summary>
        /// The 24V and 5V keys are separate entries. A caller that chooses between them reads only
        /// one per lookup.
        /// </summary>
        internal static string DiDoVoltageIsDC24V
        {
            get
            {
                return ResourceManager.GetString("DiDoVoltageIsDC24V", resourceCulture);
            }
        }

        /// <summary>
        /// The 5V counterpart of DiDoVoltageIsDC24V.
        /// </summary>
        internal static string DiDoVoltageIsDC5V
        {
            get
            {
                return ResourceManager.GetString("DiDoVoltageIsDC5V", resourceCulture);
            }
        }

        /// <summary>
        /// DifferentialGear and DifferentialGearEnableSwitch are unrelated lookups. The longer key
        /// is not built from the shorter.
        /// </summary>
        internal static string DifferentialGear
        {
            get
            {
                return ResourceManager.GetString("DifferentialGear", resourceCulture);
            }
        }

        internal static string DifferentialGearEnableSwitch
        {
            get
            {
                return ResourceManager.GetString("DifferentialGearEnableSwitch", resourceCulture);
            }
        }

        /// <summary>
        /// DigitalIoMonitor and DigitalIoSetting read two separate keys.
        /// </summary>
        internal static string DigitalIoMonitor
        {
            get
            {
                return ResourceManager.GetString("DigitalIoMonitor", resourceCulture);
            }
        }

        internal static string DigitalIoSetting
        {
            get
            {
                return ResourceManager.GetString("DigitalIoSetting", resourceCulture);
            }
        }

        internal static string DirectCompensation
        {
            get
            {
                return ResourceManager.GetString("DirectCompensation", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DrvEnable_Disc and DrvEnable_On.
        /// </summary>
        internal static string Disable
        {
            get
            {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }

        /// <summary>
        /// Displacement and DisplacementUnit are independent keys.
        /// </summary>
        internal static string Displacement
        {
            get
            {
                return ResourceManager.GetString("Displacement", resourceCulture);
            }
        }

        internal static string DisplacementUnit
        {
            get
            {
                return ResourceManager.GetString("DisplacementUnit", resourceCulture);
            }
        }

        /// <summary>
        /// The key is spelled with a capital "DI" run, exactly as in the literal.
        /// </summary>
        internal static string DITriggerCtl
        {
            get
            {
                return ResourceManager.GetString("DITriggerCtl", resourceCulture);
            }
        }

        /// <summary>
        /// Base of four DoForce keys: DoForce, DoForceHasBeenOn, DoForceStart and DoForceStop. Each
        /// is its own entry.
        /// </summary>
        internal static string DoForce
        {
            get
            {
                return ResourceManager.GetString("DoForce", resourceCulture);
            }
        }

        internal static string DoForceHasBeenOn
        {
            get
            {
                return ResourceManager.GetString("DoForceHasBeenOn", resourceCulture);
            }
        }

        /// <summary>
        /// DoForceStart and DoForceStop are paired only by name. Each getter makes its own lookup.
        /// </summary>
        internal static string DoForceStart
        {
            get
            {
                return ResourceManager.GetString("DoForceStart", resourceCulture);
            }
        }

        internal static string DoForceStop
        {
            get
            {
                return ResourceManager.GetString("DoForceStop", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of the DevS_NeedReboot keys.
        /// </summary>
        internal static string DoNotNeedReboot_HasWriteError
        {
            get
            {
                return ResourceManager.GetString("DoNotNeedReboot_HasWriteError", resourceCulture);
            }
        }

        internal static string DoubleClickToChoose
        {
            get
            {
                return ResourceManager.GetString("DoubleClickToChoose", resourceCulture);
            }
        }

        /// <summary>
        /// Base of four Download keys. The AllServoPara, ToMemory and ToMemoryAndSave variants are
        /// separate entries.
        /// </summary>
        internal static string Download
        {
            get
            {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }

        internal static string DownloadAllServoPara
        {
            get
            {
                return ResourceManager.GetString("DownloadAllServoPara", resourceCulture);
            }
        }

        /// <summary>
        /// DownloadToMemory and DownloadToMemoryAndSave differ only by a suffix, but they are
        /// distinct keys.
        /// </summary>
        internal static string DownloadToMemory
        {
            get
            {
                return ResourceManager.GetString("DownloadToMemory", resourceCulture);
            }
        }

        internal static string DownloadToMemoryAndSave
        {
            get
            {
                return ResourceManager.GetString("DownloadToMemoryAndSave", resourceCulture);
            }
        }

        /// <summary>
        /// Top-level key lookup.
        /// </summary>
        internal static string DriveAlarm
        {
            get
            {
                return ResourceManager.GetString("DriveAlarm", resourceCulture);
            }
        }

        /// <summary>
        /// One of two DriveHotReboot_ keys, together with _SaveTips.
        /// </summary>
        internal static string DriveHotReboot_DrvReboot
        {
            get
            {
                return ResourceManager.GetString("DriveHotReboot_DrvReboot", resourceCulture);
            }
        }

        internal static string DriveHotReboot_SaveTips
        {
            get
            {
                return ResourceManager.GetString("DriveHotReboot_SaveTips", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the DriveInfo family. The _ItemName, _ItemText, _ReadError and _ReadSuccess
        /// keys follow as separate lookups.
        /// </summary>
        internal static string DriveInfo
        {
            get
            {
                return ResourceManager.GetString("DriveInfo", resourceCulture);
            }
        }

        internal static string DriveInfo_ItemName
        {
            get
            {
                return ResourceManager.GetString("DriveInfo_ItemName", resourceCulture);
            }
        }

        internal static string DriveInfo_ItemText
        {
            get
            {
                return ResourceManager.GetString("DriveInfo_ItemText", resourceCulture);
            }
        }

        /// <summary>
        /// Not shared with DeviceInfo_ReadError.
        /// </summary>
        internal static string DriveInfo_ReadError
        {
            get
            {
                return ResourceManager.GetString("DriveInfo_ReadError", resourceCulture);
            }
        }

        internal static string DriveInfo_ReadSuccess
        {
            get
            {
                return ResourceManager.GetString("DriveInfo_ReadSuccess", resourceCulture);
            }
        }

        /// <summary>
        /// DrvEnable_Disc and DrvEnable_On are two separate keys read by two separate getters.
        /// </summary>
        internal static string DrvEnable_Disc
        {
            get
            {
                return ResourceManager.GetString("DrvEnable_Disc", resourceCulture);
            }
        }

        internal static string DrvEnable_On
        {
            get
            {
                return ResourceManager.GetString("DrvEnable_On", resourceCulture);
            }
        }

        /// <summary>
        /// This key and the one ending in "1" are distinct entries. The trailing digit is part of
        /// the literal and is not an index.
        /// </summary>
        internal static string DrvNotRunOnPositionDebug_OperationInvalid
        {
            get
            {
                return ResourceManager.GetString("DrvNotRunOnPositionDebug_OperationInvalid", resourceCulture);
            }
        }

        internal static string DrvNotRunOnPositionDebug_OperationInvalid1
        {
            get
            {
                return ResourceManager.GetString("DrvNotRunOnPositionDebug_OperationInvalid1", resourceCulture);
            }
        }

        /// <summary>
        /// DrvOnPositionDebug_Tips and DrvOnPositionDebug_Tips1 are likewise two independent keys.
        /// </summary>
        internal static string DrvOnPositionDebug_Tips
        {
            get
            {
                return ResourceManager.GetString("DrvOnPositionDebug_Tips", resourceCulture);
            }
        }

        internal static string DrvOnPositionDebug_Tips1
        {
            get
            {
                return ResourceManager.GetString("DrvOnPositionDebug_Tips1", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from DrvRebooting and the DriveHotReboot_ keys.
        /// </summary>
        internal static string DrvReboot_WriteRebootCmdAck
        {
            get
            {
                return ResourceManager.GetString("DrvReboot_WriteRebootCmdAck", resourceCulture);
            }
        }

        internal static string DrvRebooting
        {
            get
            {
                return ResourceManager.GetString("DrvRebooting", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the EasyFFT_ family. EasyFFtFinish_ and EasyFFTRun_ are further prefixes
        /// with different casing, and each key is passed exactly as cased.
        /// </summary>
        internal static string EasyFFT
        {
            get
            {
                return ResourceManager.GetString("EasyFFT", resourceCulture);
            }
        }

        internal static string EasyFFT_Cancel
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_Cancel", resourceCulture);
            }
        }

        internal static string EasyFFT_ExitWizard
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_ExitWizard", resourceCulture);
            }
        }

        /// <summary>
        /// EasyFFT_FirstStep is a separate key from EasyFFT_Step1. Each getter returns its own
        /// entry.
        /// </summary>
        internal static string EasyFFT_FirstStep
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_FirstStep", resourceCulture);
            }
        }

        internal static string EasyFFT_NextStep
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_NextStep", resourceCulture);
            }
        }

        internal static string EasyFFT_PrevStep
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_PrevStep", resourceCulture);
            }
        }

        internal static string EasyFFT_RunMechanical
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_RunMechanical", resourceCulture);
            }
        }

        internal static string EasyFFT_SetNotchFilter
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_SetNotchFilter", resourceCulture);
            }
        }

        /// <summary>
        /// The digit ends the key. EasyFFT_Step1 and EasyFFT_Step2 share no value.
        /// </summary>
        internal static string EasyFFT_Step1
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_Step1", resourceCulture);
            }
        }

        internal static string EasyFFT_Step2
        {
            get
            {
                return ResourceManager.GetString("EasyFFT_Step2", resourceCulture);
            }
        }

        /// <summary>
        /// First of the EasyFFtFinish_ keys, with a lowercase "t" in "FFt". The literal keeps that
        /// casing, so the entry must be named the same way.
        /// </summary>
        internal static string EasyFFtFinish_AccordingStep1
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_AccordingStep1", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_DrvSupVibra
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_DrvSupVibra", resourceCulture);
            }
        }

        /// <summary>
        /// Four NowValue/SetValue pairs follow: FilterEnable, NotchDepth, NotchHz and NotchWidth.
        /// Within each pair the two keys are separate entries.
        /// </summary>
        internal static string EasyFFtFinish_FilterEnableNowValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_FilterEnableNowValue", resourceCulture);
            }
        }

        /// <summary>
        /// SetValue half of the FilterEnable pair.
        /// </summary>
        internal static string EasyFFtFinish_FilterEnableSetValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_FilterEnableSetValue", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_InvalidValid
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_InvalidValid", resourceCulture);
            }
        }

        /// <summary>
        /// NowValue half of the NotchDepth pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchDepthNowValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchDepthNowValue", resourceCulture);
            }
        }

        /// <summary>
        /// SetValue half of the NotchDepth pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchDepthSetValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchDepthSetValue", resourceCulture);
            }
        }

        /// <summary>
        /// NowValue half of the NotchHz pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchHzNowValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchHzNowValue", resourceCulture);
            }
        }

        /// <summary>
        /// SetValue half of the NotchHz pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchHzSetValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchHzSetValue", resourceCulture);
            }
        }

        /// <summary>
        /// NowValue half of the NotchWidth pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchWidthNowValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchWidthNowValue", resourceCulture);
            }
        }

        /// <summary>
        /// SetValue half of the NotchWidth pair.
        /// </summary>
        internal static string EasyFFtFinish_NotchWidthSetValue
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_NotchWidthSetValue", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_OperationTips
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_OperationTips", resourceCulture);
            }
        }

        /// <summary>
        /// Distinct from EasyFFT_SetNotchFilter. The prefixes differ in casing and name, so the
        /// entries are different.
        /// </summary>
        internal static string EasyFFtFinish_SetNotchFilter
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_SetNotchFilter", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_SetUp
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_SetUp", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_TargetNotchFilter
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_TargetNotchFilter", resourceCulture);
            }
        }

        /// <summary>
        /// First of three EasyFFtFinish_ unit keys, along with UnitFrequency and UnitWidth.
        /// </summary>
        internal static string EasyFFtFinish_UnitDepth
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_UnitDepth", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from EasyFFTRun_UnitHz.
        /// </summary>
        internal static string EasyFFtFinish_UnitFrequency
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_UnitFrequency", resourceCulture);
            }
        }

        internal static string EasyFFtFinish_UnitWidth
        {
            get
            {
                return ResourceManager.GetString("EasyFFtFinish_UnitWidth", resourceCulture);
            }
        }

        /// <summary>
        /// First of the EasyFFTRun_ keys, using the upper-case "FFT" form.
        /// </summary>
        internal static string EasyFFTRun_EnableOnOff
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_EnableOnOff", resourceCulture);
            }
        }

        internal static string EasyFFTRun_MecResonanceFrequency
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_MecResonanceFrequency", resourceCulture);
            }
        }

        internal static string EasyFFTRun_MotorRotationDirc
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_MotorRotationDirc", resourceCulture);
            }
        }

        /// <summary>
        /// Not the same entry as EasyFFtFinish_OperationTips.
        /// </summary>
        internal static string EasyFFTRun_OperationTips
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_OperationTips", resourceCulture);
            }
        }

        internal static string EasyFFTRun_RunMecVibAna
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_RunMecVibAna", resourceCulture);
            }
        }

        internal static string EasyFFTRun_SafeTips
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_SafeTips", resourceCulture);
            }
        }

        internal static string EasyFFTRun_SwitchDrvEnable
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_SwitchDrvEnable", resourceCulture);
            }
        }

        /// <summary>
        /// EasyFFTRun_ member lookup.
        /// </summary>
        internal static string EasyFFTRun_TorqueCommAmplitude
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_TorqueCommAmplitude", resourceCulture);
            }
        }

        /// <summary>
        /// One of the two EasyFFTRun_ unit keys, with UnitHz.
        /// </summary>
        internal static string EasyFFTRun_UnitAmplitude
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_UnitAmplitude", resourceCulture);
            }
        }

        /// <summary>
        /// Independent of EasyFFtFinish_UnitFrequency.
        /// </summary>
        internal static string EasyFFTRun_UnitHz
        {
            get
            {
                return ResourceManager.GetString("EasyFFTRun_UnitHz", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the ECam family. ECamA and the Ecam-cased keys further on are separate
        /// entries.
        /// </summary>
        internal static string ECam
        {
            get
            {
                return ResourceManager.GetString("ECam", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps the literal spelling "Adjsut", so the resource entry must carry the same
        /// spelling for this lookup to find it.
        /// </summary>
        internal static string ECam_AdjsutFactorSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_AdjsutFactorSetError", resourceCulture);
            }
        }

        /// <summary>
        /// One of the ECam_*SetError keys. Each has its own entry.
        /// </summary>
        internal static string ECam_CycleDisplacementSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_CycleDisplacementSetError", resourceCulture);
            }
        }

        internal static string ECam_DisplaceSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_DisplaceSetError", resourceCulture);
            }
        }

        internal static string ECam_EndSlopeSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_EndSlopeSetError", resourceCulture);
            }
        }

        /// <summary>
        /// ExportAll, ExportECamTable and ExportECamTableA are three separate keys. The trailing
        /// "A" is part of the literal.
        /// </summary>
        internal static string ECam_ExportAll
        {
            get
            {
                return ResourceManager.GetString("ECam_ExportAll", resourceCulture);
            }
        }

        internal static string ECam_ExportECamTable
        {
            get
            {
                return ResourceManager.GetString("ECam_ExportECamTable", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from ECam_ExportECamTable, which has no trailing "A".
        /// </summary>
        internal static string ECam_ExportECamTableA
        {
            get
            {
                return ResourceManager.GetString("ECam_ExportECamTableA", resourceCulture);
            }
        }

        internal static string ECam_IdleZoneWidthSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_IdleZoneWidthSetError", resourceCulture);
            }
        }

        /// <summary>
        /// The import keys mirror the export keys in name but are looked up on their own.
        /// </summary>
        internal static string ECam_ImportAll
        {
            get
            {
                return ResourceManager.GetString("ECam_ImportAll", resourceCulture);
            }
        }

        internal static string ECam_ImportECamTable
        {
            get
            {
                return ResourceManager.GetString("ECam_ImportECamTable", resourceCulture);
            }
        }

        internal static string ECam_ImportECamTableA
        {
            get
            {
                return ResourceManager.GetString("ECam_ImportECamTableA", resourceCulture);
            }
        }

        /// <summary>
        /// ECam_ImportErrorA and ECam_ImportErrorB are two distinct keys.
        /// </summary>
        internal static string ECam_ImportErrorA
        {
            get
            {
                return ResourceManager.GetString("ECam_ImportErrorA", resourceCulture);
            }
        }

        internal static string ECam_ImportErrorB
        {
            get
            {
                return ResourceManager.GetString("ECam_ImportErrorB", resourceCulture);
            }
        }

        /// <summary>
        /// ECam_ member lookup.
        /// </summary>
        internal static string ECam_ParamSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_ParamSetError", resourceCulture);
            }
        }

        internal static string ECam_PhaseSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_PhaseSetError", resourceCulture);
            }
        }

        internal static string ECam_ReturnVelocitySetError
        {
            get
            {
                return ResourceManager.GetString("ECam_ReturnVelocitySetError", resourceCulture);
            }
        }

        internal static string ECam_StartSlopeSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_StartSlopeSetError", resourceCulture);
            }
        }

        internal static string ECam_StartVelocitySetError
        {
            get
            {
                return ResourceManager.GetString("ECam_StartVelocitySetError", resourceCulture);
            }
        }

        /// <summary>
        /// The SyncEndPhase and SyncStartPhase keys are separate entries.
        /// </summary>
        internal static string ECam_SyncEndPhaseSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_SyncEndPhaseSetError", resourceCulture);
            }
        }

        internal static string ECam_SyncStartPhaseSetError
        {
            get
            {
                return ResourceManager.GetString("ECam_SyncStartPhaseSetError", resourceCulture);
            }
        }

        internal static string ECam_SyncVelocitySetError
        {
            get
            {
                return ResourceManager.GetString("ECam_SyncVelocitySetError", resourceCulture);
            }
        }

        /// <summary>
        /// Separate from ECam. The trailing "A" makes it a distinct key.
        /// </summary>
        internal static string ECamA
        {
            get
            {
                return ResourceManager.GetString("ECamA", resourceCulture);
            }
        }

        /// <summary>
        /// The Ecam-cased keys (EnableSwitch, Format, Numerator, Switch) use a lowercase "am" and
        /// do not match the ECam_ entries.
        /// </summary>
        internal static string EcamEnableSwitch
        {
            get
            {
                return ResourceManager.GetString("EcamEnableSwitch", resourceCulture);
            }
        }

        internal static string EcamFormat
        {
            get
            {
                return ResourceManager.GetString("EcamFormat", resourceCulture);
            }
        }

        internal static string EcamNumerator
        {
            get
            {
                return ResourceManager.GetString("EcamNumerator", resourceCulture);
            }
        }

        /// <summary>
        /// EcamSwitch and EcamEnableSwitch are distinct keys.
        /// </summary>
        internal static string EcamSwitch
        {
            get
            {
                return ResourceManager.GetString("EcamSwitch", resourceCulture);
            }
        }

        /// <summary>
        /// Bare key of the EcatMonitor family. Its seven member keys, from _ActiveValue to
        /// _SubIndex, each read their own entry.
        /// </summary>
        internal static string EcatMonitor
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor", resourceCulture);
            }
        }

        internal static string EcatMonitor_ActiveValue
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_ActiveValue", resourceCulture);
            }
        }

        /// <summary>
        /// EcatMonitor_Index and EcatMonitor_SubIndex are independent lookups.
        /// </summary>
        internal static string EcatMonitor_Index
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_Index", resourceCulture);
            }
        }

        internal static string EcatMonitor_Note
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_Note", resourceCulture);
            }
        }

        /// <summary>
        /// EcatMonitor_Off and EcatMonitor_On are a name pair, but they are separate keys.
        /// </summary>
        internal static string EcatMonitor_Off
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_Off", resourceCulture);
            }
        }

        internal static string EcatMonitor_On
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_On", resourceCulture);
            }
        }

        /// <summary>
        /// EcatMonitor_ member lookup.
        /// </summary>
        internal static string EcatMonitor_PnAddr
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_PnAddr", resourceCulture);
            }
        }

        internal static string EcatMonitor_SubIndex
        {
            get
            {
                return ResourceManager.GetString("EcatMonitor_SubIndex", resourceCulture);
            }
        }
        /// <summary>
        /// A top-level key, separate from all of the ECam and Ecam* keys.
        /// </summary>
        internal static string EcmFileFilter
        {
            get
            {
                return ResourceManager.GetString("EcmFileFilter", resourceCulture);
            }
        }

        /// <summary>
        /// The only accessor here whose key differs from its name. The property uses an underscore,
        /// while the key uses a hyphen, "Ecoder_BISS-C", which cannot appear in a C# identifier.
        /// </summary>
        internal static string Ecoder_BISS_C
        {
            get
            {
                // Example: reading Ecoder_BISS_C passes "Ecoder_BISS-C". An entry named
                // "Ecoder_BISS_C" would not be matched, so the literal must keep the hyphen.
                return ResourceManager.GetString("Ecoder_BISS-C", resourceCulture);
            }
        }

        /// <summary>
        /// Part of the Ecoder_ family. Its keys are spelled "Ecoder" exactly as in the literals,
        /// and the lookup depends on that spelling.
        /// </summary>
        internal static string Ecoder_EnDAT
        {
            get
            {
                return ResourceManager.GetString("Ecoder_EnDAT", resourceCulture);
            }
        }

        /// <summary>
        /// Ecoder_Incremental is its own key. The Saving and SingleHALL keys that follow are not
        /// derived from it.
        /// </summary>
        internal static string Ecoder_Incremental
        {
            get
            {
                return ResourceManager.GetString("Ecoder_Incremental", resourceCulture);
            }
        }

        /// <summary>
        /// Ecoder_IncrementalSaving and Ecoder_IncrementalSaving1 are two separate keys. The
        /// trailing digit is part of the literal.
        /// </summary>
        internal static string Ecoder_IncrementalSaving
        {
            get
            {
                return ResourceManager.GetString("Ecoder_IncrementalSaving", resourceCulture);
            }
        }

        internal static string Ecoder_IncrementalSaving1
        {
            get
            {
                return ResourceManager.GetString("Ecoder_IncrementalSaving1", resourceCulture);
            }
        }

        /// <summary>
        /// Ecoder_IncrementalSingleHALL and Ecoder_IncrementalSingleHALL1 are also two independent
        /// keys.
        /// </summary>
        internal static string Ecoder_IncrementalSingleHALL
        {
            get
            {
                return ResourceManager.GetString("Ecoder_IncrementalSingleHALL", resourceCulture);
            }
        }

        internal static string Ecoder_IncrementalSingleHALL1
        {
            get
            {
                return ResourceManager.GetString("Ecoder_IncrementalSingleHALL1", resourceCulture);
            }
        }

        /// <summary>
        /// Ecoder_KELI_MultiAbs and Ecoder_KELI_SingleAbs are two distinct keys.
        /// </summary>
        internal static string Ecoder_KELI_MultiAbs
        {
            get
            {
                return ResourceManager.GetString("Ecoder_KELI_MultiAbs", resourceCulture);
            }
        }

        /// <summary>
        /// The last getter in this part of the class. It reads its key in the same way as every
        /// other accessor here.
        /// </summary>
        internal static string Ecoder_KELI_SingleAbs
        {
            get
            {
                return ResourceManager.GetString("Ecoder_KELI_SingleAbs", resourceCulture);
            }
        }
        #endregion
    }
}
