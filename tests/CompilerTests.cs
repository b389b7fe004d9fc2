/*
 * Runs the microcode compiler's Main in-process on sources written into a temporary folder, then
 * checks the files it writes, its console messages and its exit code. Each test instance gets its
 * own folder, holding the dram.def that the shared program includes, and Dispose deletes it.
 * Compile swaps Console.Out for a StringWriter around the call so that messages can be matched.
 * The syntax file and the help and version texts come from the compiler project's data folder,
 * found by climbing up from the test's base directory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AsicSimSuite.AsicAsm;
using AsicSimSuite.TraceLogic;
using Xunit;

// The microcode compiler (AsicCompiler.Main with the AsicSimSuite.AsicAsm assembler), called in-process as the tracer does.
public class CompilerTests : IDisposable
{
    /// <summary>
    /// Gives seven code lines, numbered from 0: start 0, load 1, loop 2, wait 3, jmpr 4, finish 5,
    /// jmpf 6. The include, the comment line and the trailing comments produce no code, so ldjr1
    /// finish carries 5 and jmpr loop carries 2 - 4 = -2.
    /// </summary>
    const string Program =
        "#include \"dram.def\";\n" +
        "* test program *\n" +
        "start:  ldjr1 finish;            * absolute label\n" +
        "        load Ipeak dac_sssc _ofs;\n" +
        "loop:   cwer finish tc1 row1;\n" +
        "        wait row1;\n" +
        "        jmpr loop;               * relative label, -2\n" +
        "finish: stos off off off;\n" +
        "        jmpf jr1;\n";

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh folder; the "N" format
    /// writes the GUID as 32 hex digits with no separators.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "compilertest" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Static initializers run in text order, so dataDir is set before syntax is built from it.
    /// </summary>
    static readonly string dataDir = FindDataDir();
    static readonly string syntax = Path.Combine(dataDir, "syntax.xml");

    public CompilerTests()
    {
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "dram.def"), "#define Ipeak 1;\n");
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Climbs parent folders from the test's base directory until one holds the
    /// AsicSimSuite.AsicCompiler project folder.
    /// </summary>
    static string FindDataDir()
    {
        string d = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(d, "AsicSimSuite.AsicCompiler")))
            d = Path.GetDirectoryName(d);
        return Path.Combine(d, "AsicSimSuite.AsicCompiler", "data");
    }

    string Source(string name, string text)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>
    /// Returns Main's exit code. The finally block restores the real console and fills output even
    /// when Main throws, so later tests do not keep writing into this capture.
    /// </summary>
    static int Compile(out string output, params string[] args)
    {
        TextWriter console = Console.Out;
        StringWriter capture = new StringWriter();
        // Console.Out is process-wide, so this swap holds only because the assembly attribute
        // stops tests from overlapping.
        Console.SetOut(capture);
        try
        {
            return AsicSimSuite.AsicCompiler.AsicCompiler.Main(args);
        }
        finally
        {
            Console.SetOut(console);
            output = capture.ToString();
        }
    }

    static int Compile(params string[] args)
    {
        string output;
        return Compile(out output, args);
    }

    [Fact]
    public void CompileWritesAllOutputsWithLabelsIncludesAndDefinesResolved()
    {
        string src = Source("prog.psc", Program);
        Assert.Equal(0, Compile(src, "/s", syntax));

        string[] bin = File.ReadAllLines(Path.ChangeExtension(src, ".bin"));
        Assert.Equal(7, bin.Length);
        Assert.Equal("1001010000000101", bin[0]);   // ldjr1 + line 5
        // The relative offset is stored as a 5-bit two's complement field: -2 & 31 = 30, which is
        // binary 11110.
        Assert.Equal("1010000100011110", bin[4]);   // jmpr + (-2 & 31)
        Assert.StartsWith("0111000000", bin[1]);    // load + data RAM address 1 from dram.def
        Assert.Equal(7, File.ReadAllText(Path.ChangeExtension(src, ".hex")).Split(',').Length);
        // The .t32 image is 2048 bytes whatever the program length, although this program has only
        // 7 words.
        Assert.Equal(2 * 1024, new FileInfo(Path.ChangeExtension(src, ".t32")).Length);
        Assert.Contains("<CodeWidthDec>7</CodeWidthDec>", File.ReadAllText(Path.ChangeExtension(src, ".xml")));
        Assert.Contains("Longest Sequence of Data RAM Access", File.ReadAllText(Path.ChangeExtension(src, ".rep")));
        using (FileStream trace = File.OpenRead(Path.ChangeExtension(src, ".trace.dat")))
        {
            List<InstructionDebugData> data = new TraceMetaData(trace).CodeDebugData;
            Assert.Equal(7, data.Count);
            Assert.Equal("finish", data[5].Label);
            Assert.Equal(2, data[4].Destination[(int)TracerCodeObjectData.ForkedPath]);
        }
    }

    [Fact]
    public void CipherWritesCipheredImagesAndOldAlgorithmsDiffer()
    {
        string src = Source("prog.psc", Program);
        Assert.Equal(0, Compile(src, "/s", syntax, "/c", "3"));
        Assert.Equal(7, File.ReadAllLines(Path.ChangeExtension(src, ".cip.bin")).Length);
        Assert.Equal(7, File.ReadAllText(Path.ChangeExtension(src, ".cip.hex")).Split(',').Length);
        Assert.Equal(2 * 1024, new FileInfo(Path.ChangeExtension(src, ".cip.t32")).Length);
        string crc = File.ReadAllText(Path.ChangeExtension(src, ".xml"));

        // /o selects the old cipher algorithm, and the .xml it writes differs from the one the
        // default algorithm wrote.
        Assert.Equal(0, Compile(src, "/s", syntax, "/c", "3", "/o"));
        Assert.NotEqual(crc, File.ReadAllText(Path.ChangeExtension(src, ".xml")));

        // The key tables are zeros; a key given here shows that the key stream reaches the words.
        AsicAssembler assembler = new AsicAssembler(syntax, 1024);
        assembler.Run(src);
        // An 80-character key with a 1 at each end and an 80-character init of all ones, matching
        // the length 80 passed to both ciphers.
        string key = "1" + new string('0', 78) + "1", init = new string('1', 80);
        assembler.Cipher(key, init, 80);
        // Takes a copy before CipherOld runs, so the comparison does not depend on whether
        // CipherOld refills the same list.
        List<string> ciphered = new List<string>(assembler.CipBinOutput);
        Assert.NotEqual(assembler.BinOutput, ciphered);
        assembler.CipherOld(key, init, 80);
        Assert.NotEqual(ciphered, assembler.CipBinOutput);
    }

    [Fact]
    public void DefinedSymbolsSelectConditionalCode()
    {
        string src = Source("cond.psc", "#ifdef FAST\n stos on on on;\n#else\n stos off off off;\n#endif\n");
        // Both the slash and the dash forms of the define option are accepted.
        Assert.Equal(0, Compile(src, "/s", syntax, "/d", "FAST", "-d", "OTHER"));
        string fast = File.ReadAllText(Path.ChangeExtension(src, ".bin"));
        Assert.Equal(0, Compile(src, "/s", syntax));
        Assert.NotEqual(fast, File.ReadAllText(Path.ChangeExtension(src, ".bin")));
    }

    [Fact]
    public void ImportantLabelsFromLabelsFileAreReported()
    {
        string src = Source("prog.psc", Program);
        Source("labels.xml", "<Labels><Channel1><uc0_Entrypoint>start</uc0_Entrypoint><uc0_SwInterruptAddress/></Channel1>" +
            "<Channel2><uc0_Entrypoint>elsewhere</uc0_Entrypoint></Channel2></Labels>");
        // No /l is given, so the labels come from labels.xml beside the source; the Channel2 label
        // elsewhere names no label in the program, yet the compile still succeeds.
        Assert.Equal(0, Compile(src, "/s", syntax));   // labels.xml beside the source is taken
        Assert.Contains("The label start is at code line: 0", File.ReadAllText(Path.ChangeExtension(src, ".rep")));

        Source("mine.xml", "<Labels><Channel1><uc1_Entrypoint>finish</uc1_Entrypoint></Channel1><Channel2/></Labels>");
        Assert.Equal(0, Compile(src, "/s", syntax, "/l", "mine.xml"));
        string xml = File.ReadAllText(Path.ChangeExtension(src, ".xml"));
        Assert.Contains("<Name>finish</Name>", xml);
        Assert.Contains("<Line>5</Line>", xml);
        Assert.DoesNotContain("start", xml);
    }

    [Fact]
    public void SourceErrorsExitTwoWithMessageAndSyntaxHelp()
    {
        string output;
        // "of" is not a value the second argument accepts. /fs adds the full help with the
        // description and the allowed values, while /ss below adds only the syntax line.
        Assert.Equal(2, Compile(out output, Source("e1.psc", "stos on of off;\n"), "/s", syntax, "/fs"));
        Assert.Contains("Argument number 2 (of) at line 1", output);
        Assert.Contains("Description : Sets the state of the three shortcut outputs", output);
        Assert.Contains("keep", output);

        Assert.Equal(2, Compile(out output, Source("e2.psc", "jmpr 1 2;\n"), "/s", syntax, "/ss"));
        Assert.Contains("needs 1 arguments", output);
        Assert.Contains("Syntax : jmpr label;", output);

        Assert.Equal(2, Compile(out output, Source("e3.psc", "foo;\n"), "/s", syntax));
        Assert.Contains("Unknown command foo at line 1", output);

        Assert.Equal(2, Compile(out output, Source("e4.psc", "far: rfs;\n" + string.Concat(Enumerable.Repeat(" rfs;\n", 16)) + " jmpr far;\n"), "/s", syntax));
        Assert.Contains("Argument 1 at line 18", output);
    }

    [Fact]
    public void DataRamLimitIsCheckedAndMemWritesNothing()
    {
        string src = Source("ram.psc", " load 1 r0 ofs;\n load 2 r1 ofs;\n load 3 r2 ofs;\n rfs;\n");
        string output;
        // The three loads use three data RAM entries. With /dl 2 the compiler exits with 1 and
        // writes no .bin.
        Assert.Equal(1, Compile(out output, src, "/s", syntax, "/dl", "2"));
        Assert.Contains("Maximum is 2, actual is 3", output);
        Assert.False(File.Exists(Path.ChangeExtension(src, ".bin")));
        // /mem exits with 0 but still writes no .bin.
        Assert.Equal(0, Compile(src, "/s", syntax, "/mem"));
        Assert.False(File.Exists(Path.ChangeExtension(src, ".bin")));
        // 20 MHz is rejected with exit 2.
        Assert.Equal(2, Compile(out output, src, "/s", syntax, "/spi", "20"));
        Assert.Contains("SPI frequency non supported", output);
        Assert.Equal(0, Compile(src, "/s", syntax, "/dl", "3"));
    }

    [Fact]
    public void SpiFrequencyAndSyntaxFileAreReadWhateverTheCultureAndLayout()
    {
        // An XML declaration before the root and another table before spi2line.
        string other = Source("syntax.xml", "<?xml version=\"1.0\"?>\n" + File.ReadAllText(syntax).Replace("<Convtable name=\"spi2line\">",
            "<Convtable name=\"other\"><Parameter><Combination innumber=\"1\" outnumber=\"1\"/></Parameter></Convtable><Convtable name=\"spi2line\">"));
        string src = Source("ram.psc", " load 1 r0 ofs;\n load 2 r1 ofs;\n load 3 r2 ofs;\n load 4 r3 ofs;\n load 5 r4 ofs;\n");
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        // Italian culture uses a comma as the decimal separator, so reading "12.5" with the thread
        // culture would not give 12.5; the expected limit of 4 shows the value is read
        // independently of culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
        try
        {
            string output;
            // Five loads against a limit of 4 at 12.5 MHz give exit 1, even with the XML
            // declaration and the extra table placed ahead of spi2line.
            Assert.Equal(1, Compile(out output, src, "/s", other, "/spi", "12.5"));
            Assert.Contains("Maximum is 4, actual is 5", output);
            Assert.Contains("Syntax file version 1.0", output);
            // 7 MHz falls in the band up to 10 MHz, whose limit is 6.
            Assert.Equal(0, Compile(src, "/s", other, "/spi", "7"));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }

    [Fact]
    public void ReverseDisassemblesBinaryBackToSource()
    {
        string src = Source("prog.psc", Program);
        Assert.Equal(0, Compile(src, "/s", syntax));
        string bin = Path.ChangeExtension(src, ".bin");
        string first = File.ReadAllText(bin);
        Assert.Equal(0, Compile(bin, "/r", "/s", syntax));
        string decomp = Path.Combine(dir, "prog.decomp.mgs");
        // Label names do not come back: the relative jump appears as its raw field, 30, written as
        // 1Eh.
        Assert.Contains("jmpr 1Eh;", File.ReadAllText(decomp));
        File.Copy(decomp, Path.Combine(dir, "again.psc"));
        Assert.Equal(0, Compile(Path.Combine(dir, "again.psc"), "/s", syntax));
        Assert.Equal(first, File.ReadAllText(Path.Combine(dir, "again.bin")));
    }

    [Fact]
    public void ReverseKeepsNextLinePast255AndReadsSevenBitFields()
    {
        // A minimal syntax: tsu is nine zero opcode bits with a value at offset 9, and nxt is a 1
        // bit, seven fixed zeros and a next-line field from offset 8.
        string mini = Source("mini.xml", "<Mini syntaxVer=\"0\" releaseDate=\"0\"><AsicData/><Instructions>" +
            "<Instruction name=\"tsu\" opcode=\"000000000\" parameters=\"1\" fullName=\"t\"><Syntax>t</Syntax>" +
            "<Parameter type=\"dorh2_1\" offset=\"9\" argumentName=\"v\"><Syntax>v</Syntax></Parameter></Instruction>" +
            "<Instruction name=\"nxt\" opcode=\"1\" parameters=\"2\" fullName=\"n\"><Syntax>n</Syntax>" +
            "<Parameter type=\"always\" offset=\"1\" alwaysBits=\"0000000\"/>" +
            "<Parameter type=\"nextline\" offset=\"8\" argumentName=\"n\"><Syntax>n</Syntax></Parameter></Instruction>" +
            "</Instructions></Mini>");
        string src = Source("m.psc", "tsu 5;\n" + string.Concat(Enumerable.Repeat("nxt;\n", 300)));
        Assert.Equal(0, Compile(src, "/s", mini));
        Assert.Equal(0, Compile(Path.ChangeExtension(src, ".bin"), "/r", "/s", mini));
        string[] decomp = File.ReadAllLines(Path.Combine(dir, "m.decomp.mgs"));
        Assert.Equal(301, decomp.Length);
        Assert.Equal("tsu 05h;", decomp[0]);
    }

    [Fact]
    public void HelpVersionAndCommandLineErrors()
    {
        string exeDir = Path.GetDirectoryName(typeof(AsicSimSuite.AsicCompiler.AsicCompiler).Assembly.Location);
        Dictionary<string, byte[]> kept = new Dictionary<string, byte[]>();
        foreach (string name in new[] { "help.txt", "ver.txt" })
        {
            // Copies the data folder's file beside the compiler assembly, keeping any file already
            // there (null when there is none) so the finally block can restore it or delete the
            // copy.
            string target = Path.Combine(exeDir, name);
            kept[target] = File.Exists(target) ? File.ReadAllBytes(target) : null;
            File.Copy(Path.Combine(dataDir, name), target, true);
        }
        try
        {
            string output;
            Assert.Equal(0, Compile(out output, "/h"));
            Assert.Contains("/spi <MHz>", output);
            Assert.Equal(0, Compile(out output, "-VER"));
            Assert.Contains(File.ReadAllText(Path.Combine(dataDir, "ver.txt")), output);
        }
        finally
        {
            foreach (KeyValuePair<string, byte[]> file in kept)
                if (file.Value == null) File.Delete(file.Key); else File.WriteAllBytes(file.Key, file.Value);
        }

        string src = Source("prog.psc", Program), message;
        // /h must stand alone; adding a source gives exit 1.
        Assert.Equal(1, Compile(out message, "/h", src));
        Assert.Contains("No other options must be specified when /h is used", message);
        Assert.Equal(1, Compile(out message, src, "/s", syntax, "/c", "12"));
        Assert.Contains("Cipher id is out of range", message);
        // The source path comes after the options rather than first, and the compiler reports that
        // no source file was given.
        Assert.Equal(1, Compile(out message, "/l", "labels.xml", src));
        Assert.Contains("Source file is not specified", message);
        // /x is not a known option and is taken as a second source file name.
        Assert.Equal(1, Compile(out message, src, "/s", syntax, "/x"));
        Assert.Contains("the source file is specified more than once", message);
    }
}
