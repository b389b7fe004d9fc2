using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using AsicSimSuite.TraceLogic;
using Xunit;

// The tracer program (AsicTracer.exe, started as a process: it ends with Environment.Exit) and the
// stream and decode rules of the trace library (AsicSimSuite.TraceLogic) it rests on.
public class TracerTests : IDisposable
{
    // A mixed-case folder: the tracer must keep the case of the paths it is given.
    readonly string dir = Path.Combine(Path.GetTempPath(), "TracerTest" + Guid.NewGuid().ToString("N"));
    // The test assembly may run from a shadow copy: its code base is where it was built.
    static readonly string testBin = Path.GetDirectoryName(new Uri(typeof(TracerTests).Assembly.CodeBase).LocalPath);
    static readonly string root = FindRoot();

    // Lines 0-4: ldjr1 3 / jmpf jr1 / stoc / wait rows 1+2 / jmpr -3.
    static readonly string[] Program = { "start: ldjr1 3", "jmpf jr1", "stoc on sssc", "loop: wait row12", "jmpr 1dh" };

    // Sync, then 0->1, 1->jr1=3, wait forked 3x, wait exit 1 (/w1 2), 2->3, wait exit 2 (/w2 4), 4->1, 1->3, stop (/st).
    static readonly string Stream = Multiplicity(3, "10 5 10x4 5 5 6 10 10 12");

    public TracerTests()
    {
        Directory.CreateDirectory(dir);
    }

    public void Dispose()
    {
        Directory.Delete(dir, true);
    }

    static string FindRoot()
    {
        string d = testBin;
        while (!Directory.Exists(Path.Combine(d, "AsicSimSuite.AsicTracer")))
            d = Path.GetDirectoryName(d);
        return d;
    }

    // Multiplicity format: "c" is a 5-bit token (bit 4 clear), "cxN" is c with bit 4 set and an n-bit count;
    // bits go out lowest first, four per hex digit.
    static string Multiplicity(int n, string tokens)
    {
        List<int> bits = new List<int>();
        foreach (string token in tokens.Split(' '))
        {
            string[] part = token.Split('x');
            int value = int.Parse(part[0]), width = 5;
            if (part.Length > 1) { value |= 16 | int.Parse(part[1]) << 5; width += n; }
            for (int i = 0; i < width; i++) bits.Add(value >> i & 1);
        }
        StringBuilder hex = new StringBuilder();
        for (int i = 0; i < bits.Count; i += 4)
            hex.Append(bits.Skip(i).Take(4).Select((b, j) => b << j).Sum().ToString("X"));
        return hex.ToString();
    }

    string Write(string name, string text)
    {
        string path = Path.Combine(dir, name);
        File.WriteAllText(path, text);
        return path;
    }

