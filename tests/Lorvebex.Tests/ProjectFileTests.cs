/*
 * Saves and reloads the program's file formats against the shipped drive catalogue: project files,
 * user preferences, parameter editor files, port configuration files and motion tables. For each,
 * a copy damaged by Damage must be refused. The static constructor attaches the catalogue to the
 * global services once. Every test makes projects through the one shared DriveProjectManager,
 * whose user preference the create-project pane test also changes. A last test builds the port
 * function labels in three languages.
 */
using System;
using System.IO;
using IXRANEX.DriveInfoLoader;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using IXRANEX.UI.Project;
using ServoLib;
using ServoLib.Data;
using ServoLib.DataX;
using ServoLib.DrvPort;
using ServoLib.File;
using ServoLib.FileX;
using ServoLib.Project;
using Xunit;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace Lorvebex.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Shared by all tests in the class; its UserPreference keeps whatever an earlier test set.
        /// </summary>
        static readonly DriveProjectManager theProjectMgr;

        // The drive catalogue as Program.LoadProductInfoManager attaches it, and the manager
        // Program.Initialize makes.
        static ProjectFileTests()
        {
            var productInfoMgr = new ProductInfoManager();
            DriveInfoFileHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vmsi"), productInfoMgr.DriveInfoMgr);
            // Features are loaded here so that projects made in these tests see each drive's
            // DrvFeature, which the port config test reads.
            productInfoMgr.DriveInfoMgr.LoadDriveFeatureInfo();
            ProductInfoService.Attach(productInfoMgr);
            DriveInfoService.Attach(productInfoMgr.DriveInfoMgr);
            theProjectMgr = new DriveProjectManager();
        }

        static DriveProject CreateProject(string internalModel, string name)
        {
            // Looks the drive up through DriveInfoService, which the static constructor attached.
            // Its internal ID and model go into the setup with the given name.
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo(internalModel);
            var setup = new ProjectSetup();
            setup.ProductInternalID = drvInfo.InternalID;
            setup.ProductInternalModel = drvInfo.InternalModel;
            setup.ProjectName = name;
            return theProjectMgr.CreateProject(setup);
        }

        // Flips one byte past the head, in the encrypted data the CRC covers.
        static void Damage(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            // The position counts from the end, so the file must be over 40 bytes long; XOR with
            // 0x5A changes four bits of that byte.
            bytes[bytes.Length - 40] ^= 0x5A;
            File.WriteAllBytes(file, bytes);
        }

        [Theory]
        [InlineData("GSD700_ECAT")]
        [InlineData("GSD300_ECAM")]   // an ECam drive adds the cam record
        public void SavedProjectOpensWithItsModelAndValues(string internalModel)
        {
            string file = Path.Combine(TestDirs.NewTemp(), "p.sproj");
            DriveProject saved = CreateProject(internalModel, "p");
            // Pn200 gets a value of 123 and no pending setting; Pn201 below gets a pending setting
            // only.
            BitConverter.GetBytes((ushort)123).CopyTo(saved.DataMgr.PEditorData.GetParamData(200).ParamValue, 0);
            // a pending setting value (as an editor cell keeps it) beside parameters that have none
            ParamData setting = saved.DataMgr.PEditorData.GetParamData(201);
            BitConverter.GetBytes((ushort)4321).CopyTo(setting.SettingValue, 0);
            setting.SettingValueValid = ParamData.IsValid;
            saved.DataMgr.CommSetInfo.DeviceSn = 7;
            DriveProjectFileHelper.SaveProjectFileData(file, saved);

            // as MainForm.LoadProjectData opens it: the model first, then the data into a new project
            var prop = new DriveProjectProperty();
            Assert.True(DriveProjectFileHelper.LoadProjectProperty(file, prop));
            Assert.Equal(internalModel, prop.InternalModel);
            DriveProject opened = CreateProject(prop.InternalModel, "p");
            DriveProjectFileHelper.LoadProjectFileData(file, opened);

            Assert.Equal(123, BitConverter.ToUInt16(opened.DataMgr.PEditorData.GetParamData(200).ParamValue, 0));
            ParamData openedSetting = opened.DataMgr.PEditorData.GetParamData(201);
            Assert.Equal(4321, BitConverter.ToUInt16(openedSetting.SettingValue, 0));
            Assert.Equal(ParamData.IsValid, openedSetting.SettingValueValid);
            // Pn201's ParamValue was never written before saving. It must come back as 40 while
            // its setting is 4321, so the two fields load separately.
            Assert.Equal(40, BitConverter.ToUInt16(openedSetting.ParamValue, 0));
            // Pn200 had no pending setting, and it stays marked invalid after loading.
            Assert.Equal(ParamData.IsInvalid, opened.DataMgr.PEditorData.GetParamData(200).SettingValueValid);
            Assert.Equal(7u, opened.DataMgr.CommSetInfo.DeviceSn);
        }

        [Fact]
        public void DamagedProjectFileIsRejected()
        {
            string file = Path.Combine(TestDirs.NewTemp(), "p.sproj");
            DriveProjectFileHelper.SaveProjectFileData(file, CreateProject("GSD700_ECAT", "p"));
            Damage(file);

            // Assert.Throws matches the exact type, so the loader must throw a plain Exception
            // whose message is the localized FileCheckError text.
            var e = Assert.Throws<Exception>(() => DriveProjectFileHelper.LoadProjectProperty(file, new DriveProjectProperty()));
            Assert.Equal(ServoFileHelper.GetString("FileCheckError"), e.Message);
        }

        [Fact]
        public void UserPreferenceKeepsRecentFilesAndCommSettings()
        {
            string file = Path.Combine(TestDirs.NewTemp(), "srvuser.xml");
            var saved = new UserPreference();
            saved.UpdateRecentFileList("a.sproj");
            saved.UpdateRecentFileList("b.sproj");
            saved.SetRecentPortType("5");
            saved.SetRecentSerialCommPort("/dev/ttyS3");
            saved.SetRecentSerialCommBaudrate("57600");
            saved.SetRecentSlaveNumberStart_CreatePrj("2");
            Assert.True(saved.FileHelper.Save(file));

            var loaded = new UserPreference();
            Assert.True(loaded.FileHelper.Load(file));
            // The most recently added file comes first.
            Assert.Equal(new[] { "b.sproj", "a.sproj" }, loaded.GetRecentFileList());
            Assert.Equal("5", loaded.GetRecentPortType());
            Assert.Equal("/dev/ttyS3", loaded.GetRecentSerialCommPort());
            Assert.Equal("57600", loaded.GetRecentSerialCommBaudrate());
            Assert.Equal("2", loaded.GetRecentSlaveNumberStart_CreatePrj());

            // a file of another version is not taken
            File.WriteAllText(file, File.ReadAllText(file).Replace(">1.0<", ">2.0<"));
            var other = new UserPreference();
            Assert.False(other.FileHelper.Load(file));
            Assert.Empty(other.GetRecentFileList());
        }

        [Fact]
        public void CreateProjectPaneStartsFromTheSavedLinkSettings()
        {
            // The pane reads the preferences of the manager passed here, so this call must come
            // before the pane is built.
            UserPreferenceCreateProject.PassTheProjectMgr(theProjectMgr);
            theProjectMgr.UserPreference.SetRecentPortType_CreatePrj("5");
            theProjectMgr.UserPreference.SetRecentProtocolType_CreatePrj("10");
            theProjectMgr.UserPreference.SetRecentSlaveNumberStart_CreatePrj("3");

            var pane = new UcOnlinePane();
            // The preference values are strings; the pane turns them into the unsigned settings 5,
            // 10 and 3.
            Assert.Equal(5u, pane.SettingData.PhyPortType);
            Assert.Equal(10u, pane.SettingData.ProtocolType);
            Assert.Equal(3u, pane.SettingData.SlaveNumber);

            pane.SettingData.SlaveNumberEnd = 9;
            // Committing writes SlaveNumberEnd back to the preference as the string "9".
            pane.CommitSettingData();
            Assert.Equal("9", theProjectMgr.UserPreference.GetRecentSlaveNumberEnd_CreatePrj());
        }

        [Fact]
        public void ParameterEditorFileImportsTheExportedValues()
        {
            DriveProject prj = CreateProject("GSD700_ECAT", "p");
            AxisData axis = prj.DataMgr.GetAxisData(0);
            string file = Path.Combine(TestDirs.NewTemp(), "p" + ParamEditorFile.GetFileExtension());
            // The value goes into NowBuffer of Pn200 on axis 0, which the export then writes out.
            BitConverter.GetBytes((ushort)321).CopyTo(axis.ParamsData.GetParam(200).NowBuffer, 0);
            ParamEditorFile.Save(file, prj.DrvInfo, axis.GetAxisInfo(), axis.ParamsData);

            var imported = new ParamEditorDataX();
            imported.Initialize(prj.DrvInfo, 0);
            ParamEditorFile.Load(file, prj.DrvInfo, axis.GetAxisInfo(), imported);
            // On import, the exported 321 is found in SetBuffer with SetValueIsValid set.
            Assert.True(imported.GetParam(200).SetValueIsValid);
            Assert.Equal(321, BitConverter.ToUInt16(imported.GetParam(200).SetBuffer, 0));

            Damage(file);
            // A damaged parameter editor file throws VMLoadParametersFileFailException, the same
            // type a damaged motion table throws below.
            Assert.Throws<IXRANEX.Exception.VMLoadParametersFileFailException>(
                () => ParamEditorFile.Load(file, prj.DrvInfo, axis.GetAxisInfo(), new ParamEditorDataX()));
        }

        [Fact]
        public void PortConfigFileLoadsBackThePortFunctions()
        {
            DriveProject prj = CreateProject("GSD700_ECAT", "p");
            AxisData axis = prj.DataMgr.GetAxisData(0);
            string file = Path.Combine(TestDirs.NewTemp(), "p" + PortConfigFile.GetFileExtension());
            // PFuncPnAddr of the first DI is the parameter address that holds its function code.
            uint di1Func = prj.DrvInfo.DrvFeature.IoCfg.DiConfig.GetDiInfo(0).PFuncPnAddr;
            // Item 3 of the DI function code list is stored as its raw bytes.
            axis.DIoData.SetPortFuncCode(di1Func, BitConverter.GetBytes(PortFuncHelperX.Get_DI_PFuncCodeItems()[3]));
            PortConfigFile.Save(file, prj.DrvInfo, axis.GetAxisInfo(), axis.DIoData);

            // The file is loaded into a second project's DI data, so the match cannot come from
            // the data that was saved.
            PortConfigData imported = CreateProject("GSD700_ECAT", "q").DataMgr.GetAxisData(0).DIoData;
            PortConfigFile.Load(file, imported);
            Assert.Equal(PortFuncHelperX.Get_DI_PFuncCodeItems()[3], BitConverter.ToUInt16(imported.GetPortFuncCode(di1Func), 0));

            Damage(file);
            // Loading the damaged file into the same target throws
            // VMLoadPortConfigFileFailException.
            Assert.Throws<IXRANEX.Exception.VMLoadPortConfigFileFailException>(() => PortConfigFile.Load(file, imported));
        }

        [Fact]
        public void McTableFileLoadsBackTheTable()
        {
            DriveInfo drvInfo = DriveInfoService.GetDriveInfo("GSD700_ECAT");
            string file = Path.Combine(TestDirs.NewTemp(), "t" + McTableFile.GetFileExtension());
            var table = new McTableData();
            table.GetIns(1).Enable = McTableEnableOption.Enable;
            // A negative target position checks that signed values survive the round trip.
            table.GetIns(1).TargetPosition = -50000;
            table.GetIns(1).TargetVelocity = 1500;
            McTableFile.Save(file, drvInfo, table);

            var loaded = new McTableData();
            McTableFile.Load(file, drvInfo, loaded);
            Assert.Equal(McTableEnableOption.Enable, loaded.GetIns(1).Enable);
            Assert.Equal(-50000, loaded.GetIns(1).TargetPosition);
            Assert.Equal(1500, loaded.GetIns(1).TargetVelocity);

            Damage(file);
            Assert.Throws<IXRANEX.Exception.VMLoadParametersFileFailException>(() => McTableFile.Load(file, drvInfo, new McTableData()));
        }

        [Fact]
        public void PortFunctionTablesBuildInEveryLanguage()
        {
            // Program.LoadLanguage sets every port table's language; their static tables are
            // built from PortFuncHelper(X) and must give each code one label.
            foreach (string lang in new[] { "zh-cn", "en-us", "zh-tw" })
            {
                // Each table's language is set before its labels are read.
                DrvPort300.SetLanguage(lang);
                DrvPort700.SetLanguage(lang);
                DrvPort620.SetLanguage(lang);
                ushort son = PortFuncHelperX.Get_DI_PFuncCodeItems()[1];
                // In every language, code item 1 of the X list gets a label starting with SON, and
                // that label maps back to the same code.
                Assert.StartsWith("SON", DrvPort700.Get_DI_PFuncItem(son));
                Assert.Equal(son, DrvPort700.Get_DI_PFuncCode(DrvPort700.Get_DI_PFuncItem(son)));
                // The GSD300 table is checked with the PortFuncHelper list rather than
                // PortFuncHelperX.
                Assert.StartsWith("SON", DrvPort300.Get_DI_PFuncItem(PortFuncHelper.Get_DI_PFuncCodeItems()[1]));
            }
        }
    }
}
