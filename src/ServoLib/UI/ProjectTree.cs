/*
 * Builds the image list, localized captions and per-name command handlers for a DevComponents
 * AdvTree. The constructor fills three lookup objects in a fixed order: node names, then captions
 * looked up from those names, then images with their positions in a fresh ImageList. It then binds
 * that list to the tree, so the stored indices can be passed to AddNode. Callers register handlers
 * under a string name in four separate dictionaries and later fire them by that name. These cover
 * double-click and Enter key, each with and without an ActivateFormEventArgs argument. Unknown
 * names are ignored, and the first registration for a name is kept.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using DevComponents.AdvTree;

namespace ServoLib.UI
{
    public class ProjectTree
    {
        /// <summary>
        /// The four registries are independent: one name may hold a handler in each, and
        /// registering in one leaves the others untouched.
        /// </summary>
        private Dictionary<String, NodeDBClickHandleMethod> DBClickMethod = new Dictionary<string, NodeDBClickHandleMethod>();
        private Dictionary<String, NodeDBClickHandleMethodV3> DBClickMethodV3 = new Dictionary<string, NodeDBClickHandleMethodV3>();
        private Dictionary<String, NodeEnterHandleMethod> KeyEnterMethod = new Dictionary<string, NodeEnterHandleMethod>();
        private Dictionary<String, NodeEnterHandleMethodV3> KeyEnterMethodV3 = new Dictionary<string, NodeEnterHandleMethodV3>();

        /// <summary>
        /// Order matters here. LoadNodeTexts reads nodeNames, so it must run after LoadNodeNames.
        /// treeImageList exists only after LoadNodeImages, so the tree is bound to it last. A null
        /// control makes the ImageList assignment throw after the lookups are already built.
        /// </summary>
        public ProjectTree(AdvTree treeControl)
        {
            LoadNodeNames();
            LoadNodeTexts();
            LoadNodeImages();

            tree = treeControl;
            tree.ImageList = treeImageList;
        }

        /// <summary>
        /// This is the parameterless handler shape for the plain double-click registry. The V3
        /// variants receive the ActivateFormEventArgs passed to the matching Execute call.
        /// </summary>
        public delegate void NodeDBClickHandleMethod();
        public delegate void NodeDBClickHandleMethodV3(ActivateFormEventArgs args);
        public delegate void NodeEnterHandleMethod();
        public delegate void NodeEnterHandleMethodV3(ActivateFormEventArgs agrs);

        /// <summary>
        /// Returns the shared instance, not a copy. Its fields are public, so a caller that changes
        /// one changes it for every other holder of this ProjectTree.
        /// </summary>
        public NodeNames TreeNodeNames
        {
            get { return nodeNames; }
        }

        public NodeTexts TreeNodeTexts
        {
            get { return nodeTexts; }
        }

        public NodeImages TreeNodeImages
        {
            get { return nodeImages; }
        }

        /// <summary>
        /// Matches on Node.Name, which CreateTreeNode sets from its nodeName argument. Pass a value
        /// from TreeNodeNames here, not a caption from TreeNodeTexts.
        /// </summary>
        public Node FindNode(String nodeName)
        {
            return tree.FindNodeByName(nodeName);
        }

        /// <summary>
        /// The node goes into whatever collection is passed, so the caller chooses the parent. The
        /// image index should come from TreeNodeImages, because those indices are positions in the
        /// ImageList the constructor bound to the tree.
        /// </summary>
        public Node AddNode(NodeCollection nodeCollection, String nodeName, String nodeText, int nodeImageIndex)
        {
            Node newNode = CreateTreeNode(nodeName, nodeText, nodeImageIndex);

            nodeCollection.Add(newNode);

            return newNode;
        }

        /// <summary>
        /// Empties all four registries but touches neither the tree's nodes nor the image list.
        /// Nodes stay in place with no command behind them until handlers are attached again.
        /// </summary>
        public void ClearAllNodeCommands()
        {
            DBClickMethod.Clear();
            DBClickMethodV3.Clear();
            KeyEnterMethod.Clear();
            KeyEnterMethodV3.Clear();
        }

        /// <summary>
        /// A name already present keeps its first handler, and a later Attach with the same name is
        /// silently dropped. Replacing a handler therefore needs ClearAllNodeCommands first. A null
        /// name throws from ContainsKey.
        /// </summary>
        public void AttachNodeDBClickCommand(String name, NodeDBClickHandleMethod eventHandler)
        {
            if (!DBClickMethod.ContainsKey(name))
            {
                DBClickMethod.Add(name, eventHandler);
            }
        }

        /// <summary>
        /// Same first-registration-wins rule as the plain version, applied only to the V3
        /// double-click registry.
        /// </summary>
        public void AttachNodeDBClickCommandV3(String name, NodeDBClickHandleMethodV3 eventHandler)
        {
            if (!DBClickMethodV3.ContainsKey(name))
            {
                DBClickMethodV3.Add(name, eventHandler);
            }
        }

        /// <summary>
        /// Does nothing when no handler is registered under the name, so an unknown name is not an
        /// error. Any exception thrown by the handler propagates to the caller.
        /// </summary>
        public void ExecuteNodeDBClickCommand(String name)
        {
            if (DBClickMethod.ContainsKey(name))
            {
                DBClickMethod[name]();
            }
        }

        /// <summary>
        /// The event args are forwarded to the handler without being read or checked, so a null
        /// value reaches the handler as is.
        /// </summary>
        public void ExecuteNodeDBClickCommandV3(String name, ActivateFormEventArgs e)
        {
            if (DBClickMethodV3.ContainsKey(name))
            {
                DBClickMethodV3[name](e);
            }
        }

        /// <summary>
        /// The Enter-key registry follows the same rules: the first handler for a name wins and
        /// later duplicates are dropped without notice.
        /// </summary>
        public void AttachNodeKeyEnterCommand(String name, NodeEnterHandleMethod eventHandler)
        {
            if (!KeyEnterMethod.ContainsKey(name))
            {
                KeyEnterMethod.Add(name, eventHandler);
            }
        }

        public void AttachNodeKeyEnterCommandV3(String name, NodeEnterHandleMethodV3 eventHandler)
        {
            if (!KeyEnterMethodV3.ContainsKey(name))
            {
                KeyEnterMethodV3.Add(name, eventHandler);
            }
        }

        /// <summary>
        /// Looks only in the parameterless Enter registry. A handler attached through
        /// AttachNodeKeyEnterCommandV3 under the same name is not run here.
        /// </summary>
        public void ExecuteNodeKyeEnterCommand(String name)
        {
            if (KeyEnterMethod.ContainsKey(name))
            {
                KeyEnterMethod[name]();
            }
        }

        /// <summary>
        /// Counterpart for the V3 Enter registry; a name with no handler does nothing.
        /// </summary>
        public void ExecuteNodeKyeEnterCommandV3(String name, ActivateFormEventArgs e)
        {
            if (KeyEnterMethodV3.ContainsKey(name))
            {
                KeyEnterMethodV3[name](e);
            }
        }

        /// <summary>
        /// When passed to AddNode, these strings become Node.Name values, which FindNode matches.
        /// Most equal their field name, but AutoTune maps to "AutoTuning" and EncoderReset carries
        /// a "Main_" prefix. Read them through TreeNodeNames rather than retyping the literals.
        /// </summary>
        private void LoadNodeNames()
        {
            nodeNames = new NodeNames();

            nodeNames.CommSetting = "CommSetting";
            nodeNames.HotReboot = "HotReboot";
            nodeNames.Axis = "Axis";
            nodeNames.Setting = "Setting";
            nodeNames.ParameterEditor = "ParameterEditor";
            nodeNames.PSTLoopWizard = "PSTLoopWizard";
            nodeNames.MotorLib = "MotorLib";
            nodeNames.MotorWizard = "MotorWizard";
            nodeNames.MotorConfig = "MotorConfig";
            nodeNames.DigitalIoSetting = "DigitalIoSetting";
            nodeNames.AutoTune = "AutoTuning";
            nodeNames.McTable = "McTable";
            nodeNames.Online = "Online";
            nodeNames.DebugRun = "DebugRun";
            nodeNames.PositionDebug = "PositionDebug";
            nodeNames.MotionDebug = "MotionDebug";
            nodeNames.DigitalIoMonitor = "DigitalIoMonitor";
            nodeNames.StatusMonitor = "StatusMonitor";
            nodeNames.AlarmInfo = "AlarmInfo";
            nodeNames.ScopeDebug = "ScopeDebug";
            nodeNames.CANopenMonitor = "CANopenMonitor";
            nodeNames.CANopenConfig = "CANopenConfig";
            nodeNames.ObjectDictionaryMonitor = "ObjectDictionaryMonitor";
            nodeNames.EcatMonitor = "EcatMonitor";
            nodeNames.Tool = "Tool";
            nodeNames.Oscilloscope = "Oscilloscope";
            nodeNames.ECam = "ECam";
            nodeNames.ReadWritePn = "ReadWritePn";
            nodeNames.DriveInfo = "DriveInfo";
            nodeNames.TuneFree = "TuneFree";
            nodeNames.InertiaIdentify = "InertiaIdentify";
            nodeNames.EasyFFT = "EasyFFT";
            nodeNames.BackupRestore = "BackupRestore";

            nodeNames.EncoderReset = "Main_EncoderReset";

        }

        /// <summary>
        /// Captions come from Language.LanguageManager through GetCommonString and are read only
        /// once, here in construction; nothing in this class refreshes them. Most lookups use
        /// nodeNames fields as keys, so this method must run after LoadNodeNames, or the first
        /// nodeNames access throws.
        /// </summary>
        private void LoadNodeTexts()
        {
            nodeTexts = new NodeTexts();

            nodeTexts.CommSetting = GetCommonString(nodeNames.CommSetting);
            nodeTexts.HotReboot = GetCommonString(nodeNames.HotReboot);
            nodeTexts.Axis = GetCommonString(nodeNames.Axis);
            nodeTexts.Setting = GetCommonString(nodeNames.Setting);
            nodeTexts.ParameterEditor = GetCommonString(nodeNames.ParameterEditor);
            nodeTexts.PSTLoopWizard = GetCommonString(nodeNames.PSTLoopWizard);
            // This lookup key differs from nodeNames.MotorLib, so the caption key and the node
            // name are separate values. The same holds for every other literal key in this method.
            nodeTexts.MotorLib = GetCommonString("Main_MotorLib");
            nodeTexts.MotorWizard = GetCommonString(nodeNames.MotorWizard);
            nodeTexts.MotorConfig = GetCommonString(nodeNames.MotorConfig);
            nodeTexts.DigitalIoSetting = GetCommonString(nodeNames.DigitalIoSetting);
            nodeTexts.AutoTuning = GetCommonString(nodeNames.AutoTune);
            nodeTexts.McTable = GetCommonString(nodeNames.McTable);
            
            nodeTexts.Online = GetCommonString(nodeNames.Online);
            nodeTexts.DebugRun = GetCommonString(nodeNames.DebugRun);
            nodeTexts.PositionDebug = GetCommonString("Main_PositionDebug");
            nodeTexts.MotionDebug = GetCommonString(nodeNames.MotionDebug);
            nodeTexts.DigitalIoMonitor = GetCommonString(nodeNames.DigitalIoMonitor);
            nodeTexts.StatusMonitor = GetCommonString(nodeNames.StatusMonitor);
            nodeTexts.AlarmInfo = GetCommonString(nodeNames.AlarmInfo);
            nodeTexts.ScopeDebug = GetCommonString(nodeNames.ScopeDebug);
            nodeTexts.CANopenMonitor = GetCommonString("CANopenMonitor");
            nodeTexts.CANopenConfig = GetCommonString("CANopenConfig");
            nodeTexts.ObjectDictionaryMonitor = GetCommonString(nodeNames.ObjectDictionaryMonitor);
            nodeTexts.EcatMonitor = GetCommonString("EtherCATMonitor");
            nodeTexts.Tool = GetCommonString(nodeNames.Tool);
            nodeTexts.Oscilloscope = GetCommonString(nodeNames.Oscilloscope);
            nodeTexts.ECam = GetCommonString(nodeNames.ECam);
            nodeTexts.ReadWritePn = GetCommonString("Main_ReadWritePn");
            nodeTexts.DriveInfo = GetCommonString("Main_DriveInfo");
            // TuneFree's caption is fetched under a key unrelated to its field or node name.
            nodeTexts.TuneFree = GetCommonString("Main_RigiditySet");
            nodeTexts.InertiaIdentify = GetCommonString("Main_InertiaIdentify");
            nodeTexts.EasyFFT = GetCommonString("Main_EasyFFT");
            nodeTexts.BackupRestore = GetCommonString("Main_BakupRestore");

            nodeTexts.EncoderReset = GetCommonString("Main_EncoderReset");

        }

        /// <summary>
        /// Each entry stores its image, computes its index, then adds the image to the list. The
        /// index is taken before the Add, so it equals the slot the image lands in. The list is
        /// new, so the count starts at 0: CommSetting gets 0, HotReboot 1, Axis 2, and so on up to
        /// ObjectDictionaryMonitor at 33, giving 34 images.
        /// </summary>
        private void LoadNodeImages()
        {
            nodeImages = new NodeImages();
            treeImageList = new ImageList();

            // Starting from the list's current count keeps indices aligned with slots; for this
            // freshly created list that count is 0.
            int imageIndexStart = treeImageList.Images.Count;
            int imageCount = 0;

            nodeImages.CommSetting = Resource.CommSetting_16x16;
            // imageCount++ yields its old value, so this evaluates to 0 + 0 and leaves imageCount
            // at 1 for the next entry. Moving an Add away from its index line, or adding an image
            // between them, shifts every later index off its image.
            nodeImages.IndexOfCommSetting = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.CommSetting);

            //*** HotReboot Image ***
            nodeImages.HotReboot = Resource.HotReboot_16x16;
            nodeImages.IndexOfHotReboot = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.HotReboot);

            nodeImages.Axis = Resource.Project_16x16;
            nodeImages.IndexOfAxis = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.Axis);

            nodeImages.Setting = Resource.Setup_16x16;
            nodeImages.IndexOfSetting = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.Setting);            

            nodeImages.ParameterEditor = Resource.ParamEditor_16x16;
            nodeImages.IndexOfParameterEditor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.ParameterEditor);

            //*** PSTool Image ***
            nodeImages.PSTLoopWizard = Resource.PSTLoopWizard_16x16;
            nodeImages.IndexOfPSTLoopWizard = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.PSTLoopWizard);

            nodeImages.MotorLib = Resource.MotorLib;
            nodeImages.IndexOfMotorLib = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.MotorLib);

            nodeImages.MotorWizard = Resource.MotorWizard;
            nodeImages.IndexOfMotorWizard = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.MotorWizard);

            //*** MotorConfig Image ***
            nodeImages.MotorConfig = Resource.MotorConfig;
            nodeImages.IndexOfMotorConfig = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.MotorConfig);

            nodeImages.DigitalIoSetting = Resource.DiDoSetting_16x16;
            nodeImages.IndexOfDigitalIoSetting = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.DigitalIoSetting);

            // AutoTune loads the same Resource member as MotorWizard but still gets its own slot.
            // Its index is 10 and MotorWizard's is 7, so both index fields stay valid and
            // distinct.
            nodeImages.AutoTune = Resource.MotorWizard;
            nodeImages.IndexOfAutoTune = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.AutoTune);


            //*** Online Image ***
            nodeImages.Online = Resource.Online_16x16;
            nodeImages.IndexOfOnline = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.Online);

            nodeImages.DebugRun = Resource.Debug_16x16;
            nodeImages.IndexOfDebugRun = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.DebugRun);

            //*** PositionDebug Image ***
            nodeImages.PositionDebug = Resource.MotionDebug_16x16;
            nodeImages.IndexOfPositionDebug = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.PositionDebug);

            // Loads the same Resource member as PositionDebug but into a separate slot:
            // PositionDebug is 13, MotionDebug 14.
            nodeImages.MotionDebug = Resource.MotionDebug_16x16;
            nodeImages.IndexOfMotionDebug = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.MotionDebug);

            nodeImages.DigitalIoMonitor = Resource.DiDoMonitor_16x16;
            nodeImages.IndexOfDigitalIoMonitor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.DigitalIoMonitor);

            nodeImages.StatusMonitor = Resource.StatusMonitor_16x16;
            nodeImages.IndexOfStatusMonitor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.StatusMonitor);

            nodeImages.AlarmInfo = Resource.AlarmInfo_16x16;
            nodeImages.IndexOfAlarmInfo = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.AlarmInfo);

            //*** CANopen Image ***
            nodeImages.CANopenMonitor = Resource.CANopenMonitor_16x16;
            nodeImages.IndexOfCANopenMonitor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.CANopenMonitor);

            nodeImages.CANopenConfig = Resource.CANopenConfig_16x16;
            nodeImages.IndexOfCANopenConfig = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.CANopenConfig);

            nodeImages.EcatMonitor = Resource.EcatMonitor_16x16;
            nodeImages.IndexOfEcatMonitor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.EcatMonitor);

            nodeImages.Tool = Resource.Tool_16x16;
            nodeImages.IndexOfTool = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.Tool);

            nodeImages.Oscilloscope = Resource.Scope_16x16;
            nodeImages.IndexOfOscilloscope = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.Oscilloscope);

             //ECam Image
            nodeImages.ECam = Resource.ECam_16x16;
            nodeImages.IndexOfECam = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.ECam);

            nodeImages.ReadWritePn = Resource.Pn;
            nodeImages.IndexOfReadWritePn = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.ReadWritePn);

            nodeImages.DriveInfo = Resource.DeviceInfo;
            nodeImages.IndexOfDriveInfo = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.DriveInfo);

            //*** EasyFFT Image ***
            nodeImages.EasyFFT = Resource.EasyFFT;
            nodeImages.IndexOfEasyFFT = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.EasyFFT);

            //TuneFree
            nodeImages.TuneFree = Resource.TuneFree;
            nodeImages.IndexOfTuneFree = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.TuneFree);

            nodeImages.InertiaIdentify = Resource.InertiaIdentify;
            nodeImages.IndexOfInertiaIdentify = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.InertiaIdentify);

            //*** BackupRestore Image ***
            nodeImages.BackupRestore = Resource.BackupRestore;
            nodeImages.IndexOfBackupRestore = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.BackupRestore);

            //*** EncoderReset Image ***
            nodeImages.EncoderReset = Resource.EncoderReset_16x16;
            nodeImages.IndexOfEncoderReset = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.EncoderReset);

            nodeImages.McTable = Resource.McTable;
            nodeImages.IndexOfMcTable = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.McTable);

            nodeImages.ScopeDebug = Resource.ScopeDebug;
            nodeImages.IndexOfScopeDebug = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.ScopeDebug);

            //*** ObjectDictionaryMonitor Image ***
            nodeImages.ObjectDictionaryMonitor = Resource.StatusMonitor_16x16;
            nodeImages.IndexOfObjectDictionaryMonitor = imageIndexStart + imageCount++;
            treeImageList.Images.Add(nodeImages.ObjectDictionaryMonitor);
        }

        /// <summary>
        /// Sets only name, caption and image index. The node belongs to no collection until AddNode
        /// adds it.
        /// </summary>
        private Node CreateTreeNode(String nodeName, String nodeText, int nodeImageIndex)
        {
            Node node = new Node();
            node.Name = nodeName;
            node.Text = nodeText;
            node.ImageIndex = nodeImageIndex;

            return node;
        }

        /// <summary>
        /// Every caption lookup in this class passes through this single static call.
        /// </summary>
        private static String GetCommonString(String stringName)
        {
            return Language.LanguageManager.GetCommonString(stringName);
        }

        /// <summary>
        /// Holder of the node-name strings, filled by LoadNodeNames; each field is empty until
        /// then.
        /// </summary>
        public class NodeNames
        {
            public String CommSetting = "";
            public String HotReboot = "";
            public String Axis = "";
            public String Setting = "";
            public String ParameterEditor = "";
            public String PSTLoopWizard = "";
            public String MotorLib = "";
            public String MotorWizard = "";
            public String MotorConfig = "";
            public String DigitalIoSetting = "";
            public String AutoTune = "";
            public String McTable = "";

            public String Online = "";
            public String DebugRun = "";
            public String PositionDebug = "";
            public String MotionDebug = "";
            public String DigitalIoMonitor = "";
            public String StatusMonitor = "";
            public String AlarmInfo = "";
            public String ScopeDebug = "";
            public String CANopenMonitor = "";
            public String CANopenConfig = "";
            public String ObjectDictionaryMonitor = "";
            public String EcatMonitor = "";
            public String Tool = "";
            public String Oscilloscope = "";
            public String ECam = "";
            public String ReadWritePn = "";
            public String DriveInfo = "";
            public String TuneFree = "";
            public String InertiaIdentify = "";
            public String EasyFFT = "";
            public String BackupRestore = "";
            public String EncoderReset = "";
            
        }

        /// <summary>
        /// Captions parallel to NodeNames, except that the auto-tune field is named AutoTuning here
        /// but AutoTune there.
        /// </summary>
        public class NodeTexts
        {
            public String CommSetting = "";
            public String HotReboot = "";
            public String Axis = "";
            public String Setting = "";
            public String ParameterEditor = "";
            public String PSTLoopWizard = "";
            public String MotorLib = "";
            public String MotorWizard = "";
            public String MotorConfig = "";
            public String DigitalIoSetting = "";
            public String AutoTuning = "";
            public String McTable = "";

            public String Online = "";
            public String DebugRun = "";
            public String PositionDebug = "";
            public String MotionDebug = "";
            public String DigitalIoMonitor = "";
            public String StatusMonitor = "";
            public String AlarmInfo = "";
            public String ScopeDebug = "";
            public String CANopenMonitor = "";
            public String CANopenConfig = "";
            public String ObjectDictionaryMonitor = "";
            public String EcatMonitor = "";
            public String Tool = "";
            public String Oscilloscope = "";
            public String ECam = "";
            public String ReadWritePn = "";
            public String DriveInfo = "";
            public String TuneFree = "";
            public String InertiaIdentify = "";
            public String EasyFFT = "";
            public String BackupRestore = "";
            public String EncoderReset = "";
        }

        /// <summary>
        /// Pairs each image with its position in the tree's ImageList. The constructor's
        /// LoadNodeImages call assigns every index field in this class, so any -1 start value is
        /// overwritten before a caller can read it.
        /// </summary>
        public class NodeImages
        {
            public int IndexOfCommSetting = -1;
            public int IndexOfHotReboot = -1;
            public int IndexOfAxis = -1;
            public int IndexOfSetting = -1;
            public int IndexOfParameterEditor = -1;
            public int IndexOfPSTLoopWizard = -1;
            public int IndexOfMotorLib = -1;
            public int IndexOfMotorWizard = -1;
            public int IndexOfMotorConfig = -1;
            public int IndexOfDigitalIoSetting = -1;
            public int IndexOfAutoTune = -1;
            public int IndexOfMcTable = -1;

            public int IndexOfOnline = -1;
            public int IndexOfDebugRun = -1;
            public int IndexOfPositionDebug = -1;
            public int IndexOfMotionDebug = -1;
            public int IndexOfDigitalIoMonitor = -1;
            public int IndexOfStatusMonitor = -1;
            public int IndexOfAlarmInfo = -1;
            public int IndexOfScopeDebug = -1;
            public int IndexOfCANopenMonitor;
            public int IndexOfCANopenConfig;
            public int IndexOfObjectDictionaryMonitor = -1;
            public int IndexOfEcatMonitor;
            public int IndexOfTool = -1;
            public int IndexOfOscilloscope = -1;
            public int IndexOfECam = -1;
            public int IndexOfReadWritePn = -1;
            public int IndexOfDriveInfo = -1;
            public int IndexOfTuneFree = -1;
            public int IndexOfInertiaIdentify = -1;
            public int IndexOfEasyFFT = -1;
            public int IndexOfBackupRestore = -1;
            public int IndexOfEncoderReset=-1;
        
            /// <summary>
            /// Several image fields are loaded from the same Resource member: MotorWizard and
            /// AutoTune, PositionDebug and MotionDebug, and StatusMonitor and
            /// ObjectDictionaryMonitor.
            /// </summary>
            public System.Drawing.Image CommSetting;
            public System.Drawing.Image HotReboot;
            public System.Drawing.Image Axis;
            public System.Drawing.Image Setting;
            public System.Drawing.Image ParameterEditor;
            public System.Drawing.Image PSTLoopWizard;
            public System.Drawing.Image MotorLib;
            public System.Drawing.Image MotorWizard;
            public System.Drawing.Image MotorConfig;
            public System.Drawing.Image DigitalIoSetting;
            public System.Drawing.Image AutoTune;
            public System.Drawing.Image McTable;

            public System.Drawing.Image Online;
            public System.Drawing.Image DebugRun;
            public System.Drawing.Image MotionDebug;
            public System.Drawing.Image PositionDebug;
            public System.Drawing.Image DigitalIoMonitor;
            public System.Drawing.Image StatusMonitor;
            public System.Drawing.Image AlarmInfo;
            public System.Drawing.Image ScopeDebug;
            public System.Drawing.Image CANopenMonitor;
            public System.Drawing.Image CANopenConfig;
            public System.Drawing.Image ObjectDictionaryMonitor;
            public System.Drawing.Image EcatMonitor;
            public System.Drawing.Image Tool;
            public System.Drawing.Image Oscilloscope;
            public System.Drawing.Image ECam;
            public System.Drawing.Image ReadWritePn;
            public System.Drawing.Image DriveInfo;
            public System.Drawing.Image TuneFree;
            public System.Drawing.Image InertiaIdentify;
            public System.Drawing.Image EasyFFT;
            public System.Drawing.Image BackupRestore;
            public System.Drawing.Image EncoderReset;
        }

        /// <summary>
        /// Assigned only in the constructor; after that, FindNode is the only member here that
        /// reads it.
        /// </summary>
        private AdvTree tree;

        private NodeNames nodeNames;
        private NodeTexts nodeTexts;
        private NodeImages nodeImages;
        /// <summary>
        /// Created by LoadNodeImages and bound to the tree as its ImageList; every NodeImages index
        /// is a position in this list.
        /// </summary>
        private ImageList treeImageList;
    }
}
