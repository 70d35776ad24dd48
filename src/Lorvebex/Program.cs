/*
 * Starts the standalone desktop application by running its startup steps in a fixed order: it
 * loads configuration, manuals, product and drive info, language resources, the motor library and
 * the communication service, then builds the main form, opens a project from the command line or
 * creates a default one, and runs the message loop. Static fields carry state between steps: the
 * config read first drives language selection, and the project manager created in Initialize
 * supplies user preferences and backs the CreateNewProject handler. That handler builds each new
 * project, applies the remembered work path and communication settings, and configures the active
 * communication server from them. Communication servers are stopped on both normal exit and error,
 * and preferences are saved only after a normal exit.
 */
using System;
using System.IO;
using System.Windows.Forms;

using System.Threading;
using ServoLib.Project;

namespace Lorvebex
{
    static class Program
    {
        /// <summary>
        /// Null until LoadAppConfig runs; LoadLanguage reads Language from it without a check, so
        /// LoadAppConfig must come first.
        /// </summary>
        static IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig theAppConfig = null;


        /// <summary>
        /// Created in LoadProductInfoManager; Main and LoadLanguage test it for null before using
        /// it.
        /// </summary>
        static IXRANEX.ProductInfo.ProductInfoManager theProductInfoMgr;
        /// <summary>
        /// Created in Initialize and dereferenced without checks by the preference load/save
        /// methods, GetDefaultInternalModel and the CreateNewProject handler, so Initialize must
        /// run before any of them.
        /// </summary>
        static DriveProjectManager theProjectMgr;
        static ServoLib.UI.MainForm theMainForm;

