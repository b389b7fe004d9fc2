/*
 * Runs one compile from the command line. Main parses the options and checks the files they name.
 * It reads device settings from the XML syntax file: maximum code lines, CRC polynomial and an
 * SPI-to-data-RAM table. It then sets the tracer target, builds an AsicAssembler and runs it
 * forward, or in reverse with /r. After assembling, Main checks the longest data RAM access
 * sequence against the limit and writes the report, binary, hex, .t32 and trace outputs, plus
 * ciphered copies when /c is given. The log file, assembler, crc and folders are static fields
 * shared by Main and its helpers, and error paths log a message, close the log and return an exit
 * code.
 */
using AsicSimSuite.AsicAsm;

using AsicSimSuite.TraceLogic;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

namespace AsicSimSuite.AsicCompiler
	{
	/// <summary>
	/// Keeps its state in static fields so the private helpers can reach the log, the assembler and
	/// the culture without parameters; Main is the only entry point.
	/// </summary>
	public class AsicCompiler
		{
		/// <summary>
		/// Used when /s is absent and looked up in the compiler's own folder, not the working
		/// folder.
		/// </summary>
		private const String DefaultSyntaxFileName = "syntax.xml";
		/// <summary>
		/// Used when /l is absent and looked up next to the source file; if it exists it is used as
		/// though /l had named it.
		/// </summary>
		private const String DefaultLabelFileName = "labels.xml";
		private const String logFileName = "log.txt";
		/// <summary>
		/// The help and version files are read from the compiler folder and echoed to the console
		/// and log when /h or /ver is the only argument.
		/// </summary>
		private const String HelpFileName = "help.txt";
		private const String VerFileName = "ver.txt";

		/// <summary>
		/// One 20-hex-digit key per cipher slot, indexed by the /c key number. splitString halves
		/// an entry into two 10-digit parts, and Hex2Bin turns each part into 40 bits, giving the
		/// 80-bit register that FsrLenght requires.
		/// </summary>
		static String[] cipherKeyHex =
			{
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000"
			};

		/// <summary>
		/// Start values laid out like cipherKeyHex; the slot chosen by /c takes its key and its
		/// start value from the same index.
		/// </summary>
		static String[] initValueHex =
			{
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000",
			"00000000000000000000"
			};

		/// <summary>
		/// Bounds the /c key number to 0..9. It is also reused in splitString as the length of each
		/// half of a 20-character entry.
		/// </summary>
		private const Int32 cipherSlotNumber = 10;

		/// <summary>
		/// Main returns one of these as the process exit code.
		/// </summary>
		public const Int32 CompilationOK = 0;
		public const Int32 CommandLineError = 1;
		public const Int32 CompilationNotOK = 2;

		/// <summary>
		/// Bit length that both the key register and the start register must have before ciphering:
		/// two halves of 40 bits each make 80.
		/// </summary>
		private const Int32 FsrLenght = 80;

		private static String compilerFolder; // The folder in which the program resides
		private static String sourceFolder;   // The folder in which the source file resides
		private static String workingFolder;  // The folder in which the program starts
		/// <summary>
		/// Set once in Main and used by Hex2Bin when it parses hex digits; other classes can read
		/// it through EnglishCulture.
		/// </summary>
		private static CultureInfo englishCulture;
		/// <summary>
		/// Null until Main opens it. LogWrite checks for null, so console output works before the
		/// file exists.
		/// </summary>
		private static StreamWriter logFile;
		/// <summary>
		/// Built only after the syntax file has been read, because its constructor needs that file
		/// and the maximum code line count found in it.
		/// </summary>
		private static AsicAssembler assembler;

		/// <summary>
		/// Written only when forward-mode output files are produced, so Crc keeps its default of
		/// zero after /r, /mem or an early exit.
		/// </summary>
		private static UInt32 crc;

		/// <summary>
		/// Filled from the syntax file's spi2line table. It stays null when that table is missing,
		/// and then /spi leaves dataRamSequenceLimit at its default.
		/// </summary>
		static List<Duple<Single, UInt32>> spiFreqToDramLimit;

		public static CultureInfo EnglishCulture
			{
			get
				{
				return englishCulture;
				}
			}

		public static AsicAssembler Assembler
			{
			get
				{
				return AsicCompiler.assembler;
				}
			}

		public static UInt32 Crc
			{
			get
				{
				return AsicCompiler.crc;
				}
			}

        public static String LogFileName
            {
            get
                {
                // Builds a per-user folder under the application data folder and creates it on
                // demand. Because this getter can create a directory, each read has that side
                // effect; Main reads it once.
                String logDir =
                    Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData)
                    + Path.DirectorySeparatorChar + "PscSimulator";

                if (Directory.Exists(logDir) == false)
                    { Directory.CreateDirectory(logDir); }

                return logDir + Path.DirectorySeparatorChar + logFileName;
                }
            }

		/// <summary>
		/// Overwrites slots 0, 1, 2 and 9 of both tables, while the other slots keep their
		/// initializer strings. Main calls it first so that the slot picked later by /c already
		/// holds these values.
		/// </summary>
		private static void SetCipher()
			{

			cipherKeyHex[0] = "00000000000000000000"; // 0 phasing - field - battery, set 1
			cipherKeyHex[1] = "00000000000000000000"; // 1 phasing - field - battery, set 2
			cipherKeyHex[2] = "00000000000000000000"; // 2 phasing - field - battery, set 3

			cipherKeyHex[cipherSlotNumber - 1] = "00000000000000000000"; // 9 smart unit

			initValueHex[0] = "00000000000000000000";

			initValueHex[1] = "00000000000000000000";

			initValueHex[2] = "00000000000000000000";

			initValueHex[cipherSlotNumber - 1] = "00000000000000000000";

			}

		[STAThread]
		public static Int32 Main(string[] args)
			{

			SetCipher();

			DateTime currentDateTime;
			currentDateTime = DateTime.Now;

			englishCulture = new CultureInfo("es-ES"); // We need this culture from now on
			workingFolder = Environment.CurrentDirectory;
			compilerFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// A StreamWriter opened on a path truncates the file, so each run starts a fresh log.
			logFile = new StreamWriter(LogFileName);

			LogWriteLine(currentDateTime.ToString());
			LogWrite("\n");
			// The version printed comes from the assembly that contains AsicAssembler, not from
			// this executable.
			LogWriteLine("Asic Compiler " + Assembly.GetAssembly(typeof(AsicAssembler)).GetName().Version);

			String syntaxFileName = String.Empty;  // The option -s is not specified
			String sourceFileName = String.Empty;  // The source file is not specified
			String labelFileName = String.Empty;  // The option -l is not specified

			// Slot 1 is also set later when the default label file is found, so one flag decides
			// whether Run gets a label file.
			Boolean[] oneTimeOptions = new Boolean[8]; // options: -s -l -c -h -fs/-ss/-as -o -ver

			// Set when a positional argument is accepted as the source file and then used as the
			// "source seen" flag. /l checks it because a relative label path is resolved against
			// sourceFolder, which exists only after the source has been parsed.
			Boolean md5sumProvided = false;

			// Stays -1 unless /c parses a valid slot; it is read only when oneTimeOptions[2] is
			// true.
			Int32 keyNumber = -1;

			Boolean calculateMem = true;
			Boolean reversePolishNotation = false;
			Boolean oldNonIdealCode = false; // CRC and cipher are calculated with the oldest algorithms
			Boolean lastFiveCharMustBeZero = false; // /dl option is used
			Boolean setSpiDramLimit = false; // /spi option is used
			// /dl overwrites this value directly, while /spi replaces it later from the syntax
			// file's table.
			UInt32 dataRamSequenceLimit = 4; // 0 for no limit
			Single spiFrequency = 12; // MHz
			SyntaxHelpType syntaxHelpType = SyntaxHelpType.Full;

			List<String> definedSymbols = new List<String>();
			List<String> parsedArgs = new List<String>();

			foreach (String arg in args)
				{ parsedArgs.Add(arg); }

			// An explicit enumerator lets an option consume the next argument as its value by
			// calling MoveNext inside the switch.
			IEnumerator<String> argEnumerator = parsedArgs.GetEnumerator();

			while (argEnumerator.MoveNext())
				{

				// Option names are matched case-insensitively, but values are taken from Current
				// with their case kept.
				String lowerCaseArg = argEnumerator.Current.ToLower();

				switch (lowerCaseArg)
					{

					// A relative syntax file path is resolved against the compiler folder, not the
					// working folder.
					case "/s":
					case "-s":

						if (oneTimeOptions[0] == true)
							{
							LogWriteLine("/s option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/s option is specified, but no syntax File name is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (Path.IsPathRooted(argEnumerator.Current))
							{
							syntaxFileName = argEnumerator.Current;
							}
						else
							{
							syntaxFileName = compilerFolder + Path.DirectorySeparatorChar + argEnumerator.Current;
							}

						if (!File.Exists(syntaxFileName))
							{
							LogWriteLine(syntaxFileName);
							LogWriteLine("The specified syntax file name does not exist");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[0] = true;
							continue;
							}

					// /l is accepted only after the source file argument, and a relative label
					// path is joined to the source file's folder.
					case "/l":
					case "-l":

						if (oneTimeOptions[1] == true)
							{
							LogWriteLine("/l option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (md5sumProvided == false)
							{
							LogWriteLine("Source file is not specified");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/l option is specified, but no label File name is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (Path.IsPathRooted(argEnumerator.Current))
							{
							labelFileName = argEnumerator.Current;
							}
						else
							{
							labelFileName = sourceFolder + Path.DirectorySeparatorChar + argEnumerator.Current;
							}

						if (!File.Exists(labelFileName))
							{
							LogWriteLine(labelFileName);
							LogWriteLine("The specified important label file name does not exist");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[1] = true;
							continue;
							}

					// The key number must parse as an integer in 0..cipherSlotNumber-1: "3" is
					// accepted, while "10" or "-1" aborts with a range message.
					case "/c":
					case "-c":
						if (oneTimeOptions[2] == true)
							{
							LogWriteLine("/c option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/c option is specified, but no cipher id is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (Int32.TryParse(argEnumerator.Current, out keyNumber) == false)
							{
							LogWriteLine("Cipher id format not identified");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}

						if (keyNumber < 0 || keyNumber >= cipherSlotNumber)
							{
							LogWriteLine("Cipher id is out of range. Acceptable range is 0 "
								+ (cipherSlotNumber - 1).ToString());
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}

						oneTimeOptions[2] = true;
						continue;

					// Only a flag is set here. The check that /h stands alone happens after the
					// loop, once every argument has been counted.
					case "/h":
					case "-h":
						if (oneTimeOptions[3] == true)
							{
							LogWriteLine("/h option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[3] = true;
							continue;
							}
					// /d can repeat; each occurrence adds one symbol, and all of them are defined
					// on the assembler before it runs.
					case "/d":
						if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/d option is specified, but no symbol name is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							definedSymbols.Add(argEnumerator.Current);
							}
						continue;
					// Repeats the /d case for the dash form, so the two branches must be changed
					// together.
					case "-d":
						if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/d option is specified, but no symbol name is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							definedSymbols.Add(argEnumerator.Current);
							}
						continue;


					// /fs, /ss and /as share slot 4, so only one of them may appear. The chosen
					// help type answers argument errors without the interactive key prompt.
					case "/fs":
					case "-fs":
						if ((oneTimeOptions[4] == true))
							{
							LogWriteLine("/fs,/ss,/as option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[4] = true;
							syntaxHelpType = SyntaxHelpType.Full;
							continue;
							}

					case "/ss":
					case "-ss":

						if ((oneTimeOptions[4] == true))
							{
							LogWriteLine("/fs,/ss,/as option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[4] = true;
							syntaxHelpType = SyntaxHelpType.Short;
							continue;
							}

					case "/as":
					case "-as":
						if ((oneTimeOptions[4] == true))
							{
							LogWriteLine("/fs,/ss,/as option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[4] = true;
							syntaxHelpType = SyntaxHelpType.Arguments;
							continue;
							}

					// Selects CRC32Old and CipherOld instead of CRC32 and Cipher when the outputs
					// are written.
					case "/o":
					case "-o":
						if (oneTimeOptions[5] == true)
							{
							LogWriteLine("/o option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[5] = true;
							oldNonIdealCode = true;
							continue;
							}

					case "/ver":
					case "-ver":
						if (oneTimeOptions[6] == true)
							{
							LogWriteLine("/ver option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							oneTimeOptions[6] = true;
							continue;
							}

					// /dl sets the data RAM limit directly and cannot be combined with /spi; the
					// flag tracks whether /dl was used. A value of 0 disables the later check.
					case "/dl":
					case "-dl":
						if (lastFiveCharMustBeZero == true)
							{
							LogWriteLine("/dl option is used more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (setSpiDramLimit == true)
							{
							LogWriteLine("/dl and /spi options cannot be used together");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/dl option is specified, but no data ram access limit is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (UInt32.TryParse(argEnumerator.Current, out dataRamSequenceLimit) == false)
							{
							LogWriteLine("/dl option is specified, but the limit in not expressed as an unsigned integer number");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							lastFiveCharMustBeZero = true;
							continue;
							}

					// The frequency is parsed with the invariant culture, so "12.5" works on any
					// locale. Negative values are rejected, and the value is turned into a data
					// RAM limit once the syntax file's table has been read.
					case "/spi":
					case "-spi":
						if (setSpiDramLimit == true)
							{
							LogWriteLine("/spi option is used more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (lastFiveCharMustBeZero == true)
							{
							LogWriteLine("/dl and /spi options cannot be used together");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (argEnumerator.MoveNext() == false)
							{
							LogWriteLine("/spi option is specified, but no SPI frequency is provided");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (Single.TryParse(argEnumerator.Current, NumberStyles.Float, CultureInfo.InvariantCulture, out spiFrequency) == false)
							{
							LogWriteLine("/spi option is specified, but the limit in not expressed as a number");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else if (spiFrequency < 0)
							{
							LogWriteLine("/spi option is specified, but the limit in not expressed as a non-negative number");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							setSpiDramLimit = true;
							continue;
							}

					// The flag starts true and /mem clears it, which both disables writing every
					// output file and lets a second /mem be detected.
					case "/mem":
					case "-mem":
						if (calculateMem == false)
							{
							LogWriteLine("/mem option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							calculateMem = false;
							continue;
							}

					// Reverse mode calls assembler.Reverse instead of Run and writes a de-compiled
					// source file instead of the normal outputs.
					case "/r":
					case "-r":
						if (reversePolishNotation == true)
							{
							LogWriteLine("/r option is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							reversePolishNotation = true;
							continue;
							}

					// Any argument that is not a known option is taken as the source file, so an
					// unknown option such as "-x" is treated as a file name and fails the
					// existence check.
					default:
						if (md5sumProvided == true)
							{
							LogWriteLine("the source file is specified more than once");
							LogWriteLine("Aborting");
							logFile.Close();
							return CommandLineError;
							}
						else
							{
							// A rooted path supplies its own folder, while a relative one is
							// joined to the working folder, and that folder becomes sourceFolder.
							if (Path.IsPathRooted(argEnumerator.Current))
								{
								sourceFileName = argEnumerator.Current;
								sourceFolder = Path.GetDirectoryName(sourceFileName);
								}
							else
								{
								sourceFileName = workingFolder + Path.DirectorySeparatorChar + argEnumerator.Current;
								sourceFolder = workingFolder;
								}

							if (!File.Exists(sourceFileName))
								{
								LogWriteLine(sourceFileName);
								LogWriteLine("The specified source file name does not exist");
								LogWriteLine("Aborting");
								logFile.Close();
								logFile.Close();
								return CommandLineError;
								}

							md5sumProvided = true;
							continue;

							}
					}
				}

			// Counts the raw arguments, so /h or /ver must be the only argument: "prog.asm /h"
			// gives 2 and is rejected.
			Int32 argNumber = args.Length;

			if (oneTimeOptions[3] == true) // -h option/s
				{
				if (argNumber == 1)
					{
					StreamReader hFile;
					hFile = new StreamReader(compilerFolder + Path.DirectorySeparatorChar + HelpFileName);
					LogWrite(hFile.ReadToEnd());
					hFile.Close();
					hFile.Dispose();
					logFile.Close();
					return CompilationOK;
					}
				else
					{
					LogWriteLine("No other options must be specified when /h is used");
					LogWriteLine("Aborting");
					logFile.Close();
					return CommandLineError;
					}
				}

			if (oneTimeOptions[6] == true) // -ver option/s
				{
				if (argNumber == 1)
					{
					StreamReader vFile;
					vFile = new StreamReader(compilerFolder + Path.DirectorySeparatorChar + VerFileName);
					LogWrite(vFile.ReadToEnd());
					vFile.Close();
					vFile.Dispose();
					logFile.Close();
					return CompilationOK;
					}
				else
					{
					LogWriteLine("No other options must be specified when /ver is used");
					LogWriteLine("Aborting");
					logFile.Close();
					return CommandLineError;
					}
				}

			// Reached only when no positional argument was given, for example when only options
			// such as /c 3 were passed.
			if (md5sumProvided == false)
				{
				LogWriteLine("The name of the source file is not specified");
				LogWriteLine("Aborting");
				logFile.Close();
				return CommandLineError;
				}

			if (!File.Exists(sourceFileName))
				{
				LogWriteLine("The source file (" + sourceFileName + ") does not exist");
				LogWriteLine("Aborting");
				logFile.Close();
				return CommandLineError;
				}

			LogWriteLine(String.Format("Compiling code from file {0}", sourceFileName));

			// The default syntax file must exist in the compiler folder, otherwise the run ends
			// before any XML is read.
			if (oneTimeOptions[0] == false) // /s is not specified
				{
				syntaxFileName = compilerFolder + Path.DirectorySeparatorChar + DefaultSyntaxFileName;

				if (!File.Exists(syntaxFileName))
					{
					LogWriteLine(syntaxFileName);
					LogWriteLine("No syntax file specified and default one does not exist");
					LogWriteLine("Aborting");
					logFile.Close();
					return CommandLineError;
					}
				}

			LogWriteLine(String.Format("Asic instruction set from file {0}", syntaxFileName));

			// At this point we are sure that all important folders have a well defined value

			if (oneTimeOptions[1]) // /l is specified
				{ LogWriteLine(String.Format("Report position of labels listed in file {0}", labelFileName)); }
			else
				{
				// The default label file is looked for next to the source. If it is found, slot 1
				// is set so that Run receives it, as though /l had been given.
				labelFileName = sourceFolder + Path.DirectorySeparatorChar + DefaultLabelFileName;

				if (File.Exists(labelFileName))
					{
					LogWriteLine(String.Format("Report position of labels listed in file {0}", labelFileName));
					oneTimeOptions[1] = true;
					}
				}

			if (oneTimeOptions[2]) // /c is specified
				{
				LogWriteLine(String.Format("Using key number {0} to cipher the code", keyNumber));
				}

			if (oneTimeOptions[5]) // /o is specified
				{
				LogWriteLine("Using old CRC and cipher algorithms");
				}

			Int32 maxCodeLines = -1;
			String deviceName = String.Empty;

			UInt32 crcPoly = 0;

			// Retrieve some information about the target device
			XmlDocument deviceDescriptionFile = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the syntax file are not
			// fetched while it loads.
			deviceDescriptionFile.XmlResolver = null;

			// A file that is not well-formed XML ends the run with CommandLineError.
			try
				{
				deviceDescriptionFile.Load(syntaxFileName);
				}
			catch
				{
				LogWriteLine("The syntax file format has not been identified");
				LogWriteLine("Aborting");
				logFile.Close();
				return CommandLineError;
				}

			try
				{
				// Version and date are read from attributes of the root element. Missing
				// attributes only produce a log line.
				LogWriteLine(String.Format("Syntax file version {0} of {1}",
					deviceDescriptionFile.DocumentElement.Attributes["syntaxVer"].Value,
					deviceDescriptionFile.DocumentElement.Attributes["releaseDate"].Value));
				}
			catch
				{
				LogWriteLine("syntax file version unknown");
				}

			// Only children of an AsicData element under the root are read. If none is present,
			// maxCodeLines stays -1, crcPoly stays 0 and the SPI table stays null.
			foreach (XmlNode levelOneChild in deviceDescriptionFile.DocumentElement.ChildNodes)
				{
				if (levelOneChild.LocalName == "AsicData")
					{
					foreach (XmlNode levelTwoChild in levelOneChild.ChildNodes)
						{
						switch (levelTwoChild.LocalName)
							{
							case "DeviceName":
								deviceName = levelTwoChild.InnerText;
								continue;

							// A non-integer MaxCodeLines aborts with CompilationNotOK, unlike the
							// command line checks above.
							case "MaxCodeLines":
								if (!Int32.TryParse(levelTwoChild.InnerText, out maxCodeLines))
									{
									LogWriteLine("The syntax file format has not been identified");
									LogWriteLine("Aborting");
									logFile.Close();
									return CompilationNotOK;
									}
								continue;

							// Parsed with the default integer style, so the polynomial must be
							// written in decimal; a hex form such as "0x..." fails and aborts.
							case "CrcPoly":
								if (!UInt32.TryParse(levelTwoChild.InnerText, out crcPoly))
									{
									LogWriteLine("The syntax file format has not been identified");
									LogWriteLine("Aborting");
									logFile.Close();
									return CompilationNotOK;
									}
								continue;

							case "Convtable":
								// Only the table named spi2line is read. Its rows come from the
								// Combination nodes of the first Parameter child, as innumber
								// (invariant culture) and outnumber pairs.
								if (levelTwoChild.Attributes["name"].Value == "spi2line")
									{
									spiFreqToDramLimit = new List<Duple<Single, UInt32>>();
									foreach (XmlNode levelThreeChild in levelTwoChild.ChildNodes)
										{
										if (levelThreeChild.LocalName == "Parameter")
											{
											foreach (XmlNode levelFourChild in levelThreeChild.ChildNodes)
												{
												if (levelFourChild.LocalName == "Combination")
													{
													spiFreqToDramLimit.Add(
														new Duple<Single, UInt32>(
															Single.Parse(levelFourChild.Attributes["innumber"].Value, CultureInfo.InvariantCulture),
															UInt32.Parse(levelFourChild.Attributes["outnumber"].Value))
														);
													}
												}

											// Stops after the first Parameter, so any later
											// Parameter elements in the same table are ignored.
											break;
											}
										}
									}

								break;

							default:
								continue;
							}
						// This is reached only after a Convtable node, because the break there
						// leaves the switch while every other case continues. The SPI limit is
						// computed once the spi2line table has been read.
						if (setSpiDramLimit == true && spiFreqToDramLimit != null)
							{
							// A result of 0 means no row has an Input above the requested
							// frequency, so the frequency is unsupported. The message shows the
							// largest Input so the user can see the ceiling.
							dataRamSequenceLimit = TranslateSpiFreqToDramLimit(spiFreqToDramLimit, spiFrequency);
							if (dataRamSequenceLimit == 0)
								{
								LogWriteLine(String.Format("SPI frequency non supported: Max is {0} MHz, required is {1} MHz",
									MaxSpiFrequency(spiFreqToDramLimit).ToString(), spiFrequency.ToString()));
								LogWriteLine("Aborting");
								logFile.Close();
								return CompilationNotOK;
								}
							}
						} // Second level of syntax file

					} // Found AsicData
				} // First level of syntax file

			// Drops the parsed document; SetTraceTarget and the assembler constructor load the
			// syntax file again themselves.
			deviceDescriptionFile = null;

			// At this point we know the target device and set the tracer

			try
				{
				// The global tracer target is set from the device name before the assembler is
				// constructed and run.
				SetTraceTarget(syntaxFileName);
				// Any exception from the constructor or from defining a /d symbol is logged and
				// ends the run with CompilationNotOK.
				assembler = new AsicAssembler(syntaxFileName, maxCodeLines);

				foreach (String symbol in definedSymbols)
					{
					assembler.DefineSymbol(symbol);
					}
				}
			catch (Exception ex)
				{
				LogWriteLine(ex.Message);
				logFile.Close();
				return CompilationNotOK;
				}

			try
				{
				// Run gets the label file whenever slot 1 is set, whether by /l or by finding the
				// default label file.
				if (reversePolishNotation == false)
					{
					if (oneTimeOptions[1]) // labelFile is requested
						{ assembler.Run(sourceFileName, labelFileName); }
					else
						{ assembler.Run(sourceFileName); }
					}
				else
					{
					assembler.Reverse(sourceFileName);
					}

				}
			catch (Exception error)
				{

				// The exception types are compared exactly, so a subclass of any of these types
				// falls through to the generic message branch.
				if (error.GetType() == typeof(AssemblingException))
					{
					AssemblingException parsedError = (AssemblingException)error;
					LogWriteLine();
					LogWriteLine("Error at line " + parsedError.TextLineNumber
						+ ": ");
					LogWriteLine("(" + parsedError.Line + ")");
					LogWriteLine(parsedError.Message);
					LogWriteLine();
					}
				else if (error.GetType() == typeof(CommandUnknownException))
					{
					CommandUnknownException parsedError = (CommandUnknownException)error;
					LogWriteLine();
					LogWriteLine("Unknown command " + parsedError.UnknownCommandName + " at line "
						+ parsedError.TextLineNumber + " (Code line "
						+ parsedError.CodeLineNumber + "): ");
					LogWriteLine("(" + parsedError.Line + ")");
					LogWriteLine();
					}
				else if (error.GetType() == typeof(IncorrectArgumentException))
					{
					IncorrectArgumentException parsedError = (IncorrectArgumentException)error;
					LogWriteLine();
					LogWriteLine("Argument number " + parsedError.ArgumentNumber + " ("
						+ parsedError.IncorrectArgumentName + ") at line "
						+ parsedError.TextLineNumber + " (Code line "
						+ parsedError.CodeLineNumber + ") has an incorrect value: ");
					LogWriteLine("(" + parsedError.Line + ")");
					LogWriteLine(parsedError.Message);

					// With no /fs, /ss or /as given, the user is prompted and Console.ReadKey
					// blocks until a key is pressed. f, s or a, in either case, picks the help
					// type, and any other key skips it.
					if (oneTimeOptions[4] == false)
						{
						LogWriteLine("Press appropriate key for command syntax "
							+ "(Full/Short/Argument), enter to skip\n");
						Char key = Console.ReadKey().KeyChar;

						if ((key == 'f') | (key == 'F'))
							{
							LogWriteLine("Correct syntax is:");
							LogWriteLine(assembler.CodeSyntax(parsedError.Line,
								SyntaxHelpType.Full));
							LogWriteLine();
							}
						else if ((key == 's') | (key == 'S'))
							{
							LogWriteLine("Correct syntax is:");
							LogWriteLine(assembler.CodeSyntax(parsedError.Line,
								SyntaxHelpType.Short));
							LogWriteLine();
							}
						else if ((key == 'a') | (key == 'A'))
							{
							LogWriteLine("Correct syntax is:");
							LogWriteLine(assembler.CodeSyntax(parsedError.Line,
								SyntaxHelpType.Arguments, (Int32)parsedError.ArgumentNumber));
							LogWriteLine();
							}
						}
					else
						{
						// A help type chosen on the command line is printed directly, so no prompt
						// appears.
						LogWriteLine("Correct syntax is:");
						switch (syntaxHelpType)
							{
							case SyntaxHelpType.Full:
								LogWriteLine(assembler.CodeSyntax(parsedError.Line,
									SyntaxHelpType.Full));
								break;

							case SyntaxHelpType.Short:
								LogWriteLine(assembler.CodeSyntax(parsedError.Line,
									SyntaxHelpType.Short));
								break;

							case SyntaxHelpType.Arguments:
								LogWriteLine(assembler.CodeSyntax(parsedError.Line,
									SyntaxHelpType.Arguments, (Int32)parsedError.ArgumentNumber));
								break;
							}
						LogWriteLine();
						}
					}
				else if (error.GetType() == typeof(IncorrectArgumentNumberException))
					{
					IncorrectArgumentNumberException parsedError = (IncorrectArgumentNumberException)error;
					LogWriteLine();
					LogWriteLine("Command " + parsedError.CommandOfTheLine.commandName
						+ " at line "
						+ parsedError.TextLineNumber + " (Code line "
						+ parsedError.CodeLineNumber + ") needs "
						+ parsedError.CommandOfTheLine.visibleArgumentNumber.ToString()
						+ " arguments.");
					LogWriteLine("The command line provides " + parsedError.ArgumentNumber +
						" arguments.");
					LogWriteLine("(" + parsedError.Line + ")");
					LogWriteLine(parsedError.Message);

					// Help for a single argument does not fit a wrong argument count, so a
					// preselected /as is treated like no choice and the prompt offers only Full or
					// Short.
					if (oneTimeOptions[4] == false || syntaxHelpType == SyntaxHelpType.Arguments)
						{
						LogWriteLine("Press appropriate key for command syntax "
							+ "(Full/Short), enter to skip\n");
						Char key = Console.ReadKey().KeyChar;

						if ((key == 'f') | (key == 'F'))
							{
							LogWriteLine("Correct syntax is:");
							LogWriteLine(assembler.CodeSyntax(parsedError.Line,
								SyntaxHelpType.Full));
							LogWriteLine();
							}
						else if ((key == 's') | (key == 'S'))
							{
							LogWriteLine("Correct syntax is:");
							LogWriteLine(assembler.CodeSyntax(parsedError.Line,
								SyntaxHelpType.Short));
							LogWriteLine();
							}
						}
					else
						{
						LogWriteLine("Correct syntax is:");
						switch (syntaxHelpType)
							{
							case SyntaxHelpType.Full:
								LogWriteLine(assembler.CodeSyntax(parsedError.Line,
									SyntaxHelpType.Full));
								break;

							case SyntaxHelpType.Short:
								LogWriteLine(assembler.CodeSyntax(parsedError.Line,
									SyntaxHelpType.Short));
								break;
							}
						LogWriteLine();
						}
					}
				else if (error.GetType() == typeof(OutOfBoundsRelativeAddressException))
					{
					OutOfBoundsRelativeAddressException parsedError = (OutOfBoundsRelativeAddressException)error;
					LogWriteLine();
					LogWriteLine("Argument " + parsedError.ArgumentNumber + " at line "
						+ parsedError.TextLineNumber + " (Code line "
						+ parsedError.CodeLineNumber + ") has an incorrect value: ");
					LogWriteLine("(" + parsedError.Line + ")");
					LogWriteLine(parsedError.Message);
					LogWriteLine();
					}
				else
					{
					LogWriteLine();
					LogWriteLine(error.Message);
					LogWriteLine();
					}
				// Every assembling failure, whatever its type, closes the log and returns
				// CompilationNotOK after its message.
				logFile.Close();
				return CompilationNotOK;
				}

			// A limit of 0 disables the check. With a limit of 4 and a longest sequence of 6, the
			// run aborts and reports where that sequence starts.
			if (assembler.LongestDataRamAccess > dataRamSequenceLimit &&
				dataRamSequenceLimit != 0)
				{
				LogWriteLine("Error: sequence of data ram accesses is longer than maximum allowed value:");
				LogWriteLine(String.Format("Maximum is {0}, actual is {1}",
					dataRamSequenceLimit, assembler.LongestDataRamAccess));
				LogWriteLine(String.Format("Starting at line {0} (code line {1})",
					assembler.LongestDataRamSequenceText, assembler.LongestDataRamSequenceCode));
				LogWriteLine("Aborting");
				logFile.Close();
				return CommandLineError;
				}

			// Creation of output files
			String repFileName;
			StreamWriter tempFile;
			String xmlFileName;

			try
				{
				// With /mem no output file of either mode is written, but the assembling and the
				// data RAM check above still run.
				if (calculateMem == true)
					{
					if (reversePolishNotation == false)
						{
						// Report file (additional information about the processed code):
						repFileName = Path.ChangeExtension(sourceFileName, ".rep");
						tempFile = new StreamWriter(repFileName, false, Encoding.ASCII);

						// Writes in the same folder as rep
						xmlFileName = Path.ChangeExtension(sourceFileName, ".xml");
						XmlDocument X_Report = new XmlDocument();
						XmlElement xmlNode = X_Report.CreateElement("Report");
						X_Report.AppendChild(xmlNode);

						// The polynomial read from the syntax file drives the CRC, and the result
						// is kept in the static crc for the Crc property.
						if (oldNonIdealCode == true)
							{ crc = assembler.CRC32Old(crcPoly); }
						else
							{ crc = assembler.CRC32(crcPoly); }

						tempFile.WriteLine("CRC32 hex");
						tempFile.WriteLine(crc.ToString("X8"));

						xmlNode = X_Report.CreateElement("CRC32hex");
						xmlNode.InnerText = crc.ToString("X8");
						X_Report.FirstChild.AppendChild(xmlNode);

						tempFile.WriteLine("CRC32 bin");
						xmlNode = X_Report.CreateElement("CRC32bin");
						xmlNode.InnerText = String.Empty;
						// Each pass takes the top bit with a right shift of 31 and then shifts
						// left, so the bits come out most significant first. The .rep file breaks
						// the line after the 16th bit, so 0x80000001 gives "1000000000000000" and
						// "0000000000000001", while the XML holds all 32 digits in one string.
						UInt32 numeric_value = crc;
						for (Int32 i = 0; i < 32; i++)
							{
							UInt64 digit = numeric_value >> 31;
							numeric_value <<= 1;
							tempFile.Write(digit.ToString());
							xmlNode.InnerText += digit.ToString();
							if (i == 15)
								{
								tempFile.Write("\n");
								}
							}

						X_Report.FirstChild.AppendChild(xmlNode);

						tempFile.WriteLine();

						// ImportantLabels is appended third, after CRC32hex and CRC32bin, which is
						// why ChildNodes[2] below finds it; adding an element before it would
						// shift that index.
						xmlNode = X_Report.CreateElement("ImportantLabels");
						X_Report.FirstChild.AppendChild(xmlNode);
						foreach (Label importantLabel in assembler.ImportantLabels)
							{
							xmlNode = X_Report.CreateElement("Label");
							X_Report.FirstChild.ChildNodes[2].AppendChild(xmlNode);
							// Keeps the Label element so that its Name and Line children can be
							// attached after xmlNode is reused.
							XmlNode tempNode = xmlNode;
							xmlNode = X_Report.CreateElement("Name");
							xmlNode.InnerText = importantLabel.LabelName;
							tempNode.AppendChild(xmlNode);
							xmlNode = X_Report.CreateElement("Line");
							xmlNode.InnerText = importantLabel.LabelLineNumber.ToString();
							tempNode.AppendChild(xmlNode);
							tempFile.WriteLine("The label " + importantLabel.LabelName +
								" is at code line: " + importantLabel.LabelLineNumber.ToString());
							}

						tempFile.WriteLine();

						tempFile.WriteLine("Code width Hex");
						// The code width is the number of BinOutput lines, in four hex digits: 300
						// lines give "012C".
						tempFile.WriteLine(assembler.BinOutput.Count.ToString("X4"));

						xmlNode = X_Report.CreateElement("CodeWidthHex");
						xmlNode.InnerText = assembler.BinOutput.Count.ToString("X4");
						X_Report.FirstChild.AppendChild(xmlNode);

						tempFile.WriteLine("Code width Dec");
						tempFile.WriteLine(assembler.BinOutput.Count.ToString());

						xmlNode = X_Report.CreateElement("CodeWidthDec");
						xmlNode.InnerText = assembler.BinOutput.Count.ToString();
						X_Report.FirstChild.AppendChild(xmlNode);

						tempFile.WriteLine();

						tempFile.WriteLine("Longest Sequence of Data RAM Access");
						tempFile.WriteLine(assembler.LongestDataRamAccess.ToString());

						xmlNode = X_Report.CreateElement("LongestDataRamAccess");
						xmlNode.InnerText = assembler.LongestDataRamAccess.ToString();
						X_Report.FirstChild.AppendChild(xmlNode);

						// The XML report is saved before the .rep writer is closed, and both files
						// sit next to the source.
						X_Report.Save(xmlFileName);

						tempFile.Close();
						tempFile.Dispose();
						LogWriteLine("Writing report file:");
						LogWriteLine(repFileName);

						// Binary File (machine code in binary format, one command per line ending with \n)
						repFileName = Path.ChangeExtension(sourceFileName, ".bin");
						tempFile = new StreamWriter(repFileName, false, Encoding.ASCII);

						foreach (String binaryCode in assembler.BinOutput)
							{ tempFile.WriteLine(binaryCode); }

						tempFile.Close();
						tempFile.Dispose();
						LogWriteLine("Writing binary file:");
						LogWriteLine(repFileName);

						// Binary + Hex File (machine code in Hex format, array arrangement)
						repFileName = Path.ChangeExtension(sourceFileName, ".hex");
						tempFile = new StreamWriter(repFileName, false, Encoding.Default);
						// The folder path is split on backslashes, and a header is written only
						// when there are at least five parts. The last five folder names fill the
						// header fields: for C:\a\b\c\d\e the fields take a.b, c, d and e,
						// followed by the current date and user name.
						String temp = Path.GetDirectoryName(Path.GetFullPath(sourceFileName));
						String[] splitDir = temp.Split('\\');
						Int32 dirCount = splitDir.Length;

						if (dirCount >= 5)
							{
							tempFile.Write("/*\n");
							tempFile.Write("   Application: " + splitDir[dirCount - 5] + "." + splitDir[dirCount - 4] + "\n");
							tempFile.Write("   MGS ID: " + splitDir[dirCount - 3] + "\n");
							tempFile.Write("   Version: " + splitDir[dirCount - 2] + "\n");
							tempFile.Write("   Canale: " + splitDir[dirCount - 1] + "\n");
							tempFile.Write("   Date: " + DateTime.Now.ToLongDateString() + "\n");
							tempFile.Write("   Author: " + Environment.UserName + "\n");
							tempFile.Write("*/\n");
							}

						// Writes NumberOfCompiledLines entries as C-style "0x.." items, with
						// commas between them and none after the last. A newline follows every
						// eighth entry, so 10 entries give one line of 8 and one of 2.
						for (Int32 i = 0; i < assembler.NumberOfCompiledLines; i++)
							{
							String hexString = assembler.HexOutput[i];

							if (i == assembler.NumberOfCompiledLines - 1)
								{
								tempFile.Write("0x" + hexString);
								}
							else
								{
								tempFile.Write("0x" + hexString + ", ");
								}

							if (i % 8 == 7)
								{
								tempFile.Write("\n");
								}
							}

						tempFile.Close();
						tempFile.Dispose();
						LogWriteLine("Writing hexadecimal file:");
						LogWriteLine(repFileName);

						// Trace32 File (Tracing proprietary format)
						repFileName = Path.ChangeExtension(sourceFileName, ".t32");
						BinaryWriter toTrace32;

						// FileMode.Create overwrites any existing file, and the assembler's byte
						// list is written as raw bytes with no header.
						toTrace32 = new BinaryWriter(new FileStream(repFileName, FileMode.Create));
						byte[] bytesToTrace32 = assembler.Trace32Output.ToArray();
						toTrace32.Write(bytesToTrace32);
						toTrace32.Close();
						LogWriteLine("Writing Trace 32 file:");
						LogWriteLine(repFileName);

						// Cipher
						if (oneTimeOptions[2] == true)
							{
							String fsrIn = String.Empty;
							String fsrOut = String.Empty;

							String[] parametersIn = new String[2];
							String[] parametersOut = new String[2];
							String[] keyIn = new String[2];
							String[] keyOut = new String[2];

							// splitString halves each 20-character entry into two 10-character
							// parts. Hex2Bin turns each part into exactly 40 binary digits, since
							// 10 hex digits are 40 bits, and the halves are joined into 80-bit
							// strings.
							parametersIn = splitString(initValueHex[keyNumber]);
							keyIn = splitString(cipherKeyHex[keyNumber]);

							// Int64.MaxValue as the upper bound leaves only negative values to be
							// rejected, and 10 hex digits always fit in a positive Int64.
							parametersOut[0] = Hex2Bin(parametersIn[0], Int64.MaxValue, 40);
							parametersOut[1] = Hex2Bin(parametersIn[1], Int64.MaxValue, 40);
							keyOut[0] = Hex2Bin(keyIn[0], Int64.MaxValue, 40);
							keyOut[1] = Hex2Bin(keyIn[1], Int64.MaxValue, 40);

							fsrIn = parametersOut[0] + parametersOut[1];
							fsrOut = keyOut[0] + keyOut[1];

							// Both register strings must be 80 characters long; otherwise nothing
							// ciphered is written and the run ends with CompilationNotOK.
							if ((fsrOut.Length == FsrLenght) & (fsrIn.Length == FsrLenght))
								{

								// The key string is passed first and the start string second, to
								// CipherOld with /o and to Cipher otherwise.
								if (oldNonIdealCode == true)
									{
									assembler.CipherOld(fsrOut, fsrIn, FsrLenght);
									}
								else
									{
									assembler.Cipher(fsrOut, fsrIn, FsrLenght);
									}

								// Binary File (machine code in binary format, one command per line ending with \n)
								repFileName = Path.ChangeExtension(sourceFileName, "cip.bin");
								tempFile = new StreamWriter(repFileName, false, Encoding.ASCII);

								foreach (String binaryCode in assembler.CipBinOutput)
									{ tempFile.WriteLine(binaryCode); }

								tempFile.Close();
								tempFile.Dispose();
								LogWriteLine("Writing ciphered binary file:");
								LogWriteLine(repFileName);

								// Binary + Hex File (machine code in Hex format, array arrangement)
								repFileName = Path.ChangeExtension(sourceFileName, "cip.hex");
								tempFile = new StreamWriter(repFileName, false, Encoding.Default);
								// The header is rebuilt from the source folder exactly as for the
								// plain hex file.
								temp = Path.GetDirectoryName(Path.GetFullPath(sourceFileName));
								splitDir = temp.Split('\\');
								dirCount = splitDir.Length;

								if (dirCount >= 5)
									{
									tempFile.Write("/*\n");
									tempFile.Write("   Application: " + splitDir[dirCount - 5] + "." + splitDir[dirCount - 4] + "\n");
									tempFile.Write("   MGS ID: " + splitDir[dirCount - 3] + "\n");
									tempFile.Write("   Version: " + splitDir[dirCount - 2] + "\n");
									tempFile.Write("   Canale: " + splitDir[dirCount - 1] + "\n");
									tempFile.Write("   Date: " + DateTime.Now.ToLongDateString() + "\n");
									tempFile.Write("   Author: " + Environment.UserName + "\n");
									tempFile.Write("*/\n");
									}

								// The item count comes from NumberOfCompiledLines, the same count
								// used for the plain hex file, but the entries are taken from
								// CipHexOutput.
								for (Int32 i = 0; i < assembler.NumberOfCompiledLines; i++)
									{
									String hexString = assembler.CipHexOutput[i];

									if (i == assembler.NumberOfCompiledLines - 1)
										{
										tempFile.Write("0x" + hexString);
										}
									else
										{
										tempFile.Write("0x" + hexString + ", ");
										}

									if (i % 8 == 7)
										{
										tempFile.Write("\n");
										}
									}

								tempFile.Close();
								tempFile.Dispose();
								LogWriteLine("Writing ciphered hexadecimal file:");
								LogWriteLine(repFileName);

								// Trace32 File (Tracing proprietary format)
								repFileName = Path.ChangeExtension(sourceFileName, "cip.t32");
								BinaryWriter toTrace32C;

								toTrace32C = new BinaryWriter(new FileStream(repFileName, FileMode.Create));
								byte[] bytesToTrace32C = assembler.CipTrace32Output.ToArray();
								toTrace32C.Write(bytesToTrace32C);

								toTrace32C.Close();
								LogWriteLine("Writing ciphered Trace 32 file:");
								LogWriteLine(repFileName);
								}
							else
								{
								LogWriteLine("Asic Compiler Cipher key is corrupted");
								LogWriteLine("Aborting");
								logFile.Close();
								return CompilationNotOK;
								}
							}

						// Trace metadata is written in every forward-mode run with output, after
						// the optional cipher step, as "prog.trace.dat".
						repFileName = Path.ChangeExtension(sourceFileName, ".trace.dat");
						FileStream traceDataStream = new FileStream(repFileName, FileMode.Create);
						assembler.TraceData.SaveToFile(traceDataStream);
						traceDataStream.Close();
						LogWriteLine("Writing Trace metadata:");
						LogWriteLine(repFileName);
						}
					else
						{
						// Source file (source code de-compiled from binary format, one command per line ending with \n)
						repFileName = Path.ChangeExtension(sourceFileName, ".decomp.mgs");
						tempFile = new StreamWriter(repFileName, false, Encoding.ASCII);

						foreach (String sourceCode in assembler.SourceOutput)
							{ tempFile.WriteLine(sourceCode); }

						tempFile.Close();
						tempFile.Dispose();
						LogWriteLine("Writing de-compiled source file:");
						LogWriteLine(repFileName);
						}
					}
				}
			catch (Exception error)
				{
				LogWriteLine(error.Message);
				logFile.Close();
				return CompilationNotOK;
				}

			logFile.Close();
			return CompilationOK;
			}

		/// <summary>
		/// Returns the largest Input in the table, or 0 for an empty table; it is used only in the
		/// unsupported-frequency message.
		/// </summary>
		private static Single MaxSpiFrequency(List<Duple<Single, UInt32>> spiFreqToDramLimit)
			{
			Single result = 0;
			foreach (Duple<Single, uint> duple in spiFreqToDramLimit)
				{ if (duple.Input > result) { result = duple.Input; } }
			return result;
			}

		/// <summary>
		/// Picks the Output of the band spiFreq falls in: the row with the smallest Input strictly
		/// above spiFreq. With rows (10,6), (20,4) and (30,2) and spiFreq 12, rows 20 and 30
		/// qualify and the result is 4. A frequency equal to a row's Input does not match that row.
		/// </summary>
		private static UInt32 TranslateSpiFreqToDramLimit(List<Duple<Single, UInt32>> spiFreqToDramLimit, Single spiFreq)
			{
			// Start at the maximum so any matching row replaces the result.
			UInt32 result = uint.MaxValue;
			// Tracks the smallest qualifying Input seen so far, so the row order in the table does
			// not matter.
			Single bandInput = Single.MaxValue;

			foreach (Duple<Single, UInt32> pair in spiFreqToDramLimit)
				{
				if (spiFreq < pair.Input && pair.Input < bandInput)
					{ result = pair.Output; bandInput = pair.Input; }
				}

			// A result still at uint.MaxValue means no row qualified, and it is mapped to 0, which
			// Main treats as an unsupported frequency.
			if (result == uint.MaxValue)
				{ return 0; }
			else
				{ return result; }
			}

		/// <summary>
		/// Loads the syntax file again and takes the last DeviceName found under AsicData, falling
		/// back to the built-in default name. The name is mapped onto one of two TargetDevice
		/// values, and unknown names get the same value as the default.
		/// </summary>
		static void SetTraceTarget(String syntaxFileName)
			{
			XmlDocument syntaxDocument = new XmlDocument();
			syntaxDocument.XmlResolver = null;
			syntaxDocument.Load(syntaxFileName);
			String deviceName = "eMGS625";

			foreach (XmlNode deviceNode in syntaxDocument.DocumentElement.ChildNodes)
				{
				if (deviceNode.LocalName == "AsicData")
					{
					foreach (XmlNode deviceAttribute in deviceNode.ChildNodes)
						{ if (deviceAttribute.LocalName == "DeviceName") { deviceName = deviceAttribute.InnerText; } }
					}
				}

			TargetDevice device;

			switch (deviceName)
				{
				case "eMGS625":
					device = TargetDevice.eMGS;
					break;

				case "eMGS3325":
					device = TargetDevice.MSU;
					break;

				case "eMGS (PC900685AE)":
					device = TargetDevice.eMGS;
					break;

				case "eMGSmaxi":
					device = TargetDevice.MSU;
					break;

				default:
					device = TargetDevice.eMGS;
					break;
				}

			// Tracer.Target is static, so this setting applies to all tracing for the rest of the
			// process.
			Tracer.Target = new DeviceSpecs(device);
			}

		/// <summary>
		/// Returns the first and second halves of a 20-character string: "AAAAAAAAAABBBBBBBBBB"
		/// gives "AAAAAAAAAA" and "BBBBBBBBBB". The holding arrays are sized by cipherSlotNumber,
		/// so the layout assumes halves of 10 characters.
		/// </summary>
		private static String[] splitString(String inputString)
			{
			Char[] aux = new Char[20];

			Char[] reg1 = new Char[cipherSlotNumber];
			Char[] reg2 = new Char[cipherSlotNumber];

			String[] auxiliayPair = new String[2];

			aux = inputString.ToCharArray();

			for (Int32 i = 0; i < (aux.Length / 2); i++)
				{
				reg1[i] = aux[i];
				reg2[i] = aux[i + (aux.Length / 2)];
				}

			// Both pair entries start as null, and += on a null string concatenates as though it
			// were empty, so each half is built one character at a time.
			foreach (Char c in reg1)
				{ auxiliayPair[0] += c.ToString(); }

			foreach (Char c in reg2)
				{ auxiliayPair[1] += c.ToString(); }

			return auxiliayPair;
			}

		/// <summary>
		/// Parses input as hex with no "0x" prefix and rejects values below 0 or above maxValue. It
		/// then emits exactly numBit binary digits, taking the lowest bit first and prepending it,
		/// so the result reads most significant first. "A" with 8 bits gives "00001010", leading
		/// zeros pad short values, and bits above numBit are dropped.
		/// </summary>
		private static string Hex2Bin(String input, Int64 maxValue, Int32 numBit)
			{

			Int64 x;

			try
				{
				x = Int64.Parse(input, NumberStyles.HexNumber, englishCulture);
				}
			catch
				{ throw new GenericException("Argument not valid : format unknown"); }

			String bin = String.Empty;
			Int64 remainder;

			if ((x < 0) | (x > maxValue))
				{ throw new GenericException("Argument not valid : value out of limits (0-" + maxValue.ToString() + ")"); }

			for (Int32 i = 0; i < numBit; i++)
				{
				x = Math.DivRem(x, 2, out remainder);
				if (remainder == 0)
					{ bin = "0" + bin; }
				else
					{ bin = "1" + bin; }
				}

			return bin;
			}

		/// <summary>
		/// Writes to the console every time and to the log once it is open. A write after
		/// logFile.Close would throw, so each exit path closes the log immediately before
		/// returning.
		/// </summary>
		private static void LogWrite(String text)
			{
			Console.Write(text);
			if (logFile != null)
				{ logFile.Write(text); }
			}

		/// <summary>
		/// Appends "\n" rather than Environment.NewLine, so the console and the log get the same
		/// line endings on every platform.
		/// </summary>
		private static void LogWriteLine(String text)
			{ LogWrite(text + "\n"); }

		private static void LogWriteLine()
			{ LogWrite("\n"); }
		}
	}