    // The metadata the compiler would write, built and saved by the trace library.
    string WriteMetadata()
    {
        Tracer.Target = new DeviceSpecs(TargetDevice.MC33816);
        List<string[]> lines = Program.Select(l => l.Split(':').Last().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
        TraceMetaData metadata = new TraceMetaData(lines, new[] { "start", "loop" }, new[] { 0, 3 }, Program.ToList());
        string path = Path.Combine(dir, "prog.trace.dat");
        using (FileStream file = new FileStream(path, FileMode.Create))
            metadata.SaveToFile(file);
        return path;
    }

    int Run(out string output, Dictionary<string, string> environment, params string[] args)
    {
        string exe = Path.Combine(root, "AsicSimSuite.AsicTracer", "bin",
            Path.GetFileName(Path.GetDirectoryName(testBin)), "net48", "AsicTracer.exe");
        bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
        ProcessStartInfo info = new ProcessStartInfo(unix ? "mono" : exe,
            (unix ? "\"" + exe + "\" " : "") + string.Join(" ", args.Select(a => "\"" + a + "\"")));
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.RedirectStandardError = true;
        info.WorkingDirectory = dir;
        info.EnvironmentVariables.Remove("ASICTRACER_COM_CAPTURE");
        info.EnvironmentVariables.Remove("ASICTRACER_USB_CAPTURE");
        if (environment != null)
            foreach (KeyValuePair<string, string> pair in environment)
                info.EnvironmentVariables[pair.Key] = pair.Value;
        using (Process process = Process.Start(info))
        {
            var error = process.StandardError.ReadToEndAsync();
            output = process.StandardOutput.ReadToEnd();
            Assert.True(process.WaitForExit(60000), "tracer did not end");
            output += error.Result;
            return process.ExitCode;
        }
    }

    int Run(out string output, params string[] args)
    {
        return Run(out output, null, args);
    }

    string Out(string name)
    {
        return File.ReadAllText(Path.Combine(dir, "out", name));
    }

    [Fact]
    public void ReplayDecodesTheStreamIntoResultsPathCodesAndLog()
    {
        WriteMetadata();
        Write("stream.dat", Stream);
        string output;
        Assert.Equal(0, Run(out output, "prog.trace.dat", "/r", "stream.dat", "/t", "0", "/st", "2", "/m", "3",
            "/w1", "2", "/w2", "0x0004", "/rd", "out", "/nodate"));
        // The stop code (12) on a 5-entry device goes to the stop point.
        Assert.Equal("0 X 1|1 X 1|3 X 4|2 X 1|3 X 1|4 X 1|1 X 1|3 X 1|2 X 1", string.Join("|", Out("path.txt").Trim().Split('\n')));
        Assert.StartsWith("5 X 1", Out("codes.dat"));
        Assert.Contains("Index  2 time 0.33us upc    3 mul 4 loop", Out("prog.trace.res"));
        Assert.Contains("Decoding operation complete", Out("trace.log"));

        // A stream file that is not there ends the replay as a partial decode, with the reason logged.
        Assert.Equal(2, Run(out output, "prog.trace.dat", "/r", "missing.dat", "/t", "0", "/st", "2", "/rd", "out", "/nodate"));
        Assert.Contains("missing.dat", Out("trace.log"));
    }

    [Fact]
    public void CompileFirstPassesTheSymbolAndReadsTheMetadataBesideABareSourceName()
    {
        File.Copy(Path.Combine(root, "AsicSimSuite.AsicCompiler", "data", "syntax.xml"), Path.Combine(dir, "syntax.xml"));
        // Without the symbol line 4 is missing and the decode stops there.
        Write("src.psc", "start:  ldjr1 loop;\nagain:  jmpf jr1;\n        stoc on sssc;\nloop:   wait row12;\n#ifdef back\n        jmpr again;\n#endif\n");
        Write("stream.dat", Stream);
        string output;
        Assert.Equal(0, Run(out output, "src.psc", "/s", Path.Combine(dir, "syntax.xml"), "/def", "back", "/r", "stream.dat",
            "/t", "0", "/st", "2", "/m", "3", "/w1", "2", "/w2", "4", "/rd", "out", "/nodate", "/xo"));
        Assert.Contains("Microcode metadata read from src.trace.dat", output);
        Assert.Contains("|      004       |               1 | jmpr again;", Out("src.trace.res"));
    }

    [Fact]
    public void RecordTakesTheBoardCaptureIntoTheStreamFileOrEndsWithoutABoard()
    {
        // A full path first, as the main window's Trace button passes it.
        string metadata = WriteMetadata();
        string output;
        Assert.Equal(2, Run(out output, metadata, "/t", "0", "/st", "2", "/rd", "out", "/nodate"));
        Assert.Contains("No tracer board was found", output);

        // The board sends the header (Icemu board, Multiplicity) and the hex digits; line breaks are dropped.
        string capture = Write("capture.txt", "_00 " + Stream.Substring(0, 5) + "\n" + Stream.Substring(5) + "\n");
        Assert.Equal(0, Run(out output, new Dictionary<string, string> { { "ASICTRACER_COM_CAPTURE", capture } },
            metadata, "/t", "0", "/st", "2", "/m", "3", "/w1", "2", "/w2", "4", "/rd", "out", "/nodate", "/sf", "rec.dat"));
        Assert.Contains("Decoding stream recorded from Icemu 1.0 tracer board", output);
        Assert.Equal("_00 " + Stream, Out("rec.dat"));
        Assert.Contains("upc    3 mul 4 loop", Out("prog.trace.res"));
    }

    [Fact]
    public void ConfigFileFromTheMainWindowSetsTheOptions()
    {
        WriteMetadata();
        Write("stream.dat", Stream);
        // As the main window's "Save config" writes it; without /w1 and /w2 the decode stops at the wait.
        Write("conf.xml", "<Tracer><Option type=\"/xo\" /><Option type=\"/w1\" value=\"0x0002\" /><Option type=\"/w2\" value=\"4\" />"
            + "<Option type=\"/ic\" value=\"continues\" /></Tracer>");
        string output;
        Assert.Equal(0, Run(out output, "prog.trace.dat", "/r", "stream.dat", "/t", "0", "/st", "2", "/m", "3", "/rd", "out", "/nodate",
            "/conf", "conf.xml"));
        Assert.Contains("| Code Line(hex) |", Out("prog.trace.res"));
    }

    [Fact]
    public void HelpAndVersionPrintTheirFilesAndABadOptionEndsWithOne()
    {
        string output;
        Assert.Equal(0, Run(out output, "/h"));
        Assert.Contains("/r file      replay", output);
        Assert.Equal(0, Run(out output, "/ver"));
        Assert.Contains("AsicTracer version", output);
        Assert.Equal(1, Run(out output, "prog.trace.dat", "/zz"));
        Assert.Contains("Unknown option /zz", output);
        Assert.Equal(1, Run(out output, "prog.trace.dat", "/t", "0x1g"));
        Assert.Contains("/t value 0x1g is not a number", output);
    }

    static List<string> Codes(DebugCodesStream stream)
    {
        List<string> codes = new List<string>();
        while (codes.Count < 50 && stream.MoveNext())
            codes.Add(stream.Current.ToString());
        return codes;
    }

    [Fact]
    public void MultiplicityStreamNeedsTheSyncFirstAndFlagsTheStopCode()
    {
        string stream = Write("stream.dat", Stream);
        Tracer.Target = new DeviceSpecs(TargetDevice.MC33816);
        DebugCodesStream codes = new DebugCodesStream(stream, 3, true, dir + Path.DirectorySeparatorChar);
        Assert.Equal("5 10 10 10 10 5 5 6 10 10 12", string.Join(" ", Codes(codes)));
        Assert.Equal(11, codes.Length);
        Assert.True(codes.StopCodeReceived);
        Assert.Equal(HwTracer.Unknown, codes.HwType);

        Tracer.Target = new DeviceSpecs(TargetDevice.PT2000);
        Assert.False(new DebugCodesStream(stream, 3, true, Path.Combine(dir, "pt2000_")).StopCodeReceived);
        Write("nosync.dat", Multiplicity(3, "5 10"));
        Exception e = Assert.Throws<Exception>(() => new DebugCodesStream(Path.Combine(dir, "nosync.dat"), 3, true, Path.Combine(dir, "nosync_")));
        Assert.Contains("not the sync code", e.Message);
    }

    [Fact]
    public void SequenceStreamUnpacksAllFourTokenTypes()
    {
        // Bytes, low digit first: C0 run of sync x1 (the sync alone), 05 single 5, 43 run of 5 x4,
        // 83 four single bits 0110 (5 10 10 5), C2 run of 10 x3, 0C single stop code.
        Tracer.Target = new DeviceSpecs(TargetDevice.MC33816);
        DebugCodesStream codes = new DebugCodesStream(Write("seq.dat", "_21 0C503438" + "6" + "2CC0"), 15, true, dir + Path.DirectorySeparatorChar);
        Assert.Equal(HwTracer.Saturn, codes.HwType);
        Assert.Equal(TracerCompression.Sequence, codes.Compression);
        Assert.Equal("5 5 5 5 5 5 10 10 5 10 10 10 12", string.Join(" ", Codes(codes)));
        Assert.True(codes.StopCodeReceived);
        // 80 and bit 1: a bit string holding only the sync bit leaves no code in codes.dat.
        codes = new DebugCodesStream(Write("sync.dat", "_21 081"), 15, true, Path.Combine(dir, "sync_"));
        Assert.Equal("", File.ReadAllText(Path.Combine(dir, "sync_codes.dat")));
    }

    [Fact]
    public void DecodeStopsAtACodeTheInstructionCannotTake()
    {
        string metadata = WriteMetadata();
        Tracer tracer;
        using (FileStream file = new FileStream(metadata, FileMode.Open))
            tracer = new Tracer(file, false, 0, 2);
        // Line 1 (jmpf) has no wait exit 2.
        DebugCodesStream codes = new DebugCodesStream(Write("bad.dat", Multiplicity(3, "10 5 6")), 3, true, dir + Path.DirectorySeparatorChar);
        TraceResult result = tracer.Decode(codes, dir + Path.DirectorySeparatorChar);
        Assert.False(result.Complete);
        Assert.Contains("Unexpected Code : code 6 is not legal for instruction at line 1", result.Messagge);
    }
}
