/*
 * Runs a command-line trace decoder hosted in a Windows Forms ApplicationContext. The constructor
 * merges built-in defaults, command-line options and an optional XML config file, and may first
 * compile a source file through AsicCompiler to obtain a metadata file. It then builds a Tracer
 * from that metadata, sets its mirror-status registers and works out the output folder, log and
 * result file names. Next it either records a stream from a tracer board into a temporary file and
 * finishes in the AcquisitionComplete handler, or decodes an existing stream given with /r at
 * once. Both routes end in DecodeAndWrite, which decodes, writes the result file, saves the log
 * and ends the process with exit code 0, 1 or 2. All run state lives in static fields filled by
 * the constructor, so the static helpers rely on the constructor having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using AsicSimSuite.TraceLogic;
using System.Reflection;
using AsicSimSuite.AsicCompiler;
using System.Xml;

namespace AsicSimSuite.AsicTracer {
    /// <summary>
    /// Application.Run receives this context, so the constructor does all the work. When a board
    /// acquisition is started and Acquire returns before it ends, the message loop keeps the
    /// process alive until the completion event arrives.
    /// </summary>
    public class AsicTracer : System.Windows.Forms.ApplicationContext  {

        #region Private Constants.
        /// <summary>
        /// Help and version texts are read from the executable's own folder (compilerFolder), not
        /// from the working folder.
        /// </summary>
        private const string HelpFileName = "help.txt";
        private const string VerFileName = "ver.txt";
        private const string DefaultStreamFileName = "stream.dat";
        private const string DefaultLogFileName = "trace.log";

        /// <summary>
        /// Cycle counts are divided by this MHz value, so printed times are microseconds; 12 cycles
        /// at 6 MHz print as 2.00.
        /// </summary>
        private const float DefaultExecutionFrequency = 6.0f; /* 6MHz */
        private const int DefaultMultiplicity = 15;

        public const float MaxExecutionFrequency = 12.0f;
        public const float MinExecutionFrequency = 0.28125f;

        /// <summary>
        /// Process exit codes: 0 for a complete decode or shown help/version, 1 for option, config
        /// or metadata errors, 2 for a failed or incomplete acquisition or decode.
        /// </summary>
        private const int DecodingOK = 0;
        private const int CommandLineError = 1;
        private const int PartialDecoding = 2;
        #endregion Private Constants.

        #region Static Fields
        /// <summary>
        /// Kept so that WriteOutput can echo the full command line into the result file header.
        /// </summary>
        private static string[] args;
        private static string compilerFolder;
        private static string workingFolder;
        private static Tracer tracer;
        private static TraceResult result;
        private static float frequency;
        /// <summary>
        /// Set by Decode; WriteOutput reads its Length (total clock cycles) to size the index and
        /// time columns.
        /// </summary>
        private static DebugCodesStream debugStream;
        /// <summary>
        /// Receives raw board data in streamFileName + ".tmp"; CloseAcquisition must close it
        /// before that file is reopened for reading.
        /// </summary>
        private static BinaryWriter diskBuffer;
        private static DriverInterface tracerInterface;
        /// <summary>
        /// Holds the /r file to decode, or the /sf name, which is later turned into the prefixed
        /// path that acquisition writes to.
        /// </summary>
        private static string streamFileName;
        private static string metadataFileName;
        private static string logFileName;
        /// <summary>
        /// In-memory log; an empty value means nothing has been logged yet, which Log uses to avoid
        /// a leading newline.
        /// </summary>
        private static string logContent;
        private static string outputFileName;
        private static ushort multiplicity;

        private static bool overwriteSpecified;

        /// <summary>
        /// OutputFolder plus a separator plus an optional "yyyyMMdd_HHmmss_" stamp. It is prepended
        /// to the log, default result and acquired stream names, and passed to DebugCodesStream,
        /// Tracer.Decode and TraceResult.Reset.
        /// </summary>
        private static string outputFolderWithPrefix;
        /// <summary>
        /// Set by /xo; switches WriteOutput to the pipe-separated table layout with a header row.
        /// </summary>
        private static bool extendedOutput;
        #endregion

        #region Private Instance Fields
        private TracerOptionCollection options;
        #endregion

        #region Application Entry Point

        [STAThread]
        public static void Main(string[] args) {
            // Stored before the constructor runs, because the constructor parses AsicTracer.args.
            AsicTracer.args = args;
            Application.Run(new AsicTracer());
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// After the constructor this is an absolute path that exists on disk.
        /// </summary>
        public static string OutputFolder {
            get;
            private set;
        }

        public static string WorkingFolder {
            get { return workingFolder; }
        }

        #endregion

        #region Constructor and eventually modifying methods

        public AsicTracer() {
            TracerOption option;
            FileStream mdFileStream;

            // The folder of the running assembly, where help.txt and ver.txt are looked up.
            compilerFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            workingFolder = Environment.CurrentDirectory;
            logContent = string.Empty;
            // Until the output folder is known, DumpLog writes trace.log relative to the current
            // directory.
            logFileName = DefaultLogFileName;

            // Print simulator version.
            Log("Asic Tracer " + Assembly.GetAssembly(typeof(AsicTracer)).GetName().Version);

            // Create new option collection.
            options = new TracerOptionCollection();
            
            // Any exception during option handling is logged and ends the process with
            // CommandLineError.
            try {
                 //Add default options to the options structure.
                option = options.AddOption("/sf", TracerOptionSource.Default);
                // Defaults are registered with the Default source so that later checks, such as
                // the /r versus /sf test, can tell a user-given value apart through
                // SpecifiedLevel.
                option.SetVal(DefaultStreamFileName);

                option = options.AddOption("/f", TracerOptionSource.Default);
                option.SetVal(DefaultExecutionFrequency.ToString());

                option = options.AddOption("/m", TracerOptionSource.Default);
                option.SetVal(DefaultMultiplicity.ToString());

                option = options.AddOption("/dev", TracerOptionSource.Default);
                option.SetVal(TargetDevice.HECUBA.ToString());

                // Parse command line.
                List<string> argsList = new List<string>();
                foreach (string arg in args) {
                    argsList.Add(arg);
                }
                // An explicit enumerator lets an option that needs a value consume the following
                // argument. For "/f 8", /f is added and then given "8"; a trailing "/f" with
                // nothing after it logs an error and exits with 1.
                IEnumerator<string> argsEnumerator = argsList.GetEnumerator();
                while (argsEnumerator.MoveNext()) {
                    // Option names and values are read in any case; file paths keep theirs, since
                    // a case-sensitive file system tells them apart.
                    option = options.AddOption(argsEnumerator.Current, TracerOptionSource.CommandLine);
                    // Flag options take no value and leave the next argument to be read as an
                    // option name.
                    if (option.ValueRequired) {
                        if (!argsEnumerator.MoveNext()) {
                            Log("/" + option.Type.ToString() + " option is specified, but no option value is provided");
                            Log("Aborting");
                            DumpLog();
                            Environment.Exit(CommandLineError);
                        } else {
                            option.SetVal(argsEnumerator.Current);
                        }
                    }
                }

            
                // Only element children of the root named "option" (in any case) are read, each
                // with a type and an optional value attribute. A node for which AddOption returns
                // null is skipped.
                if (options[TracerOptionType.conf] != null) {
                    XmlDocument confXmlDoc = new XmlDocument();
                    confXmlDoc.Load((string)options[TracerOptionType.conf].Val);
                    foreach (XmlNode node in confXmlDoc.DocumentElement.ChildNodes) {
                        if (node.NodeType == XmlNodeType.Element && node.Name.ToLower() == "option") {
                            // A missing type attribute throws here, and the outer catch turns that
                            // into exit code 1.
                            option = options.AddOption(node.Attributes["type"].Value, TracerOptionSource.ConfigFile);
                            if (option != null) {
                                if (option.ValueRequired) {                                    
                                    if (node.Attributes["value"] == null) {
                                        Log("/" + option.Type.ToString() + " option is specified, but no option value is provided");
                                        Log("Aborting");
                                        DumpLog();
                                        Environment.Exit(CommandLineError);
                                    } else {
                                        option.SetVal(node.Attributes["value"].Value);
                                    }
                                }
                            } 
                        }
                    }
                }

                // Verify help option.
                int argc = args.Length;
                // argc counts raw arguments only, not config-file options. No arguments or "/h"
                // alone shows help; "/h /f 8" has argc 3 and is rejected.
                if (options[TracerOptionType.h] != null || argc == 0) {
                    // Display help and exit.
                    if (argc <= 1) {
                        StreamReader helpStream = new StreamReader(compilerFolder + Path.DirectorySeparatorChar + HelpFileName);
                        Console.Write(helpStream.ReadToEnd());
                        helpStream.Close();
                        helpStream.Dispose();
                        DumpLog();
                        Environment.Exit(DecodingOK);
                    } else {
                        Log("No other options must be specified when /h is used");
                        Log("Aborting");
                        DumpLog();
                        Environment.Exit(CommandLineError);
                    }
                }

                // Display version and exit.
                if (options[TracerOptionType.ver] != null) {
                    // /ver must be the only argument.
                    if (argc == 1) {
                        StreamReader verStream = new StreamReader(compilerFolder + Path.DirectorySeparatorChar + VerFileName);
                        Console.Write(verStream.ReadToEnd());
                        verStream.Close();
                        verStream.Dispose();
                        DumpLog();
                        Environment.Exit(DecodingOK);
                    } else {
                        Log("No other options must be specified when /ver is used");
                        Log("Aborting");
                        DumpLog();
                        Environment.Exit(CommandLineError);
                    }
                }

                // Check conflicting options incompatibilities.
                if (options[TracerOptionType.r] != null && options[TracerOptionType.sf] != null && options[TracerOptionType.sf].SpecifiedLevel != TracerOptionSource.Default) {
                    Log("option /r is incompatible with /sf");
                    Log("Aborting");
                    DumpLog();
                    Environment.Exit(CommandLineError);
                }
                
                // Check metadata file.                
                if (options[TracerOptionType.metadata] == null) {
                    // /metadata is required even when compiling, because it also names the
                    // compiler's output.
                    Log("The name of the metadata file is not specified");
                    Log("Aborting");
                    DumpLog();
                    Environment.Exit(CommandLineError);
                }

                // If source file is specified, compile it
                // else directly load metadata (simplified compilation or verbose mode).
                if (options[TracerOptionType.s] == null) {
                    // Without /s the metadata value is the tracer data file itself.
                    metadataFileName = (string)options[TracerOptionType.metadata].Val;
                } else {
                    // The compiler receives the metadata name, /s with the source and, if present,
                    // /d with the /def value.
                    List<string> asicCompilerArgsList = new List<string>();
                    asicCompilerArgsList.Add((string)options[TracerOptionType.metadata].Val);
                    asicCompilerArgsList.Add("/s");
                    asicCompilerArgsList.Add((string)options[TracerOptionType.s].Val);
                    if (options[TracerOptionType.def] != null) {
                        asicCompilerArgsList.Add("/d");
                        asicCompilerArgsList.Add((string)options[TracerOptionType.def].Val);
                    }
                    // The compiler receives its own argument list: the output name first, then /s
                    // and, optionally, /d with the /def symbol.
                    int ret = AsicCompiler.AsicCompiler.Main(asicCompilerArgsList.ToArray());
                    // On return code 1, 2 or any other value metadataFileName is never assigned,
                    // so opening it below fails and ends with the metadata-format message and exit
                    // code 1.
                    switch (ret) {
                        case 0: // Compilation succeeded.
                            // The tracer data sits beside the metadata name with extension
                            // ".trace.dat"; "out/prog.bin" gives "out/prog.trace.dat".
                            metadataFileName = Path.Combine(Path.GetDirectoryName((string)options[TracerOptionType.metadata].Val), Path.GetFileNameWithoutExtension((string)options[TracerOptionType.metadata].Val) + ".trace.dat");
                            break;
                        case 1: // Compilation failed.
                            Log("Please check the command line supplied for code compilation \n" + string.Join(" ", asicCompilerArgsList));
                            break;
                        case 2: // Metadata not found.
                            Log("Code Could not be compiled");
                            break;
                    }
                }

                // Show metadata file path.
                Log(string.Format("Microcode metadata read from {0}", metadataFileName));

                // Check trace trigger and return.
                if (options[TracerOptionType.t] == null) {
                    // /t and /st become constructor arguments of Tracer, so both are required.
                    Log("The value of the Trace Trigger register has not been specified");
                    Log("Aborting");
                    DumpLog();
                    Environment.Exit(CommandLineError);
                }

                // Check stop sync and return.
                if (options[TracerOptionType.st] == null) {
                    Log("The value of the Stop Sync register has not been specified");
                    Log("Aborting");
                    DumpLog();
                    Environment.Exit(CommandLineError);
                }                
            
            } catch(Exception e) {
                Log(e.Message);
                Log("Aborting");
                DumpLog();
                Environment.Exit(CommandLineError);
            }

            // Any failure from here to the file-name setup, including bad casts of option values,
            // is reported as an unrecognized metadata file and exits with 1.
            try {
                // Create tracer engine.
                mdFileStream = new FileStream(metadataFileName, FileMode.Open);
                // The casts unbox Val, so /t and /st values must be stored as ushort, or an
                // InvalidCastException is thrown. Tracer.Target is static and is set next from
                // /dev (HECUBA by default); Decode later reads it for UseStopCode.
                tracer = new Tracer(mdFileStream, options[TracerOptionType.i] != null, (ushort)options[TracerOptionType.t].Val, (ushort)options[TracerOptionType.st].Val);

                // Config Tracer Device Features
                Tracer.Target = new DeviceSpecs((TargetDevice)options[TracerOptionType.dev].Val);

                // Configure tracer engine options.
                if (options[TracerOptionType.w1] != null) {
                    // Each register override replaces the mirror-status value only when its option
                    // is present; otherwise the Tracer keeps its own value.
                    tracer.MirrorStatus.WaitTableEntry1 = (ushort)options[TracerOptionType.w1].Val;
                }

                if (options[TracerOptionType.w2] != null) {
                    tracer.MirrorStatus.WaitTableEntry2 = (ushort)options[TracerOptionType.w2].Val;
                }

                if (options[TracerOptionType.w3] != null) {
                    tracer.MirrorStatus.WaitTableEntry3 = (ushort)options[TracerOptionType.w3].Val;
                }

                if (options[TracerOptionType.w4] != null) {
                    tracer.MirrorStatus.WaitTableEntry4 = (ushort)options[TracerOptionType.w4].Val;
                }

                if (options[TracerOptionType.w5] != null) {
                    tracer.MirrorStatus.WaitTableEntry5 = (ushort)options[TracerOptionType.w5].Val;
                }

                if (options[TracerOptionType.w6] != null) {
                    tracer.MirrorStatus.WaitTableEntry6 = (ushort)options[TracerOptionType.w6].Val;
                }                

                if (options[TracerOptionType.e] != null) {
                    tracer.MirrorStatus.EntryPoint = (ushort)options[TracerOptionType.e].Val;
                }

                if (options[TracerOptionType.sw] != null) {
                    tracer.MirrorStatus.SoftwareISRaddress = (ushort)options[TracerOptionType.sw].Val;
                }

                if (options[TracerOptionType.d] != null) {
                    tracer.MirrorStatus.DriverDisISRaddress = (ushort)options[TracerOptionType.d].Val;
                }

                if (options[TracerOptionType.a] != null) {
                    tracer.MirrorStatus.AutoDiagISRaddress = (ushort)options[TracerOptionType.a].Val;
                }

                if (options[TracerOptionType.jr1] != null) {
                    tracer.MirrorStatus.JumpReg1 = (ushort)options[TracerOptionType.jr1].Val;
                }

                if (options[TracerOptionType.jr2] != null) {
                    tracer.MirrorStatus.JumpReg2 = (ushort)options[TracerOptionType.jr2].Val;
                }

                if (options[TracerOptionType.x] != null) {
                    tracer.MirrorStatus.AuxiliaryRegister = (ushort)options[TracerOptionType.x].Val;
                }

                if (options[TracerOptionType.ic] != null) {
                    tracer.MirrorStatus.IConf = (IrqConfiguration)options[TracerOptionType.ic].Val;
                }

                // WT6 not supported.
                if (options[TracerOptionType.w6] != null && Tracer.Target.WaitTableWidth < 6) {
                    // The /w6 value has already been applied above; this only warns when the
                    // device's wait table has fewer than six entries.
                    Log("Warning: -w6 option is not supported by this device");
                }

                // /f and /m always have defaults, so these casts need Val to hold a float and a
                // ushort respectively.
                frequency = (float)options[TracerOptionType.f].Val;
                multiplicity = (ushort)options[TracerOptionType.m].Val;
                overwriteSpecified = options[TracerOptionType.ov] != null;
                extendedOutput = options[TracerOptionType.xo] != null;

                // With /r the stream is an existing file to decode; otherwise the /sf name is
                // where the acquisition will be saved.
                if (options[TracerOptionType.r] != null) {
                    streamFileName = (string)options[TracerOptionType.r].Val;
                } else {
                    streamFileName = (string)options[TracerOptionType.sf].Val;                    
                }

                /* Establish Standard Output Folder*/
                                
                // If output folder was not specified:
                if (options[TracerOptionType.rd] == null) {
                    // Output folder is the same as input one.
                    if (options[TracerOptionType.r] != null) {
                        // Without /rd the results go beside the /r stream file or, when acquiring,
                        // beside the metadata file.
                        OutputFolder = Path.GetDirectoryName(streamFileName);
                    } else {
                        OutputFolder = Path.GetDirectoryName(metadataFileName);
                    }                    
                } else {
                    OutputFolder = (string)options[TracerOptionType.rd].Val;
                }

                // Establish absolute result folder.
                if (!Path.IsPathRooted(OutputFolder)) {
                    // A bare file name has an empty directory part, so "prog.trace.dat" gives the
                    // current directory; other relative folders are joined to it.
                    if (OutputFolder == string.Empty) {
                        OutputFolder = Environment.CurrentDirectory;
                    } else {
                        OutputFolder = Environment.CurrentDirectory + Path.DirectorySeparatorChar + OutputFolder;
                    }
                }

                if (!Directory.Exists(OutputFolder)) {
                    Directory.CreateDirectory(OutputFolder);
                }
                
                // Calculate folder to save properties.
                StringBuilder outputFolderWithPrefixBuilder = new StringBuilder();

                // Add standard output folder.
                outputFolderWithPrefixBuilder.Append(OutputFolder);
                outputFolderWithPrefixBuilder.Append(Path.DirectorySeparatorChar);
                
                // Add date and time
                if (options[TracerOptionType.nodate] == null) {
                    // Without /nodate a "yyyyMMdd_HHmmss_" stamp is added, which gives each run
                    // distinct file names unless two runs start within the same second.
                    DateTime now = DateTime.Now;
                    outputFolderWithPrefixBuilder.AppendFormat("{0}_{1}_", now.ToString("yyyyMMdd"), now.ToString("HHmmss"));
                }

                outputFolderWithPrefix = outputFolderWithPrefixBuilder.ToString();
                // From here DumpLog writes into the output folder. Everything logged so far is
                // still in logContent, so it is saved there as well.
                logFileName = outputFolderWithPrefix + DefaultLogFileName;

                // If result file is not specified:
                if (options[TracerOptionType.on] == null) {
                    // By default the result is the prefixed metadata base name with ".res". A /on
                    // value is used as given, without the prefix.
                    outputFileName = outputFolderWithPrefix + Path.GetFileNameWithoutExtension(metadataFileName) + ".res";
                } else {                    
                    outputFileName = (string)options[TracerOptionType.on].Val;
                }
            } catch(Exception) {
                Log("Unrecognized format of the metadata file : " + metadataFileName);
                Log("Aborting");
                DumpLog();
                Environment.Exit(CommandLineError);
            }

            // Print info about device under test
            Log("Device under test is " + options[TracerOptionType.dev].ValSt);

            // Decode stream from disk file or from hardware.
            if (options[TracerOptionType.r] == null) {
                // Acquisition writes raw data to "<prefix><sf>.tmp"; CloseAcquisition later
                // formats it into "<prefix><sf>", which is then decoded.
                try {
                    // Name of streamfile with prefix.
                    streamFileName = outputFolderWithPrefix + (string)options[TracerOptionType.sf].Val;
                                        
                    // Acquire data from the board.
                    diskBuffer = new BinaryWriter(new FileStream(streamFileName + ".tmp", FileMode.Create));

                    // Board connected or not.
                    bool connect = false;

                    // Check for Icemu board.
                    try {
                        // Board detection works by construction: a constructor that throws means
                        // that board is absent. The COM interface is tried first, then USB, and
                        // the version lines are fixed text.
                        tracerInterface = new ComInterface();
                        connect = true;
                        Log("Icemu tracer board detected");
                        Log("HW version 1.1");
                        Log("FW version 2.0");
                    } catch { connect = false; }

                    // If not found, check for Saturn board.
                    if (!connect) {
                        try {
                            tracerInterface = new UsbInterface();
                            connect = true;
                            Log("Saturn tracer board detected");
                            Log("HW version 1.0");
                        } catch { connect = false; }
                    }

                    // With no board at all the run ends with PartialDecoding (2), not
                    // CommandLineError.
                    if (!connect) {
                        Log("No tracer board was found");
                        DumpLog();
                        Environment.Exit(PartialDecoding);
                    }
                    
                    Log(string.Format("Reading data from port {0}", tracerInterface.PortName));
                    Log("Press 'q' to abort operation at any time");
                    // The disk buffer and completion handler are attached before Acquire, so
                    // completion is handled whenever Acquire raises it.
                    tracerInterface.DiskBuffer = diskBuffer;
                    tracerInterface.AcquisitionComplete += new EventHandler(tracerInterface_AcquisitionComplete);
                    tracerInterface.Acquire();                                        
                } catch (FtException e) {
                    // FtException also carries a Status, which is logged after the message.
                    Log(string.Format("{0}({1})", e.Message, e.Status));
                    DumpLog();
                    Environment.Exit(PartialDecoding);
                } catch (Exception e) {
                    Log(e.Message);
                    DumpLog();
                    Environment.Exit(PartialDecoding);
                }
            } else {
                try {
                    // DecodeAndWrite always ends the process, so when /r is used Application.Run
                    // is never reached.
                    DecodeAndWrite();
                } catch (Exception e) {
                    Log(e.Message);
                    DumpLog();
                    Environment.Exit(PartialDecoding);
                }
            }            
        }
        
        /// <summary>
        /// Never returns normally: it exits with 0 only when the result is Complete, otherwise with
        /// 2. An exception from Decode propagates to the caller, whose catch exits with 2.
        /// </summary>
        private static void DecodeAndWrite() {
            Decode(streamFileName, multiplicity);
            WriteOutput(result, outputFileName, overwriteSpecified);
            // Messagge is the decoder's summary text; it may span several lines, which Log splits.
            Log(result.Messagge);
            DumpLog();
            if (result.Complete) {
                Environment.Exit(DecodingOK);
            } else {
                Environment.Exit(PartialDecoding);
            }
        }

        private static void Decode(string streamFileName, ushort multiplicity) {
            bool v2 = true;

            // Reads the stream file given as the parameter, which is either the /r file or the
            // formatted acquisition file.
            debugStream = new DebugCodesStream(streamFileName, multiplicity, v2, outputFolderWithPrefix);

            Log(string.Format("Decoding content of file {0}", streamFileName));
            LogHwFw(debugStream);
            
            // Check if stop code is received.
            if (!debugStream.StopCodeReceived) {
                // A missing stop code is reported only for target devices that use one; otherwise
                // it is expected.
                if (Tracer.Target.UseStopCode) {
                    Log("Trace operation has been interrupted by the user or due to an internal memory overflow");
                }                
            }

            // Length is the number of clock cycles in the stream; WriteOutput reuses it for column
            // widths.
            Log("Clock cycles acquired in the trace operation: " + debugStream.Length);
            result = tracer.Decode(debugStream, outputFolderWithPrefix);            
        }
        
        // log hardware and firmware features.
        private static void LogHwFw(DebugCodesStream debugStream) {
            // Only logs. For one board type the firmware version is inferred from the stream's
            // compression mode, and HwType values not listed here log nothing.
            switch (debugStream.HwType) {
                case HwTracer.Icemu:
                    Log("Decoding stream recorded from Icemu 1.0 tracer board");
                    Log("Tracer board FW version 2.0");
                    break;

                case HwTracer.Avnet:
                    Log("Decoding stream recorded from Avnet 1.0 tracer board");
                    Log("Tracer board FW version 1.0");
                    break;

                case HwTracer.Saturn:
                    Log("Decoding stream recorded from Saturn 1.0 tracer board");
                    switch (debugStream.Compression) {
                        case TracerCompression.Multiplicity:
                            Log("Tracer board FW version 1.0");
                            break;
                        case TracerCompression.Sequence:
                            Log("Tracer board FW version 2.0");
                            break;
                    }
                    break;

                case HwTracer.Unknown:
                    Log("Decoding stream recorded from Unknown tracer board");
                    break;
            }
        }

        private static void CloseAcquisition() {
            // Closing first flushes the raw data and releases the file, so the .tmp file can be
            // reopened below.
            diskBuffer.Close();
            // FormatData turns the raw .tmp bytes into the text stream file that Decode then
            // reads.
            BinaryReader buf = new BinaryReader(new FileStream(streamFileName + ".tmp", FileMode.Open));
            StreamWriter outFile = new StreamWriter(streamFileName);
            tracerInterface.FormatData(buf, outFile);
            buf.Close();
            outFile.Close();            
        }

        /// <summary>
        /// Completion of a board acquisition: format the raw data, then decode, write and exit.
        /// </summary>
        private void tracerInterface_AcquisitionComplete(object sender, EventArgs e) {
            CloseAcquisition();
            DecodeAndWrite();
        }

        /// <summary>
        /// Makes two passes over the result: one to find the widest cycle count, one to write a row
        /// per path element. Without overwrite the file is appended to after a blank line; with /ov
        /// it is replaced.
        /// </summary>
        private static void WriteOutput(TraceResult result, string outputFileName, bool overwrite) {
            // Rebuilt from the raw arguments for the header; arguments that contained spaces lose
            // their quotes.
            string          cmdline = "AsicTracer.exe";
            string          mnemonic = string.Empty;
            string          microCode = string.Empty;
            long            timeSum = 0;
            int             colFirstWidth = 1;
            uint            nextPower = 10;
            int             indexWidth;
            int             timeWidth;
            StringBuilder   parsedCycles;
            
            foreach (string arg in args) {
                cmdline += " ";
                cmdline += arg;
            }

            // The second StreamWriter argument means append, so it is the opposite of overwrite.
            using (StreamWriter outFile = new StreamWriter(outputFileName, !overwrite)) {                

                if (!overwrite) {
                    outFile.WriteLine();
                }
                
                outFile.WriteLine("// Acquisition performed");
                outFile.WriteLine("// " + DateTime.Now);
                outFile.WriteLine("// Command line");
                outFile.WriteLine("// " + cmdline);
                outFile.WriteLine("// User");
                outFile.WriteLine("// " + Environment.UserName);
                outFile.WriteLine();

                // Number of digits of the longest cycle count.
                result.Reset(outputFolderWithPrefix);
                // nextPower only grows, so colFirstWidth ends as the digit count of the largest
                // Time. For times up to 1234 it passes 10, 100 and 1000, giving width 4.
                while (result.MoveNext()) {
                    while (result.Current.Time >= nextPower) {
                        colFirstWidth++;
                        nextPower *= 10;
                    }
                }

                // Sized from the whole stream. For 12000 cycles at 6 MHz the index width is 5, and
                // the time "2000.00" gives width 7.
                indexWidth = debugStream.Length.ToString().Length;
                timeWidth = (debugStream.Length / frequency).ToString("f2").Length;

                // The extended header is sized to match the data rows. With timeWidth 7, five
                // spaces, "TIME" and six spaces fill the 15 characters taken by "time 2000.00us "
                // in each row. The first column is widened to at least 16 to fit its title.
                if (extendedOutput) {
                    parsedCycles = new StringBuilder();
                    colFirstWidth = Math.Max(colFirstWidth, 16);

                    for (int c = 0; c < (timeWidth + 4) / 2; c++) {
                        parsedCycles.Append(" ");
                    }
                    parsedCycles.Append("TIME");
                    for (int c = 0; c < timeWidth + 4 - (timeWidth + 4) / 2; c++) {
                        parsedCycles.Append(" ");
                    }
                    parsedCycles.Append("| Code Line(hex) |");
                    // Loops whose count is zero or negative append nothing, so no padding is added
                    // in that case.
                    for (int c = 0; c < (colFirstWidth - 14) / 2; c++) {
                        parsedCycles.Append(" ");
                    }
                    parsedCycles.Append(" Num CLK Cycles ");
                    for (int c = 0; c < colFirstWidth - 14 - (colFirstWidth - 4) / 2; c++) {
                        parsedCycles.Append(" ");
                    }
                    parsedCycles.Append("| Microcode");
                    outFile.WriteLine(parsedCycles.ToString());
                }

                // The result must be reset again after the width pass, because that pass consumed
                // it.
                result.Reset(outputFolderWithPrefix);
                while (result.MoveNext()) {
                    PathRawElement pathElement = result.Current;
                    // Finds the debug entry whose index equals the element's micro-program counter
                    // (Upc), taking its label and code text.
                    for (int iter = 0; iter < tracer.TraceData.CodeDebugData.Count; iter++) {
                        if (iter == pathElement.Upc) {
                            InstructionDebugData currDbgData = tracer.TraceData.CodeDebugData[iter];
                            mnemonic = currDbgData.Label;
                            microCode = tracer.TraceData.CodeDebugData[iter].Code;
                            break;
                        }
                    }
                    parsedCycles = new StringBuilder();

                    // Compact layout: "Index " plus the cumulative cycle count, right-aligned to
                    // indexWidth.
                    if (!extendedOutput) {
                        parsedCycles.Append("Index ");
                        for (int c = 0; c < indexWidth - timeSum.ToString().Length; c++) {
                            parsedCycles.Append(' ');
                        }
                        parsedCycles.Append(timeSum);
                        parsedCycles.Append(' ');
                    }
                    
                    parsedCycles.Append("time ");

                    // The time shown is when the element starts: cycles before it divided by MHz,
                    // right-aligned to timeWidth. timeSum 12 at 6 MHz gives "2.00".
                    for (int c = 0; c < timeWidth - ((timeSum / frequency).ToString("f2")).Length; c++) {
                        parsedCycles.Append(' ');
                    }

                    parsedCycles.Append((timeSum / frequency).ToString("f2"));                    

                    if (extendedOutput) {
                        parsedCycles.Append("us |      ");
                        // Extended rows show Upc as three hex digits; 26 prints as "01A".
                        parsedCycles.Append(pathElement.Upc.ToString("X3"));
                        parsedCycles.Append("       |");
                    } else {
                        parsedCycles.Append("us upc ");
                        // Compact rows pad Upc in decimal to four characters; 7 prints as "   7".
                        if (pathElement.Upc < 10) {
                            parsedCycles.Append("   ");
                        } else if (pathElement.Upc < 100) {
                            parsedCycles.Append("  ");
                        } else if (pathElement.Upc < 1000) {
                            parsedCycles.Append(" ");
                        }
                        parsedCycles.Append(pathElement.Upc);
                        parsedCycles.Append(" mul ");
                    }
                    // Time is the number of cycles spent in this element, right-aligned to
                    // colFirstWidth.
                    for (int c = 0; c < colFirstWidth - pathElement.Time.ToString().Length; c++) {
                        parsedCycles.Append(' ');
                    }
                    parsedCycles.Append(pathElement.Time);

                    // Extended rows prefer the microcode text and fall back to the label. Compact
                    // rows show only the label, and extended rows with neither end with " |".
                    if (!string.IsNullOrEmpty(microCode) && extendedOutput) {
                        parsedCycles.Append(" | ");
                        parsedCycles.Append(microCode);
                    } else if (mnemonic != string.Empty) {
                        if (extendedOutput) {
                            parsedCycles.Append(" | ");
                        } else {
                            parsedCycles.Append(" ");
                        }
                        parsedCycles.Append(mnemonic);
                    } else if (extendedOutput) {
                        parsedCycles.Append(" |");
                    }
                    outFile.WriteLine(parsedCycles.ToString());
                    // Added after the row is written, so the next row's index and time are this
                    // row's end. Times 3 then 5 give rows starting at 0 and 3.
                    timeSum += pathElement.Time;
                }
                outFile.Close();
            }
        }

        /// <summary>
        /// Relative names are resolved against the folder that was current at startup. A missing
        /// file is logged and null is returned, without exiting.
        /// </summary>
        private static string ReadFileName(string filename) {
            string filePath = string.Empty;

            if (Path.IsPathRooted(filename)) {
                filePath = filename;
            } else {
                // Relative path.
                filePath = workingFolder + Path.DirectorySeparatorChar + filename;
            }

            if (!File.Exists(filePath)) {
                Log(filePath);
                Log("The specified file name does not exist");
                Log("Aborting");
                return null;
            }

            return filePath;
        }
        
        /// <summary>
        /// Writes to the console and appends a timestamped entry to logContent. Nothing reaches
        /// disk until DumpLog.
        /// </summary>
        public static void Log(string information) {
            // If multi-line string passed, recursively split and log every line.
            if (information.Contains("\n")) {
                // Each line of a multi-line message becomes its own entry with its own timestamp,
                // as with the compiler command message.
                string[] infolines = information.Split(new char[] { '\n' });
                foreach (string line in infolines) {
                    Log(line);
                }
                return;
            }

            Console.WriteLine(information);
            // The first entry has no leading newline; later ones are joined with "\n".
            if (logContent == string.Empty) {
                DateTime now = DateTime.Now;
                logContent = now.ToString() + " : " + information;
            } else {
                logContent = logContent + "\n" + DateTime.Now.ToString() + " : " + information;
            }
        }

        /// <summary>
        /// Rewrites the whole log on each call, so calling it again only extends the saved file.
        /// Failures only print to the console, which lets it run safely just before
        /// Environment.Exit.
        /// </summary>
        public static void DumpLog() {
            try {
                StreamWriter logStream = new StreamWriter(logFileName);
                logStream.Write(logContent);
                logStream.Flush();
                logStream.Close();
            } catch {
                Console.WriteLine("Error: impossible to save the log in " + logFileName);
            }
        }

        /// <summary>
        /// Splits on double quotes and then, outside quotes, on spaces. Segments alternate between
        /// unquoted and quoted, starting with an unquoted one that is empty when the text opens
        /// with a quote.
        /// </summary>
        public static List<string> SplitArgs(string arguments) {
            // False while in an unquoted segment, which is split further on spaces. For a "b c" d
            // the parts "a ", "b c" and " d" give a, b c and d. An unmatched quote makes the rest
            // one quoted segment.
            bool paramAllowed = false;

            List<string> argsList = new List<string>();
            string[] strList = arguments.Trim().Split(new char[] {'\"'});
            string result;
            foreach (string str in strList) {
                result = str.Trim();
                if (paramAllowed) {
                    if (result != string.Empty) {
                        argsList.Add(result);
                    }
                } else {
                    // Splits the untrimmed segment and trims each piece; empty pieces from
                    // repeated spaces are dropped.
                    foreach (string arg in str.Split(new char[] { ' ' })) {
                        result = arg.Trim();
                        if (result != string.Empty) {
                            argsList.Add(result);
                        }
                    }
                }
                // Toggle flag;
                paramAllowed = !paramAllowed;
            }
            
            // Quoted segments are trimmed too, and empty ones such as "" are dropped.
            return argsList;
        }
        #endregion
    }
}
