/*
 * Holds one simulator project's settings as static state and reads and writes them as an XML
 * project file. The settings cover file paths, identifiers, clock text, window layouts and
 * per-address display formats for the data RAM. The static constructor sizes the arrays and
 * applies the default window layout. An instance's Load parses the root's children and hands each
 * section to a reader that overwrites the shared fields. Save writes the same sections to a ".bak"
 * file and then swaps it in for the project file. Paths read from the file are made absolute
 * against HomeDirectory, and paths written are made relative to it again, so HomeDirectory must
 * match the project before either call.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Drawing;

using AsicSimSuite.AsicTracer;
using AsicSimSuite.AsicSimulator.Parsing;
using System.Collections.Generic;
using Microsoft.Win32;

namespace AsicSimSuite.AsicSimulator
{
    /// <summary>
    /// Every field is static, so instances share one set of settings. An instance is only the
    /// handle for Load and Save, and constructing one overwrites the shared project file, syntax
    /// file and home directory.
    /// </summary>
    public class Preferences
    {
        /// <summary>
        /// Members are stored and read back by name: the "unit" attribute is parsed with Enum.Parse
        /// and written with ToString. Renaming a member stops older project files from loading.
        /// </summary>
        public enum DataUnit
        {
            Time,
            Current,
            Boost,
            None
        }

        //Java
        public const float ExternalCompilerJavaVersion = 1.6f;
        /// <summary>
        /// Compared only when the installed runtime version equals ExternalCompilerJavaVersion
        /// exactly. A newer major version skips the update check.
        /// </summary>
        public const int ExternalCompilerJavaUpdate = 35;
        /// <summary>
        /// Stays null until ExternalCompilerFileName accepts a path that exists on disk.
        /// </summary>
        public static string[] ExternalCompilerOutputExtensions { get; private set; }
        /// <summary>
        /// CheckJavaAvailability looks for this name in each directory of the PATH variable.
        /// </summary>
        public const string JreFileName = "java.exe";

        private static string externalCompilerFileName;
        private static string projectFileName;
        private static string deviceName;
        private static string device;
        private static string ecuName;
        private static string applicationName;
        private static string version;

        /// <summary>
        /// Set once in the static constructor to the folder of the running assembly. It is the base
        /// for ToPathAbsoluteSim and ToPathRelativeSim.
        /// </summary>
        private static string simulatorExeDirectory;

        /// <summary>
        /// These arrays are indexed by channel minus one. SetDefaultValues,
        /// ReadMicroCodePreferences and WriteFilePreferences only fill and save paths for channels
        /// 1 and 2.
        /// </summary>
        private static string[] microCodeFileSource;
        /// <summary>
        /// long.MinValue in a date slot means "no date known", and WriteFilePreferences then leaves
        /// out the date attribute.
        /// </summary>
        private static long[] microCodeFileSourceDate;
        private static string[] microCodeFileBinary;
        private static string[] microCodeFileHex;
        private static long[] microCodeFileBinaryDate;
        private static long[] microCodeFileHexDate;

        private static string syntaxFile;
        /// <summary>
        /// Has one slot per AreaNames entry in the same order, and is filled by matching the
        /// areaName attribute against those strings.
        /// </summary>
        private static string[] registersFiles;
        private static string[] dpramFile;
        /// <summary>
        /// Until a project file sets it, relative paths resolve against the process's current
        /// directory.
        /// </summary>
        private static string homeDirectory = ".";
        /// <summary>
        /// Replaced as a whole each time a Files section is read. An empty array means no
        /// ActuatorFile elements are saved.
        /// </summary>
        private static string[] actuatorFile;
        /// <summary>
        /// Null means no WaveFile element is written.
        /// </summary>
        private static string waveFormatFile = null;

        /// <summary>
        /// The *Default fields are templates for the default preset, which builds new objects from
        /// them. The live fields start from those copies.
        /// </summary>
        private static WindowPreferences structureWinPrefDefault = new WindowPreferences(0, 0, 280, 240, true, FormWindowState.Normal, "Structure");
        private static WindowPreferences structureWinPref;

        private static WindowPreferences signalsWinPrefDefault = new WindowPreferences(0, 240, 280, 240, true, FormWindowState.Normal, "Signals");
        private static WindowPreferences signalsWinPref;

        private static WindowPreferences microWinPrefDefault = new WindowPreferences(280, 480, 664, 400, true, FormWindowState.Normal, "Micro");
        private static WindowPreferences microWinPref;

        private static WindowPreferences waveWinPrefDefault = new WindowPreferences(280, 0, 640, 480, true, FormWindowState.Normal, "Wave");
        private static WindowPreferences waveWinPref;

        /// <summary>
        /// The current window's default state is minimized, unlike the other windows.
        /// </summary>
        private static WindowPreferences currentWinPrefDefault = new WindowPreferences(0, 0, 800, 340, true, FormWindowState.Minimized, "Current");
        private static WindowPreferences currentWinPref;

        /// <summary>
        /// The log and actuator windows start hidden by default.
        /// </summary>
        private static WindowPreferences logWinPrefDefault = new WindowPreferences(0, 0, 416, 192, false, FormWindowState.Normal, "Log");
        private static WindowPreferences logWinPref;

        private static WindowPreferences actWinPrefDefault = new WindowPreferences(0, 0, 464, 376, false, FormWindowState.Normal, "Actuator");
        private static WindowPreferences actWinPref;

        private static WindowPreferences voltWinPrefDefault = new WindowPreferences(100, 100, 580, 390, false, FormWindowState.Normal, "Voltage");
        /// <summary>
        /// The voltage and stimulus windows use FormPreferences so they can carry a
        /// ContentFileName. That name is saved as the VoltageFile and StimulusFile paths.
        /// </summary>
        private static FormPreferences voltWinPref;

        private static WindowPreferences stimWinPrefDefault = new WindowPreferences(0, 0, 504, 368, false, FormWindowState.Normal, "Stimulus");
        private static FormPreferences stimWinPref;

        /// <summary>
        /// Holds the clock text with commas turned into dots. It is written back verbatim and stays
        /// null until a General/Clock element is read.
        /// </summary>
        private static string clockValue;
        /// <summary>
        /// Stays null until a Micro window element is read, and each such element replaces the
        /// list. Save skips the register areas while it is null.
        /// </summary>
        public static List<RegisterAreaPreferences> RegisterPreferences {get; private set;}

        /// <summary>
        /// The data-port tables are indexed [channel - 1][address], with one entry per data RAM
        /// cell.
        /// </summary>
        private static AsicTracer.IOFormat[][] dpFormatList;
        private static DataUnit[][] dpUnitList;
        private static byte[][] indexSelected;
        private static AsicTracer.IOFormat[] dpAddressFormat;

        /// <summary>
        /// The strings must match the areaName attribute text exactly. Their positions give the
        /// index into registersFiles for each area.
        /// </summary>
        private static string[] AreaNames = new string[]
        {   "Main Configuration Registers (MCR)",
            "Channel 1 Configuration Registers (C1PR)",
            "Channel 2 Configuration Registers (C2PR)",
            "Diagnosis Configuration Registers (DCR)",
            "Crossbar Configuration Registers (XCR)"};

        /// <summary>
        /// Null means no AutoLoadFile element is written.
        /// </summary>
        private static string autoLoadFile = null;

        #region Properties

        public static string ExternalCompilerFileName
        {
            get { return externalCompilerFileName; }
            // Even when the Java check fails, the message is only shown and the path is still
            // accepted if the file exists.
            set
            {
                try { CheckJavaAvailability(); }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                
                // A path that does not exist leaves both the previous compiler path and the
                // extension list unchanged. The extension list is only set together with a valid
                // path.
                if (File.Exists(value))
                {
                    externalCompilerFileName = value;
                    ExternalCompilerOutputExtensions = new string[] {"bin","hex","asm","log","rep","cip.bin","cip.hex","cip.t32","t32", "xml"};
                }
                else
                    MessageBox.Show("Can't find external compiler at "+value);
            }
        }
        public static string ProjectFileName
        {
            get { return projectFileName; }
            set { projectFileName = value; }
        }
        /// <summary>
        /// Has no setter. It is only filled from the DeviceName element of the Identifiers section.
        /// </summary>
        public static string DeviceName
        {
            get { return deviceName; }
        }
        public static string Device
        {
            get { return device; }
            set { device = value; }
        }
        public static string EcuName
        {
            get { return ecuName; }
            set { ecuName = value; }
        }
        /// <summary>
        /// Read-only like DeviceName. It is filled only from the Application element.
        /// </summary>
        public static string ApplicationName
        {
            get { return applicationName; }
        }
        public static string Version
        {
            get { return version; }
            set { version = value; }
        }
        /// <summary>
        /// Set only by ReadIdentifiers.
        /// </summary>
        public static string Prefix { get; private set; }

        /// <summary>
        /// The array properties hand out the arrays themselves, so writing an element through them
        /// changes the stored settings directly.
        /// </summary>
        public static string[] MicroCodeFileSource
        {
            get { return microCodeFileSource; }
           set { microCodeFileSource = value; }
        }
        public static long[] MicroCodeFileSourceDate
        {
            get { return microCodeFileSourceDate; }
            set { microCodeFileSourceDate = value; }
        }
        public static long[] MicroCodeFileBinaryDate
        {
            get { return microCodeFileBinaryDate; }
            set { microCodeFileBinaryDate = value; }
        }
        public static string[] MicroCodeFileBinary
        {
            get { return microCodeFileBinary; }
            set { microCodeFileBinary = value; }
        }
        public static string[] MicroCodeFileHex
        {
            get { return microCodeFileHex; }
            set { microCodeFileHex = value; }
        }
        public static long[] MicroCodeFileHexDate
        {
            get { return microCodeFileHexDate; }
            set { microCodeFileHexDate = value; }
        }
        public static string SyntaxFile
        {
            get { return syntaxFile; }
            set { syntaxFile = value; }
        }
        
        public static string[] RegistersFiles
        {
            get { return registersFiles; }
            set { registersFiles = value; }
        }
        public static string[] DpramFile
        {
            get { return dpramFile; }
            set { dpramFile = value; }
        }
        /// <summary>
        /// Base folder for ToPathAbsoluteProj, ToPathRelativeProj and ToSameDirectory. Changing it
        /// changes how every relative project path resolves.
        /// </summary>
        public static string HomeDirectory
        {
            get { return homeDirectory; }
            set { homeDirectory = value; }
        }
        public static string[] ActuatorFile
        {
            get { return actuatorFile; }
            set { actuatorFile = value; }
        }
        public static string WaveFormatFile
        {
            get { return waveFormatFile; }
            set { waveFormatFile = value; }
        }
        /// <summary>
        /// Assigning a window property replaces the object that ApplyWindowPreferences and the
        /// readers later work on.
        /// </summary>
        public static WindowPreferences StructureWinPref
        {
            get { return structureWinPref; }
            set { structureWinPref = value; }
        }
        public static WindowPreferences SignalsWinPref
        {
            get { return signalsWinPref; }
            set { signalsWinPref = value; }
        }
        public static WindowPreferences MicroWinPref
        {
            get { return microWinPref; }
            set { microWinPref = value; }
        }
        public static WindowPreferences WaveWinPref
        {
            get { return waveWinPref; }
            set { waveWinPref = value; }
        }
        public static WindowPreferences CurrentWinPref
        {
            get { return currentWinPref; }
            set { currentWinPref = value; }
        }
        public static WindowPreferences LogWinPref
        {
            get { return logWinPref; }
            set { logWinPref = value; }
        }
        public static WindowPreferences ActWinPref
        {
            get { return actWinPref; }
            set { actWinPref = value; }
        }
        public static FormPreferences VoltWinPref
        {
            get { return voltWinPref; }
            set { voltWinPref = value; }
        }
        
        public static FormPreferences StimWinPref
        {
            get { return stimWinPref; }
            set {stimWinPref = value;}
        }

        public static AsicTracer.IOFormat[][] DpFormatList
        {
            get { return dpFormatList; }
            set { dpFormatList = value; }
        }
        public static DataUnit[][] DpUnitList
        {
            get { return dpUnitList; }
            set { dpUnitList = value; }
        }
        public static byte[][] IndexSelected
        {
            get { return indexSelected; }
            set { indexSelected = value; }
        }
        public static AsicTracer.IOFormat[] DpAddressFormat
        {
            get { return dpAddressFormat; }
            set { dpAddressFormat = value; }
        }

        /// <summary>
        /// Written as a project-relative AutoLoadFile element when not null.
        /// </summary>
        public static string AutoLoadFile
        {
            get { return autoLoadFile; }
            set { autoLoadFile = value; }
        }

        #endregion

        /// <summary>
        /// The order matters: the exe directory comes first, InitPreferences must allocate the
        /// arrays before SetDefaultValues writes into them, and SetDefaultValues also builds the
        /// live window objects that the readers later mutate.
        /// </summary>
        static Preferences()
        {
            simulatorExeDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            InitPreferences();
            SetDefaultValues();
        }
        /// <summary>
        /// The home directory only changes when the project file exists. Otherwise it keeps its
        /// previous value, which is "." at start-up.
        /// </summary>
        public Preferences(string projectFile, string syntaxFile)
        {
            projectFileName = projectFile;
            Preferences.syntaxFile = syntaxFile;
            if (File.Exists(projectFile))
                homeDirectory = Path.GetDirectoryName(projectFile);
        }

        /// <summary>
        /// Arranges the windows for a layout preset. Each case either hides a window, keeping its
        /// geometry, or replaces its object with new geometry. Code that kept a reference to a
        /// replaced object will not see the new values. The usable area is the parent width minus
        /// 20 and the parent height minus 110. For example, a 1280x800 parent gives width 1260 and
        /// height 690.
        /// </summary>
        public static void ApplyWindowPreferences(ScriptCommandType type, Size parentSize)
        {
            const int WinSpacing = 10;
            int width = parentSize.Width - WinSpacing - WinSpacing;
            int height = parentSize.Height - 100 - WinSpacing;

            switch (type)
            {
                // Shows only the Micro window, maximized, and hides all the others.
                case ScriptCommandType.ShowWindowDesign:
                    structureWinPref.Visible = false;
                    signalsWinPref.Visible = false;
                    waveWinPref.Visible = false;
                    microWinPref.Visible = true;
                    microWinPref.State = FormWindowState.Maximized;
                    currentWinPref.Visible = false;
                    stimWinPref.Visible = false;
                    
                    actWinPref.Visible = false;
                    logWinPref.Visible = false;
                    voltWinPref.Visible = false;

                    break;

                // Puts Structure at 220x220 in the top-left, Signals below it down to the full
                // height, and Wave to their right. With width 1260 and height 690, Signals is
                // (0,220,220,470) and Wave is (220,0,1040,690).
                case ScriptCommandType.ShowWindowWave:
                    structureWinPref = new WindowPreferences(0, 0, 220, 220, true, FormWindowState.Normal, "Structure");
                    signalsWinPref = new WindowPreferences(0, 220, 220, height - 220, true, FormWindowState.Normal, "Signals");
                    waveWinPref = new WindowPreferences(220, 0, width - 220, height, true, FormWindowState.Normal, "Wave");
                    microWinPref.Visible = false;
                    currentWinPref.Visible = false;
                    stimWinPref.Visible = false;
                    actWinPref.Visible = false;
                    logWinPref.Visible = false;
                    voltWinPref.Visible = false;
                    break;

                // Puts Voltage at 580x357 in the top-left, Stimulus below it and Actuator to the
                // right. Stimulus and Voltage take ContentFileName from their current objects, so
                // the loaded file names survive the change. With height 690, Stimulus gets height
                // 333.
                case ScriptCommandType.ShowWindowFeedback:
                    structureWinPref.Visible = false;
                    signalsWinPref.Visible = false;
                    waveWinPref.Visible = false;
                    microWinPref.Visible = false;
                    currentWinPref.Visible = false;
                    stimWinPref=new FormPreferences(0, 357, 580, height - 357, true, FormWindowState.Normal, "Stimulus",stimWinPref.ContentFileName);
                    actWinPref = new WindowPreferences(580, 0, width - 580, height, true, FormWindowState.Normal, "Actuator");
                    logWinPref.Visible = false;
                    voltWinPref = new FormPreferences(0, 0, 580, 357, true, FormWindowState.Normal, "Voltage", voltWinPref.ContentFileName);
                    break;

                // Wave takes the top 65% of the height and the current window takes the rest. With
                // height 690, 0.65*690 = 448.5 is truncated to 448, so the bottom window is 242
                // high.
                case ScriptCommandType.ShowWindowFullWave:
                    structureWinPref.Visible = false;
                    signalsWinPref.Visible = false;
                    waveWinPref = new WindowPreferences(0, 0, width, (int)(height * 0.65),
                        true, FormWindowState.Normal, "Wave");
                    microWinPref.Visible = false;
                    // The object placed in the current window slot here is named "Voltage".
                    // WriteSingleWindowPreferences uses that name as its XML element name.
                    currentWinPref = new WindowPreferences(0, (int)(height * 0.65), width, height - (int)(height * 0.65),
                        true, FormWindowState.Normal, "Voltage");
                    stimWinPref.Visible = false;
                    actWinPref.Visible = false;
                    logWinPref.Visible = false;
                    voltWinPref.Visible = false;
                    break;

                // The left 30% column holds Micro on top and Actuator below, and the right 70%
                // holds Wave on top and Current below. With width 1260, the column is 378 wide and
                // the right side is 882.
                case ScriptCommandType.ShowWindowFullSim:
                    structureWinPref.Visible = false;
                    signalsWinPref.Visible = false;
                    waveWinPref = new WindowPreferences((int)(width * 0.3), 0, width - (int)(width * 0.3), (int)(height * 0.65),
                        true, FormWindowState.Normal, "Wave");
                    microWinPref = new WindowPreferences(0, 0, (int)(width * 0.3), (int)(height * 0.65),
                        true, FormWindowState.Normal, "Micro");
                    currentWinPref = new WindowPreferences((int)(width * 0.3), (int)(height * 0.65), width - (int)(width * 0.3), height - (int)(height * 0.65),
                        true, FormWindowState.Normal, "Current");
                    stimWinPref.Visible = false;
                    actWinPref = new WindowPreferences(0, (int)(height * 0.65), (int)(width * 0.3), height - (int)(height * 0.65),
                        true, FormWindowState.Normal, "Actuator");
                    logWinPref.Visible = false;
                    voltWinPref.Visible = false;
                    break;

                // The fixed default geometry ignores parentSize. Stimulus and Voltage lose their
                // content file names because they are rebuilt with null.
                default:
                    structureWinPref = new WindowPreferences(structureWinPrefDefault);
                    signalsWinPref = new WindowPreferences(signalsWinPrefDefault);
                    waveWinPref = new WindowPreferences(waveWinPrefDefault);
                    microWinPref = new WindowPreferences(microWinPrefDefault);
                    currentWinPref = new WindowPreferences(currentWinPrefDefault);
                    stimWinPref = new FormPreferences(stimWinPrefDefault,null);
                    actWinPref = new WindowPreferences(actWinPrefDefault);
                    logWinPref = new WindowPreferences(logWinPrefDefault);
                    voltWinPref = new FormPreferences(voltWinPrefDefault, null);
                    break;
            }
        }

        /// <summary>
        /// Arrays get three slots per channel, but only indexes 0 and 1 are used by the loaders and
        /// writers. Each data-port table gets Status.DataRamCellNumber entries, one per address.
        /// </summary>
        private static void InitPreferences()
        {
            // Starts as an empty array so that Save's foreach works before any project has been
            // read.
            actuatorFile = new string[0];
            microCodeFileSource = new string[3];
            microCodeFileHex = new string[3];
            microCodeFileBinary = new string[3];
            microCodeFileSourceDate = new long[3];
            microCodeFileBinaryDate = new long[3];
            microCodeFileHexDate = new long[3];
            dpUnitList = new DataUnit[3][];
            indexSelected = new byte[3][];
            dpFormatList = new AsicTracer.IOFormat[3][];
            dpAddressFormat = new AsicTracer.IOFormat[3];
            dpramFile = new string[3];
            // Sized to AreaNames so the RegisterFile lookup and save loops can use the same index.
            registersFiles = new string[AreaNames.Length];

            for (int dpram = 0; dpram < 3; dpram++)
            {
                dpUnitList[dpram] = new DataUnit[Status.DataRamCellNumber];
                indexSelected[dpram] = new byte[Status.DataRamCellNumber];
                dpFormatList[dpram] = new AsicTracer.IOFormat[Status.DataRamCellNumber];
            }
        }
        /// <summary>
        /// Runs only from the static constructor. Only the channel 1 and 2 slots (0 and 1) are set
        /// here, so slot 2 keeps the values the allocation gave it.
        /// </summary>
        private static void SetDefaultValues()
        {
            // An empty Size is enough here because the default case does not use the computed
            // width and height.
            ApplyWindowPreferences(ScriptCommandType.ShowWindowDefault, new Size());

            for (int regType = 0; regType < AreaNames.Length; regType++)
            {
                RegistersFiles[regType] = null;
            }
            for (int cIndex = 0; cIndex < 2; cIndex++)
            {
                dpramFile[cIndex] = null;
                microCodeFileSource[cIndex] = null;
                microCodeFileBinary[cIndex] = null;
                microCodeFileHex[cIndex] = null;
                // long.MinValue marks "no date", so a fresh project saves no date attributes.
                microCodeFileSourceDate[cIndex] = long.MinValue;
                microCodeFileBinaryDate[cIndex] = long.MinValue;
                microCodeFileHexDate[cIndex] = long.MinValue;
                dpAddressFormat[cIndex] = AsicTracer.IOFormat.Hex;
                for (int j = 0; j < Status.DataRamCellNumber; j++)
                {
                    dpUnitList[cIndex][j] = DataUnit.Time;
                    indexSelected[cIndex][j] = 0;
                    dpFormatList[cIndex][j] = AsicTracer.IOFormat.Source;
                }
            }
        }

        /// <summary>
        /// Loads the project file into the shared settings. If the XML cannot be opened, a message
        /// is shown and nothing changes. Settings absent from the file keep their current values
        /// rather than being reset. Exceptions from the section readers, such as a missing
        /// attribute, escape from this method. Load(string) catches them.
        /// </summary>
        public void Load()
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                doc.Load(projectFileName);
            }
            catch (Exception)
            {
                MessageBox.Show("ERROR: cannot open the project file");
                return;
            }

            XmlNode rootNode = doc.DocumentElement;
            // Only the Identifiers, Files, General and Windows children are recognised. Any other
            // root child is ignored, and the sections may appear in any order.
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                switch (node.LocalName)
                {
                    case "Identifiers":
                        ReadIdentifiers(node);
                        break;

                    case "Files":
                        ReadFilePreferences(node);
                        break;

                    case "General":
                        ReadGeneralPreferences(node);
                        break;
                    
                    case "Windows":
                        ReadWindowPreferences(node);
                        break;
                }
            }
        }
        /// <summary>
        /// Sets the home directory from the project path before loading, so relative paths inside
        /// the file resolve against the project's folder. Any error raised by a reader is shown as
        /// a warning. Fields read before that point keep their new values.
        /// </summary>
        public void Load(string projectFile)
        {
            try
            {
                projectFileName = projectFile;
                homeDirectory = Path.GetDirectoryName(projectFile);
                Load();
            }
            catch (Exception e)
            {
                MessageBox.Show("Warning, Error while loading the preferences file\n" + e.Message);
            }
        }

        /// <summary>
        /// Reads the Files section and turns each relative path into an absolute one against
        /// HomeDirectory. The actuator list is rebuilt from scratch, so a Files section without
        /// ActuatorFile elements clears it.
        /// </summary>
        private void ReadFilePreferences(XmlNode xmlFileNode)
        {
            string areaName;
            int cIndex;
            ArrayList filesList=new ArrayList();

            foreach (XmlNode node in xmlFileNode.ChildNodes)
            {
                switch (node.LocalName)
                {
                    case "MicroCodeFile":
                        ReadMicroCodePreferences(node);
                        break;

                    case "RegisterFile":
                        // A RegisterFile whose areaName matches no AreaNames entry is silently
                        // ignored.
                        areaName = node.Attributes["areaName"].Value;
                        for (int j = 0; j < AreaNames.Length; j++)
                        {
                            if (areaName == AreaNames[j])
                            {
                                registersFiles[j] = ToPathAbsoluteProj(node.InnerText);
                            }
                        }
                        break;
                    case "ActuatorFile":
                        filesList.Add(ToPathAbsoluteProj(node.InnerText));
                        break;

                    case "DPramFile":
                        // The channel attribute is 1-based. A value outside 1..3 throws an index
                        // exception, and a missing attribute throws a null reference exception.
                        cIndex = int.Parse(node.Attributes["channel"].Value);
                        dpramFile[cIndex - 1] = ToPathAbsoluteProj(node.InnerText);
                        break;

                    case "StimulusFile":
                        // Stores into the existing stimulus object. The window reader later
                        // changes only that object's geometry, so the name is kept.
                        stimWinPref.ContentFileName = ToPathAbsoluteProj(node.InnerText);
                        break;
                    case "WaveFile":
                        waveFormatFile = ToPathAbsoluteProj(node.InnerText);
                        break;
                    case "VoltageFile":
                        voltWinPref.ContentFileName = ToPathAbsoluteProj(node.InnerText);
                        break;
                    case "AutoLoadFile":
                        autoLoadFile = ToPathAbsoluteProj(node.InnerText);
                        break;
                    default:
                        break;
                }
            }

            actuatorFile = (string[])filesList.ToArray(typeof(string));
        }
        /// <summary>
        /// Dispatches on the type attribute ("source", "binary" or "hex"), and any other type is
        /// ignored. A bad or missing date is swallowed, which leaves the previous date, and so is
        /// an out-of-range channel in the date step. The path is stored only for channels 1 and 2.
        /// For example, channel="5" changes nothing, while channel="3" can set the slot 2 date but
        /// not the path.
        /// </summary>
        private void ReadMicroCodePreferences(XmlNode xmlNode)
        {
            // A missing channel or type attribute is not caught here, so the exception reaches
            // Load(string).
            int cIndex = int.Parse(xmlNode.Attributes["channel"].Value);
            switch (xmlNode.Attributes["type"].Value)
            {
                //Source file
                case "source":
                    try
                    {
                        microCodeFileSourceDate[cIndex - 1] = long.Parse(xmlNode.Attributes["date"].Value);
                    }
                    catch { }
                    if (cIndex <= 2 && cIndex > 0)
                        microCodeFileSource[cIndex - 1] = ToPathAbsoluteProj(xmlNode.InnerText);
                    break;

                //Binary file
                case "binary":
                    try
                    {
                        microCodeFileBinaryDate[cIndex - 1] = long.Parse(xmlNode.Attributes["date"].Value);
                    }
                    catch { }
                    if (cIndex <= 2 && cIndex > 0)
                        microCodeFileBinary[cIndex - 1] = ToPathAbsoluteProj(xmlNode.InnerText);
                    break;

                //Hex File
                case "hex":
                    try
                    {
                        microCodeFileHexDate[cIndex - 1] = long.Parse(xmlNode.Attributes["date"].Value);
                    }
                    catch { }
                    if (cIndex <= 2 && cIndex > 0)
                        microCodeFileHex[cIndex - 1] = ToPathAbsoluteProj(xmlNode.InnerText);
                    break;
            }
        }

        /// <summary>
        /// Each element is matched by its name to the live object and updates it in place. Micro
        /// elements also carry the data RAM and register-area children, which are read in a second
        /// pass.
        /// </summary>
        private void ReadWindowPreferences(XmlNode windowsNode)
        {
            foreach (XmlNode node in windowsNode)
            {
                switch (node.LocalName)
                {
                    case "Structure":
                        ReadSingleWindowPreferences(node, structureWinPref);
                        break;

                    case "Signals":
                        ReadSingleWindowPreferences(node, signalsWinPref);
                        break;

                    case "Micro":
                        ReadSingleWindowPreferences(node, microWinPref);
                        ReadMicroWindowPreferences(node);
                        break;
                    case "Log":
                        ReadSingleWindowPreferences(node, logWinPref);
                        break;

                    case "Wave":
                        ReadSingleWindowPreferences(node, waveWinPref);
                        break;

                    case "Current":
                        ReadSingleWindowPreferences(node, currentWinPref);
                        break;

                    case "Voltage":
                        ReadSingleWindowPreferences(node, voltWinPref);
                        break;

                    case "Actuator":
                        ReadSingleWindowPreferences(node, actWinPref);
                        break;
                    case "Stimulus":
                        ReadSingleWindowPreferences(node, stimWinPref);
                        break;
                }
            }
        }
        /// <summary>
        /// All six attributes must be present and valid. Any failure is rethrown with the window's
        /// name. Fields set earlier in the same element stay changed. A state string other than the
        /// three listed leaves State as it was.
        /// </summary>
        private void ReadSingleWindowPreferences(XmlNode xmlNode, WindowPreferences pref)
        {
            try
            {
                string value;
                pref.X = int.Parse(xmlNode.Attributes["x"].Value);
                pref.Y = int.Parse(xmlNode.Attributes["y"].Value);
                pref.XSize = int.Parse(xmlNode.Attributes["xSize"].Value);
                pref.YSize = int.Parse(xmlNode.Attributes["ySize"].Value);

                value = xmlNode.Attributes["visible"].Value;
                if (value != null)
                    pref.Visible = bool.Parse(value);

                value = xmlNode.Attributes["state"].Value;
                if (value != null)
                {
                    switch (value)
                    {
                        case "Maximized":
                            pref.State = FormWindowState.Maximized;
                            break;
                        case "Minimized":
                            pref.State = FormWindowState.Minimized;
                            break;
                        case "Normal":
                            pref.State = FormWindowState.Normal;
                            break;
                    }
                }
            }
            catch (Exception exept)
            {
                throw new Exception("Error while loading the preferences for the " + pref.Name + " window", exept);
            }
        }
        /// <summary>
        /// Only the Clock child is recognised.
        /// </summary>
        private void ReadGeneralPreferences(XmlNode generalNode)
        {
            foreach (XmlNode node in generalNode)
            {
                switch (node.LocalName)
                {
                    case "Clock":
                        {
                            // Replacing commas makes decimal text uniform, so "4,5" is stored as
                            // "4.5" whatever the writer's locale was.
                            clockValue = node.InnerText.Replace(',', '.');
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The register-area list is replaced on every Micro element, so areas from an earlier load
        /// are discarded. DPram children carry a 1-based channel that picks the row in the
        /// data-port tables.
        /// </summary>
        private void ReadMicroWindowPreferences(XmlNode microNode)
        {
            RegisterPreferences = new List<RegisterAreaPreferences>();
            foreach (XmlNode node in microNode)
            {
                switch (node.LocalName)
                {
                    case "DPram":
                        int nCh = int.Parse(node.Attributes["channel"].Value);
                        ReadSingleDpramPreferences(node, nCh);
                        break;

                    case "RegisterArea":
                        RegisterPreferences.Add(ReadRegisterAreaPreferences(node));
                        break;
                }
            }
        }
        /// <summary>
        /// Each Reg child's text must be an exact IOFormat member name. Enum.Parse is
        /// case-sensitive and throws on any other text. The order of the Reg children is kept in
        /// Format.
        /// </summary>
        private RegisterAreaPreferences ReadRegisterAreaPreferences(XmlNode xmlAreaNode)
        {
            RegisterAreaPreferences area = new RegisterAreaPreferences();
            area.Name = xmlAreaNode.Attributes["name"].Value;
            foreach (XmlNode node in xmlAreaNode.ChildNodes)
            {
                if (node.Name == "Reg")
                    area.Format.Add((IOFormat)Enum.Parse(typeof(IOFormat), node.InnerText));
            }

            return area;
        }
        /// <summary>
        /// Each Entry's address is used directly as an index, so it must lie between 0 and
        /// DataRamCellNumber - 1. The format and unit must be member names, and indexSelected must
        /// fit in a byte, or the parse throws.
        /// </summary>
        private void ReadSingleDpramPreferences(XmlNode dpramNode, int nChannel)
        {
            foreach (XmlNode node in dpramNode)
            {
                switch (node.LocalName)
                {
                    case "Entry":
                        int nAddress = int.Parse(node.Attributes["address"].Value);
                        string value = node.Attributes["format"].Value;

                        if (value != null)
                            dpFormatList[nChannel - 1][nAddress] = (IOFormat)Enum.Parse(typeof(IOFormat), value);

                        value = node.Attributes["unit"].Value;
                        if (value != null)
                            dpUnitList[nChannel - 1][nAddress] = (DataUnit)Enum.Parse(typeof(DataUnit), value);

                        value = node.Attributes["indexSelected"].Value;
                        if (value != null)
                            indexSelected[nChannel - 1][nAddress] = byte.Parse(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Unknown children are ignored, and identifiers missing from the file keep their earlier
        /// values.
        /// </summary>
        private void ReadIdentifiers(XmlNode idNode)
        {
            foreach (XmlNode node in idNode)
            {
                switch (node.LocalName)
                {
                    case "Device":
                        device = node.InnerText;
                        break;

                    case "ECU":
                        ecuName = node.InnerText;
                        break;

                    case "Application":
                        applicationName = node.InnerText;
                        break;

                    case "DeviceName":
                        deviceName = node.InnerText;
                        break;

                    case "Version":
                        version = node.InnerText;
                        break;

                    case "Prefix":
                        Prefix = node.InnerText;
                        break;
                }
            }
        }

        /// <summary>
        /// Saves the shared settings to the project file. Writing goes to "&lt;project&gt;.bak",
        /// and only after the writer closes is the original deleted and the .bak renamed over it.
        /// If opening the writer fails, a message is shown and nothing is written.
        /// </summary>
        public void Save()
        {
            // A relative project file name resolves against HomeDirectory. The .bak name is then
            // already absolute, so converting it again does not change it.
            string fileName = ToPathAbsoluteProj(projectFileName);
            string bakFile = fileName + ".bak";
            XmlTextWriter writer=null;
            try
            {
               writer = new XmlTextWriter(ToPathAbsoluteProj(bakFile), System.Text.Encoding.ASCII);
            }
            catch (Exception)
            {
                MessageBox.Show("Cannot save the file " + fileName);
                return;
            }
            
            writer.Formatting = Formatting.Indented;
            writer.WriteStartElement("Project");
            // This sets a default namespace, so every element written lands in it. The readers
            // match on LocalName, so they still find the elements.
            writer.WriteAttributeString("xmlns", @"http://tempuri.org/project.xsd");

            // The sections are written in the same set that Load recognises. Identifiers, Files,
            // General and Windows are each written exactly once.
            WriteIdentifiers(writer);
            WriteFilePreferences(writer);
            WriteGeneralPreferences(writer);
            WriteWindowPreferences(writer);

            writer.WriteEndElement();
            writer.Close();

            File.Delete(fileName);
            File.Move(bakFile, fileName);
        }
        /// <summary>
        /// Writes only the entries that are set, with paths made relative to HomeDirectory where
        /// possible. Micro-code entries go out for channels 1 and 2 as channel="1"/"2" plus a type.
        /// For example, "C:\proj\ch1.psc" under home "C:\proj" is saved as "ch1.psc". Any date left
        /// at long.MinValue is omitted.
        /// </summary>
        private void WriteFilePreferences(XmlTextWriter writer)
        {
            writer.WriteStartElement("Files");

            for (int i = 0; i < AreaNames.Length; i++)
            {
                if (registersFiles[i] != null)
                {
                    writer.WriteStartElement("RegisterFile");
                    writer.WriteAttributeString("areaName", AreaNames[i]);
                    writer.WriteString(ToPathRelativeProj(registersFiles[i]));
                    writer.WriteEndElement();
                }
            }
            for (int i = 1; i <= 2; i++)
            {
                if (microCodeFileSource[i - 1] != null)
                {
                    writer.WriteStartElement("MicroCodeFile");
                    writer.WriteAttributeString("channel", i.ToString());
                    writer.WriteAttributeString("type", "source");
                    if (microCodeFileSourceDate[i - 1] != long.MinValue)
                        writer.WriteAttributeString("date", microCodeFileSourceDate[i - 1].ToString());
                    writer.WriteString(ToPathRelativeProj(microCodeFileSource[i - 1]));
                    writer.WriteEndElement();
                }
            }
            for (int i = 1; i <= 2; i++)
            {
                if (microCodeFileBinary[i - 1] != null)
                {
                    writer.WriteStartElement("MicroCodeFile");
                    writer.WriteAttributeString("channel", i.ToString());
                    writer.WriteAttributeString("type", "binary");
                    if (microCodeFileBinaryDate[i - 1] != long.MinValue)
                        writer.WriteAttributeString("date", microCodeFileBinaryDate[i - 1].ToString());
                    writer.WriteString(ToPathRelativeProj(microCodeFileBinary[i - 1]));
                    writer.WriteEndElement();
                }
            }
            for (int i = 1; i <= 2; i++)
            {
                if (microCodeFileHex[i - 1] != null)
                {
                    writer.WriteStartElement("MicroCodeFile");
                    writer.WriteAttributeString("channel", i.ToString());
                    writer.WriteAttributeString("type", "hex");
                    if (microCodeFileHexDate[i - 1] != long.MinValue)
                        writer.WriteAttributeString("date", microCodeFileHexDate[i - 1].ToString());
                    writer.WriteString(ToPathRelativeProj(microCodeFileHex[i - 1]));
                    writer.WriteEndElement();
                }
            }
            for (int i = 1; i <= 2; i++)
            {
                if (DpramFile[i - 1] != null)
                {
                    writer.WriteStartElement("DPramFile");
                    writer.WriteAttributeString("channel", i.ToString());
                    writer.WriteString(ToPathRelativeProj(DpramFile[i - 1]));
                    writer.WriteEndElement();
                }
            }
            // Writes one ActuatorFile element per entry, and none when the array is empty.
            foreach (string s in actuatorFile)
            {
                writer.WriteStartElement("ActuatorFile");
                writer.WriteString(ToPathRelativeProj(s));
                writer.WriteEndElement();
            }

            if (voltWinPref.ContentFileName != null)
            {
                writer.WriteStartElement("VoltageFile");
                writer.WriteString(ToPathRelativeProj(voltWinPref.ContentFileName));
                writer.WriteEndElement();
            }

            if (stimWinPref.ContentFileName != null)
            {
                writer.WriteStartElement("StimulusFile");
                writer.WriteString(ToPathRelativeProj(stimWinPref.ContentFileName));
                writer.WriteEndElement();
            }

            if (waveFormatFile != null)
            {
                writer.WriteStartElement("WaveFile");
                writer.WriteString(ToPathRelativeProj(waveFormatFile));
                writer.WriteEndElement();
            }

            if (autoLoadFile != null)
            {
                writer.WriteStartElement("AutoLoadFile");
                writer.WriteString(ToPathRelativeProj(autoLoadFile));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        /// <summary>
        /// Each window is written as an element named after its preferences object. That name is
        /// what ReadWindowPreferences uses to choose which live object the values return to.
        /// </summary>
        private void WriteWindowPreferences(XmlTextWriter writer)
        {
            writer.WriteStartElement("Windows");

            WriteSingleWindowPreferences(writer, structureWinPref);
            WriteSingleWindowPreferences(writer, signalsWinPref);
            WriteSingleWindowPreferences(writer, microWinPref);
            WriteSingleWindowPreferences(writer, logWinPref);
            WriteSingleWindowPreferences(writer, waveWinPref);
            WriteSingleWindowPreferences(writer, currentWinPref);
            WriteSingleWindowPreferences(writer, stimWinPref);
            WriteSingleWindowPreferences(writer, voltWinPref);
            WriteSingleWindowPreferences(writer, actWinPref);
            writer.WriteEndElement();
        }
        /// <summary>
        /// Writes the six attributes that ReadSingleWindowPreferences requires. State and Visible
        /// are written as enum and bool text, which the reader parses back. Only the Micro element
        /// gets nested data RAM and register-area content.
        /// </summary>
        private void WriteSingleWindowPreferences(XmlTextWriter writer, WindowPreferences pref)
        {
            writer.WriteStartElement(pref.Name);
            writer.WriteAttributeString("x", pref.X.ToString());
            writer.WriteAttributeString("y", pref.Y.ToString());
            writer.WriteAttributeString("xSize", pref.XSize.ToString());
            writer.WriteAttributeString("ySize", pref.YSize.ToString());
            writer.WriteAttributeString("state", pref.State.ToString());
            writer.WriteAttributeString("visible", pref.Visible.ToString());

            switch (pref.Name)
            {
                case "Micro":
                    WriteMicroWindowPreferences(writer);
                    break;
            }
            writer.WriteEndElement();
        }
        /// <summary>
        /// The Clock element is written even when no clock value was read.
        /// </summary>
        private void WriteGeneralPreferences(XmlTextWriter writer)
        {
            writer.WriteStartElement("General");

            writer.WriteStartElement("Clock");
            writer.WriteString(clockValue);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
        /// <summary>
        /// An identifier is skipped only when it equals the empty string. A null identifier still
        /// produces its element.
        /// </summary>
        private void WriteIdentifiers(XmlTextWriter writer)
        {
            writer.WriteStartElement("Identifiers");

            if (Device != string.Empty)
            {
                writer.WriteStartElement("Device");
                writer.WriteString(Device);
                writer.WriteEndElement();
            }

            if (EcuName != string.Empty)
            {
                writer.WriteStartElement("ECU");
                writer.WriteString(EcuName);
                writer.WriteEndElement();
            }

            if (ApplicationName != string.Empty)
            {
                writer.WriteStartElement("Application");
                writer.WriteString(ApplicationName);
                writer.WriteEndElement();
            }

            if (DeviceName != string.Empty)
            {
                writer.WriteStartElement("DeviceName");
                writer.WriteString(DeviceName);
                writer.WriteEndElement();
            }

            if (Version != string.Empty)
            {
                writer.WriteStartElement("Version");
                writer.WriteString(Version);
                writer.WriteEndElement();
            }

            if (Prefix != string.Empty)
            {
                writer.WriteStartElement("Prefix");
                writer.WriteString(Prefix);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }
        /// <summary>
        /// Hex8ForLine and SeparateCompiledFolder are written as fixed "True" values, and nothing
        /// in this class reads them back. Both channels' data RAM tables are written whether or not
        /// a file is set for them.
        /// </summary>
        private void WriteMicroWindowPreferences(XmlTextWriter writer)
        {
            writer.WriteStartElement("Hex8ForLine");
            writer.WriteString("True");
            writer.WriteEndElement();

            writer.WriteStartElement("SeparateCompiledFolder");
            writer.WriteString("True");
            writer.WriteEndElement();

            for (int i = 1; i <= 2; i++)
            {
                writer.WriteStartElement("DPram");
                writer.WriteAttributeString("channel", i.ToString());
                // The address format comes from dpAddressFormat, which SetDefaultValues sets to
                // Hex for channels 1 and 2.
                writer.WriteAttributeString("addressFormat", dpAddressFormat[i - 1].ToString());
                WriteSingleDpramPreferences(writer, i);
                writer.WriteEndElement();
            }

            // Null until a Micro element has been loaded. In that case no RegisterArea elements
            // are written.
            if (RegisterPreferences != null)
                foreach (RegisterAreaPreferences ra in RegisterPreferences)
                {
                    WriteRegisterAreaPreferences(ra, writer);
                }
        }
        private void WriteRegisterAreaPreferences(RegisterAreaPreferences registerArea, XmlTextWriter writer)
        {
            writer.WriteStartElement("RegisterArea");
            writer.WriteAttributeString("name", registerArea.Name);
            foreach (IOFormat f in registerArea.Format)
            {
                writer.WriteStartElement("Reg");
                writer.WriteString(f.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
        
        /// <summary>
        /// Writes one Entry per address, so each channel always gets DataRamCellNumber entries.
        /// Each entry holds enum names and the byte value that ReadSingleDpramPreferences parses.
        /// </summary>
        private void WriteSingleDpramPreferences(XmlTextWriter writer, int channel)
        {
            //size of the Dual Ported Ram= 64
            //Index= 0 to 63
            //Index= Address
            for (int i = 0; i < Status.DataRamCellNumber; i++)
            {
                writer.WriteStartElement("Entry");
                writer.WriteAttributeString("address", i.ToString());
                writer.WriteAttributeString("format", dpFormatList[channel - 1][i].ToString());
                writer.WriteAttributeString("unit", dpUnitList[channel - 1][i].ToString());
                writer.WriteAttributeString("indexSelected", indexSelected[channel - 1][i].ToString());
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Rooted paths are returned as they are. Anything else is prefixed with the executable's
        /// folder and a separator, so "cfg\a.xml" becomes "&lt;exe folder&gt;\cfg\a.xml". No
        /// normalisation of ".." is done.
        /// </summary>
        public static string ToPathAbsoluteSim(string fileName)
        {
            bool isAbsolute = Path.IsPathRooted(fileName);
            if (!isAbsolute)
            {
                fileName = simulatorExeDirectory + Path.DirectorySeparatorChar + fileName;
            }
            return fileName;

        }
        /// <summary>
        /// Works like ToPathAbsoluteSim but against HomeDirectory. With home "C:\proj",
        /// "micro\ch1.psc" becomes "C:\proj\micro\ch1.psc".
        /// </summary>
        public static string ToPathAbsoluteProj(string fileName)
        {
            bool isAbsolute = Path.IsPathRooted(fileName);
            if (!isAbsolute)
            {
                fileName = homeDirectory + Path.DirectorySeparatorChar + fileName;
            }
            return fileName;
        }
        /// <summary>
        /// Removes the executable's folder plus one more character, the separator, from rooted
        /// paths that start with it. With folder "C:\sim", "C:\sim\cfg\a.xml" becomes "cfg\a.xml".
        /// Other paths come back unchanged.
        /// </summary>
        public static string ToPathRelativeSim(string fileName)
        {
            bool isAbsolute = Path.IsPathRooted(fileName);
            if (isAbsolute)
            {
                if (fileName.StartsWith(simulatorExeDirectory))
                {
                    fileName = fileName.Remove(0, simulatorExeDirectory.Length + 1);
                }
            }
            return fileName;
        }
        /// <summary>
        /// Makes a rooted path relative to HomeDirectory when it lies underneath it, and returns
        /// other paths unchanged.
        /// </summary>
        public static string ToPathRelativeProj(string fileName)
        {
            bool isAbsolute = Path.IsPathRooted(fileName);
            if (isAbsolute)
            {
                // A separator is added to the home prefix before comparing, so "C:\proj2\a.bin" is
                // not cut under home "C:\proj". "C:\proj\a.bin" becomes "a.bin". The comparison is
                // case-sensitive.
                string homePrefix = homeDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()) ? homeDirectory : homeDirectory + Path.DirectorySeparatorChar;
                if (homeDirectory.Length > 0 && fileName.StartsWith(homePrefix))
                {
                    fileName = fileName.Remove(0, homePrefix.Length);
                }
            }
            return fileName;
        }
        /// <summary>
        /// Keeps only the file name of the first path and places it in the folder of the second
        /// path, which is resolved against HomeDirectory. With home "C:\proj", ("C:\x\b.hex",
        /// "out\a.psc") gives "C:\proj\out\b.hex".
        /// </summary>
        public static string ToSameDirectory(string fileName, string fileNameTargetDir)
        {
            string name = ToPathAbsoluteProj(fileNameTargetDir);
            fileName=Path.GetFileName(fileName);
            string dir=Path.GetDirectoryName(name);

            fileName = dir + Path.DirectorySeparatorChar + fileName;
            return fileName;
        }

        /// <summary>
        /// Checks the Java runtime in three steps and throws on the first failure. It reads the
        /// runtime's registry key, compares the installed version and, for exactly 1.6, the update
        /// number against the constants, and then looks for java.exe on PATH. The
        /// ExternalCompilerFileName setter catches its exceptions and shows them as messages.
        /// </summary>
        private static void CheckJavaAvailability()
        {
            RegistryKey localMachine = Registry.LocalMachine;
            RegistryKey registry = localMachine.OpenSubKey(@"SOFTWARE\JavaSoft\Java Runtime Environment");
            if (registry == null)
            {
                throw new Exception("Error: Java runtime enviroment is not installed");
            }
            
            string javaCurrentVersion = registry.GetValue("CurrentVersion").ToString();

            // The version text is parsed with the invariant culture so that "1.6" reads as 1.6
            // under any locale. For example, "1.8" passes without an update check, while "1.5"
            // throws.
            Single installedVersion = Single.Parse(javaCurrentVersion, System.Globalization.CultureInfo.InvariantCulture);
            if (installedVersion < ExternalCompilerJavaVersion)
            {
                throw new Exception(String.Format("Error: Java {0} update {1} is required. " +
                                                  "Only Java {2} is installed", ExternalCompilerJavaVersion,
                                                  ExternalCompilerJavaUpdate, installedVersion));
            }
            else if (installedVersion == ExternalCompilerJavaVersion)
            {
                String versionString = registry.GetValue("Java6FamilyVersion").ToString();
                // The update number is taken from the text after the first underscore. For
                // example, "1.6.0_35" gives 35, which meets the requirement, while "1.6.0_20"
                // throws.
                int installedUpdate = int.Parse(versionString.Split('_')[1]);
                if (installedUpdate < ExternalCompilerJavaUpdate)
                {
                    throw new Exception(String.Format("Error: Java {0} update {1} is required. " +
                                                      "Only Java {2} update {3} is installed", ExternalCompilerJavaVersion,
                                                      ExternalCompilerJavaUpdate, installedVersion, installedUpdate));
                }
            }

            string jrePath;
            bool jreBinOnPath = false;
            // PATH entries are split on ';', and a separator is added when an entry lacks one,
            // before java.exe is appended. The search stops at the first entry where that file
            // exists.
            foreach (string path in Environment.GetEnvironmentVariable("PATH").Split(';'))
            {
                if (path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    jrePath = path + JreFileName;
                }
                else
                {
                    jrePath = path + Path.DirectorySeparatorChar.ToString() + JreFileName;
                }

                var file = new FileInfo(jrePath);
                if (file.Exists)
                {
                    jreBinOnPath = true;
                    break;
                }
            }
            if (!jreBinOnPath)
            {
                throw new Exception("Error: Java Runtime Environment path in not included in to the PATH environment variable");
            }
        }
    }
}