        /// <summary>
        /// Base name handed to the project name manager, whose GetNewName supplies a title for new
        /// projects that have none.
        /// </summary>
        static String textAxis = "Axis";
        /// <summary>
        /// Receives the exception message when serial port enumeration fails in GetDefaultPortName.
        /// </summary>
        static String theExceptionMessage = "";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The order matters: LoadLanguage needs the config and the product info manager, and
            // drive features are loaded after the languages are set. The comm service must be
            // initialized before the new-project handler picks an active server.
            try
            {
                LoadAppConfig();
                ShowSplashForm();

                CheckRunEnvironment();
                LoadUserManual();
                LoadProductInfoManager();
                LoadLanguage();

                IXRANEX.MotorLib.MotorLibService.Load();

                if (theProductInfoMgr != null)
                {
                    theProductInfoMgr.DriveInfoMgr.LoadDriveFeatureInfo();
                }

                InitializeDeviceCommService();

                Initialize();
                // Runs after Initialize because it needs theProjectMgr, and before a project is
                // loaded or created so that the stored preferences are in place for the handler to
                // read.
                LoadUserPreference();

                //从命令行中读取文件路径，打开项目文件
                String fileName = ParseCommandLineArgs(args);
                // Any non-empty joined argument string is treated as a project path; whether the
                // file exists is not checked here.
                if (CheckProjectFileName(fileName))
                {
                    theMainForm.LoadProject(fileName);
                }
                else  //新建项目
                {
                    String internalModel = GetDefaultInternalModel();
                    theMainForm.CreateDefaultProject(internalModel);
                }



                CloseSplashForm();

                // Without a window manager (Xvfb) Maximized alone leaves the window at its design size.
                theMainForm.StartPosition = FormStartPosition.Manual;
                // Bounds are set to the primary screen's working area before maximizing, so the
                // window fills the screen even when maximizing alone has no effect.
                theMainForm.Bounds = Screen.PrimaryScreen.WorkingArea;
                theMainForm.WindowState = FormWindowState.Maximized;
                Application.Run(theMainForm);

                // Application.Run returns once the main form closes; servers are stopped first,
                // then preferences are saved. An exception anywhere in the try block skips the
                // save.
                DeviceComm.DriveCommService.StopAllCommServer();

                SaveUserPreference();
            }
            catch (Exception e)
            {
                DeviceComm.DriveCommService.StopAllCommServer();

                String errMsg = e.Message;

                // VMException carries its own VMMessage, which is shown in place of the generic
                // Message.
                if (e is IXRANEX.Exception.VMException)
                {
                    IXRANEX.Exception.VMException vmException = e as IXRANEX.Exception.VMException;
                    if (vmException != null)
                    {
                        errMsg = vmException.VMMessage;
                    }
                }

                ShowErrorMessage(errMsg);

                CloseSplashForm();
            }
            finally
            {
                DeviceComm.DriveCommService.StopAllCommServer();

                // The form is null when startup fails before Initialize, and it may already be
                // disposed after Application.Run, hence both checks.
                if (theMainForm != null && !theMainForm.IsDisposed)
                {
                    theMainForm.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills a fresh config object from the config files in the application's startup
        /// directory.
        /// </summary>
        private static void LoadAppConfig()
        {
            theAppConfig = new IXRANEX.AppConfig.Lorvebex.LorvebexAppConfig();
            IXRANEX.AppConfig.AppConfigFileHelper.Load(Application.StartupPath, theAppConfig);
        }

        private static bool CheckRunEnvironment()
        {
            String startupPath = Application.StartupPath;

            return true;
        }

        /// <summary>
        /// Concatenates every argument with no separator, so {"a.prj"} gives "a.prj" and an empty
        /// array gives "".
        /// </summary>
        private static String ParseCommandLineArgs(String[] args)
        {
            String strFile = "";

            foreach (String argument in args)
            {
                strFile += argument;
            }

            return strFile;
        }
        
        private static bool CheckProjectFileName(String fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drive info is read from the "vmsi" subfolder under the startup path. The manager is then
        /// attached to the static services, and GetDefaultInternalModel later queries them through
        /// DriveInfoService.
        /// </summary>
        private static void LoadProductInfoManager()
        {
            theProductInfoMgr = new IXRANEX.ProductInfo.ProductInfoManager();

            IXRANEX.DriveInfoLoader.DriveInfoFileHelper.Load(Path.Combine(Application.StartupPath, "vmsi"), theProductInfoMgr.DriveInfoMgr);


            IXRANEX.ProductInfo.ProductInfoService.Attach(theProductInfoMgr);
            IXRANEX.ProductInfo.DriveInfoService.Attach(theProductInfoMgr.DriveInfoMgr);
        }

        /// <summary>
        /// Pushes the one configured language string into each library's language manager, the
        /// product info manager when it exists, the drive alarm and port tables, and the OEM
        /// resources.
        /// </summary>
        private static void LoadLanguage()
        {
            String theLanguage = theAppConfig.Language;

            IXRANEX.Language.LanuageManager.SetCurrentLanguage(theLanguage);

            IXRANEX.Exception.Language.LanguageManager.SetLanguage(theLanguage);

            DeviceComm.DriveCommService.SetLanguage(theLanguage);

            IXRANEX.MotorLib.Language.LanguageManager.SetLanguage(theLanguage);

            IXRANEX.UI.Project.Language.LanguageManager.SetLanguage(theLanguage);



            DriveOscilloscope.Language.LanguageManager.SetLanguage(theLanguage);



            if (theProductInfoMgr != null)
            {
                theProductInfoMgr.SetLanguage(theLanguage);
            }

            ServoLib.Language.LanguageManager.SetLanguage(theLanguage);
            ServoLib.UI.LanguageX.LanguageManager.SetLanguage(theLanguage);

            ServoLib.DrvAlarm.DrvAlarm300.SetLanguage(theLanguage);
            ServoLib.DrvAlarm.DrvAlarm700.SetLanguage(theLanguage);
            ServoLib.DrvPort.DrvPort300.SetLanguage(theLanguage);
            ServoLib.DrvPort.DrvPort700.SetLanguage(theLanguage);
            ServoLib.DrvPort.DrvPort620.SetLanguage(theLanguage);

            IXRANEX.OEMManager.OEMResourceManager.LoadResources(theLanguage);
        }

        /// <summary>
        /// The path is the startup directory combined with the preference file name, the same path
        /// SaveUserPreference writes back to.
        /// </summary>
        private static void LoadUserPreference()
        {
            String fileName = theProjectMgr.UserPreference.FileName;
            String configPath = Path.Combine(System.Windows.Forms.Application.StartupPath, fileName);

            theProjectMgr.UserPreference.FileHelper.Load(configPath);
        }

        private static void SaveUserPreference()
        {
            String fileName = theProjectMgr.UserPreference.FileName;
            String configPath = Path.Combine(System.Windows.Forms.Application.StartupPath, fileName);

            theProjectMgr.UserPreference.FileHelper.Save(configPath);
        }

        private static void InitializeDeviceCommService()
        {
            DeviceComm.DriveCommService.Initialize();
        }

        /// <summary>
        /// The project manager is created before the form so that the form shares its name manager
        /// and user preference objects instead of holding separate copies.
        /// </summary>
        private static void Initialize()
        {
            theProjectMgr = new DriveProjectManager();
            theProjectMgr.NameMgr.BaseName = textAxis;


            theMainForm = new ServoLib.UI.MainForm();
            theMainForm.SetRunMode("StandAloneMode");

            theMainForm.NameMgr = theProjectMgr.NameMgr;
            theMainForm.MsgMgr = new ServoLib.UI.MessageManager(theMainForm);
            theMainForm.UserPreference = theProjectMgr.UserPreference;


            theMainForm.CreateNewProject += new EventHandler(srvMainForm_CreateNewProject);


            // The project manager is also handed to UserPreferenceCreateProject.
            ServoLib.Project.UserPreferenceCreateProject.PassTheProjectMgr(theProjectMgr);
        }

        /// <summary>
        /// Ignores the event unless the sender is a MainForm and the args are
        /// CreateNewProjectEventArgs. It builds the project from PrjSetup, gives it a generated
        /// name if its text is empty, and applies the work path and communication preferences
        /// before attaching it to the form.
        /// </summary>
        static void srvMainForm_CreateNewProject(object sender, EventArgs e)
        {
            ServoLib.UI.MainForm mf = (sender as ServoLib.UI.MainForm);
            
            if (mf == null)
            {
                return;
            }

            CreateNewProjectEventArgs cnpe = (e as CreateNewProjectEventArgs);
            
            if (cnpe == null)
            {
                return;
            }


            DriveProject srvProject = theProjectMgr.CreateProject(cnpe.PrjSetup);

            if (String.IsNullOrEmpty(srvProject.Property.Text))
            {
                srvProject.Property.Text = theProjectMgr.NameMgr.GetNewName();
            }

            UserPreference_LoadRecentWorkPath(srvProject);
            UserPreference_LoadCommParams(srvProject);

            mf.Attach(srvProject);
        }

        /// <summary>
        /// For each remembered communication value it falls back to a default when the value is
        /// missing, writes that default back to the preferences so a later save keeps it, and
        /// copies the result into the project's CommSettings. It then selects the matching
        /// communication server and pushes port-specific parameters to it.
        /// </summary>
        private static void UserPreference_LoadCommParams(ServoLib.Project.DriveProject srvProject)
        {
            UserPreference userPref = theProjectMgr.UserPreference;

            if (userPref == null)
            {
                return;
            }

            ServoLib.DataX.CommSettings cs = srvProject.DataMgr.CommSetInfo;

            if (cs == null)
            {
                return;
            }

            // TryParse sets theValue to 0 on failure, so the check below also covers unparseable
            // input: a stored "abc" gives 0, and if 0 is not a legal type, type 1 is used and
            // stored.
            UInt32 theValue = 0;


            String strPhyPortType = userPref.GetRecentPortType();
            if (UInt32.TryParse(strPhyPortType, out theValue))
            {
                if (PortComm.Port.PortType.IsLegalType(theValue))
                {
                    cs.PhyPortType = theValue;
                }
            }
            if (!PortComm.Port.PortType.IsLegalType(theValue))
            {
                cs.PhyPortType = 1;
                userPref.SetRecentPortType(cs.PhyPortType.ToString());
            }

            // The initial 1 does not survive a failed parse, because TryParse writes 0 to
            // valProtType; the legality check then judges 0.
            UInt32 valProtType = 1;
            String strProtType = userPref.GetRecentProtocolType();
            if (UInt32.TryParse(strProtType, out valProtType))
            {
                if (CommProtocol.CommProtocolType.IsLegalType(valProtType))
                {
                    cs.ProtocolType = valProtType;
                }
            }
            if (!CommProtocol.CommProtocolType.IsLegalType(valProtType))
            {
                cs.ProtocolType = 1;
                userPref.SetRecentProtocolType(cs.ProtocolType.ToString());
            }

            PortComm.Serial.SerialCommSettings scs = cs.GetSerialCommSettings();


            // Serial values are defaulted when empty and saved back to the preferences.
            String thePortName = userPref.GetRecentSerialCommPort();
            if (String.IsNullOrEmpty(thePortName))
            {
                thePortName = GetDefaultPortName();
                userPref.SetRecentSerialCommPort(thePortName);
            }
            scs.PortName = thePortName;

            String theBaudrate = userPref.GetRecentSerialCommBaudrate();
            if (String.IsNullOrEmpty(theBaudrate))
            {
                theBaudrate = GetDefaultBaurate();
                userPref.SetRecentSerialCommBaudrate(theBaudrate);
            }
            scs.Baudrate = theBaudrate;



            String theTimeout = userPref.GetRecentSerialCommTimeout();
            if (String.IsNullOrEmpty(theTimeout))
            {
                theTimeout = GetDefaultCommTimeout();
                userPref.SetRecentSerialCommTimeout(theTimeout);
            }
            scs.Timeout = theTimeout;



            PortComm.Wifi.WifiToSerialCommSettings wts = cs.GetWifiToSerialCommSettings();

            String recentNicName_WifiToSerial = userPref.GetRecentNicName_WifiToSerial();
            // Whitespace-only or missing network values are skipped and not written back, so these
            // settings keep whatever values they already held.
            if (!String.IsNullOrWhiteSpace(recentNicName_WifiToSerial))
            {
                wts.NicName = recentNicName_WifiToSerial;
            }

            String recentRemoteIpAddress_WifiToSerial = userPref.GetRecentRemoteIpAddress_WifiToSerial();
            if (!String.IsNullOrWhiteSpace(recentRemoteIpAddress_WifiToSerial))
            {
                wts.RemoteIpAddress = recentRemoteIpAddress_WifiToSerial;
            }

            String recentRemotePortNo_WifiToSerial = userPref.GetRecentRemotePortNo_WifiToSerial();
            if (!String.IsNullOrWhiteSpace(recentRemotePortNo_WifiToSerial))
            {
                wts.RemotePortNo = recentRemotePortNo_WifiToSerial;
            }

            String recentTimeout_WifiToSerial = userPref.GetRecentTimeout_WifiToSerial();
            // The Wi-Fi-to-serial timeout defaults to the same "500" used for serial and is saved
            // back.
            if (String.IsNullOrEmpty(recentTimeout_WifiToSerial))
            {
                recentTimeout_WifiToSerial = GetDefaultCommTimeout();
                userPref.SetRecentTimeout_WifiToSerial(recentTimeout_WifiToSerial);
            }
            wts.Timeout = recentTimeout_WifiToSerial;



            PortComm.Ethernet.EthernetCommSettings es = cs.GetEthernetCommSettings();

            String recentNicName_Ethernet = userPref.GetRecentNicName_Ethernet();
            if (!String.IsNullOrWhiteSpace(recentNicName_Ethernet))
            {
                es.NicName = recentNicName_Ethernet;
            }

            String recentRemoteIpAddress_Ethernet = userPref.GetRecentRemoteIpAddress_Ethernet();
            if (!String.IsNullOrWhiteSpace(recentRemoteIpAddress_Ethernet))
            {
                es.RemoteIpAddress = recentRemoteIpAddress_Ethernet;
            }

            String recentRemotePortNo_Ethernet = userPref.GetRecentRemotePortNo_Ethernet();
            if (!String.IsNullOrWhiteSpace(recentRemotePortNo_Ethernet))
            {
                es.RemotePortNo = recentRemotePortNo_Ethernet;
            }

            String recentTimeout_Ethernet = userPref.GetRecentTimeout_Ethernet();
            if (String.IsNullOrEmpty(recentTimeout_Ethernet))
            {
                recentTimeout_Ethernet = GetDefaultCommTimeout();
                userPref.SetRecentTimeout_Ethernet(recentTimeout_Ethernet);
            }
            es.Timeout = recentTimeout_Ethernet;


            // The server is chosen by port type and protocol type; when none matches, the method
            // returns with the project settings filled in but no server configured.
            PortComm.Server.CommServer cs1 = DeviceComm.DriveCommService.SetActiveCommServer(cs.PhyPortType, cs.ProtocolType);

            if (cs1 == null)
            {
                return;
            }
            // The server is stopped before its parameters are replaced.
            cs1.Stop();

            // Port type 1 uses the serial settings with a fixed frame of 7 data bits, parity code
            // 2 and 1 stop bit. The baud rate string is converted by SerialPortHelper; a timeout
            // of "500" gives 500, and an unparseable timeout gives 300.
            if (cs.PhyPortType == 1)
            {
                PortComm.Serial.SerialPortParam sp = new PortComm.Serial.SerialPortParam();
                sp.PortName = scs.PortName;
                sp.Baudrate = PortComm.Port.SerialPortHelper.BaudrateValue(scs.Baudrate);
                sp.DataBits = 7;
                sp.Parity = 2;
                sp.StopBits = 1;

                int timeout = 0;
                if (int.TryParse(scs.Timeout, out timeout))
                {
                    sp.Timeout = timeout;
                }
                else
                {
                    sp.Timeout = 300;
                }

                PortComm.Serial.SerialServerParam ssp = new PortComm.Serial.SerialServerParam();
                ssp.PortParam = sp;
                cs1.SetParam(ssp);
            }
            else if (cs.PhyPortType == 2)
            {
                // For port type 2 the Ethernet interface is looked up by its stored name. The
                // remote port is left unset when it does not parse, and the timeout falls back to
                // 300.
                PortComm.Ethernet.EthernetPortParam ep = new PortComm.Ethernet.EthernetPortParam();
                ep.NicPortInfoObject = PortComm.Port.NicPortHelper.GetEthernetInterfaceByName(es.NicName);
                ep.RemoteIpAddress = es.RemoteIpAddress;

                int remotePortNo = 0;
                if (int.TryParse(es.RemotePortNo, out remotePortNo))
                {
                    ep.RemotePortNo = remotePortNo;
                }

                int timeout = 0;
                if (int.TryParse(es.Timeout, out timeout))
                {
                    ep.Timeout = timeout;
                }
                else
                {
                    ep.Timeout = 300;
                }

                PortComm.Ethernet.EthernetServerParam srvp = new PortComm.Ethernet.EthernetServerParam();
                srvp.PortParam = ep;
                cs1.SetParam(srvp);
            }
            else if (cs.PhyPortType == 4)
            {
            }
            else if (cs.PhyPortType == 5)
            {
                // Port type 4 leaves the stopped server's parameters unchanged. Port type 5
                // repeats the Ethernet steps using the Wi-Fi interface and the Wi-Fi-to-serial
                // values; other types get no parameters.
                PortComm.Wifi.WifiToSerialPortParam wsp = new PortComm.Wifi.WifiToSerialPortParam();
                wsp.NicPortInfoObject = PortComm.Port.NicPortHelper.GetWifiInterfaceByName(wts.NicName);
                wsp.RemoteIpAddress = wts.RemoteIpAddress;

                int remotePortNo = 0;
                if (int.TryParse(wts.RemotePortNo, out remotePortNo))
                {
                    wsp.RemotePortNo = remotePortNo;
                }

                int timeout = 0;
                if (int.TryParse(wts.Timeout, out timeout))
                {
                    wsp.Timeout = timeout;
                }
                else
                {
                    wsp.Timeout = 300;
                }

                var wssp = new PortComm.Wifi.WifiToSerialServerParam();
                wssp.PortParam = wsp;
                cs1.SetParam(wssp);
            }
        }

        /// <summary>
        /// Returns the most recently used model when the drive info manager accepts it; otherwise
        /// it returns the fixed fallback model string.
        /// </summary>
        private static String GetDefaultInternalModel()
        {
            String internalModel = theProjectMgr.UserPreference.GetRecentInternalModel();

            if (!IXRANEX.ProductInfo.DriveInfoService.GetDriveInfoManager().IsValidDrive(internalModel))
            {
                internalModel = "GSD700_ECAT";
            }

            return internalModel;
        }

        /// <summary>
        /// Returns the first port the helper lists. It returns "" when the list is null or empty,
        /// or when enumeration throws, in which case the message is kept in theExceptionMessage.
        /// </summary>
        private static String GetDefaultPortName()
        {
            try
            {
                String[] ss = PortComm.Port.SerialPortHelper.GetAvailablePortList();
                if (ss != null && ss.Length > 0)
                {
                    return ss[0];
                }
            }
            catch (Exception e)
            {
                theExceptionMessage = e.Message;
                return "";
            }
            return "";
        }

        /// <summary>
        /// Picks the fifth listed rate when more than four exist and otherwise the first; with six
        /// entries, for example, it returns ss[4]. A null list gives "".
        /// </summary>
        private static String GetDefaultBaurate()
        {
            String[] ss = PortComm.Port.SerialPortHelper.GetAvailableBaudrateList();
            if (ss != null)
            {
                if (ss.Length > 4)
                {
                    return ss[4];
                }
                else
                {
                    return ss[0];
                }
            }

            return "";
        }

        /// <summary>
        /// The same default timeout string serves the serial, Wi-Fi-to-serial and Ethernet
        /// settings.
        /// </summary>
        private static String GetDefaultCommTimeout()
        {
            return "500";
        }

        /// <summary>
        /// A recent path that is empty or no longer exists is replaced by the user's Personal
        /// folder, which is also stored back in the project's preferences.
        /// </summary>
        private static void UserPreference_LoadRecentWorkPath(DriveProject srvProject)
        {
            String recentWorkPath = srvProject.UserPreference.GetRecentPath();
            if (String.IsNullOrEmpty(recentWorkPath) || !Directory.Exists(recentWorkPath))
            {
                recentWorkPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

                srvProject.UserPreference.SetRecentPath(recentWorkPath);
            }

            srvProject.FileMgr.Workpath = recentWorkPath;
        }

        /// <summary>
        /// Manuals are loaded from the "doc" subfolder and help documents from "doc_help", both
        /// under the startup path.
        /// </summary>
        private static void LoadUserManual()
        {
            IXRANEX.DocManager.UserManualManager.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "doc"));

            IXRANEX.DocManager.UserManualManager.LoadHelpDoc(Path.Combine(System.Windows.Forms.Application.StartupPath, "doc_help"));
        }

        private static void ShowSplashForm()
        {
        }

        private static void CloseSplashForm()
        {
        }

        /// <summary>
        /// Shows a modal, screen-centered dialog with the application title. Main waits on it
        /// before calling CloseSplashForm.
        /// </summary>
        static void ShowErrorMessage(String msg)
        {
            MessageForm form = new MessageForm();
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = "Lorvebex";
            form.Description = msg;
            form.ShowDialog();
        }
    }
}
