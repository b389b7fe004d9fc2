/*
 * Drives the main window's MicroCode and Tracer jobs on a throwaway project. The constructor
 * builds the project in the temp folder from the program folder's project.xml, register files and
 * labels.xml, plus two small channel sources, and opens it through the window's own
 * OpenProjectFile. Each test reaches the window's non-public handlers and controls by reflection
 * through Call and Field. Dialogs are answered through the answer delegate, which a test may
 * replace before it calls a handler. Dispose closes the window and deletes the folder, so every
 * test starts from the same files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using AsicSimSuite.AsicTracer;
using MC33816DevStudio;
using PscEdit;
using QualaVio;
using Xunit;

// The main window's MicroCode and Tracer jobs (needs DISPLAY): Build, syntax help, completion,
// comment/uncomment, tracer options and the Trace batch file, each through the window's own
// handlers on a project laid out as New Project makes it.
public class BuildJobsTests : IDisposable
{
    // Lines 0-4 loop as the trace stream below runs them; init1 is code line 5.
    const string Ch1 =
        "* channel 1 *\n" +
        "init0:  ldjr1 loop;\n" +
        "back:   jmpf jr1;\n" +
        "        stoc on sssc;\n" +
        "loop:   wait row12;\n" +
        "        jmpr back;\n" +
        "init1:  load Ipeak r0 ofs;\n" +
        "        jmpr init1;\n";
    /// <summary>
    /// Channel 2's code lines are init0 at 0 and init1 at 1, which Build writes into its entry
    /// point register as 0000000000000001.
    /// </summary>
    const string Ch2 =
        "init0:  stos on on on;\n" +
        "init1:  jmpr init1;\n";

    /// <summary>
    /// The program folder the tests run from; project.xml, the register files, labels.xml and
    /// AsicTracer.exe are taken from here.
    /// </summary>
    static readonly string exeDir = AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// A fresh folder for each test class instance, so no test sees another's files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "buildjobs" + Guid.NewGuid().ToString("N"));
    readonly ApplicationForm app;
    readonly UiTestSupport ui;
    // How the dialogs that open are answered: closed by default.
    Func<Form, DialogResult> answer = f => DialogResult.Cancel;

    public BuildJobsTests()
    {
        // The project folders the window expects; bin receives the compiled channels.
        foreach (string d in new[] { "bin", "registers", "Simulator", "Stimulus", "Logic_Wave", "MicrocodeCh1", "MicrocodeCh2" })
            Directory.CreateDirectory(Path.Combine(dir, d));
        File.Copy(Path.Combine(exeDir, "project.xml"), Path.Combine(dir, "project.xml"));
        foreach (string f in Directory.GetFiles(Path.Combine(exeDir, "registers"), "*.bin"))
            File.Copy(f, Path.Combine(dir, "registers", Path.GetFileName(f)));
        // labels.xml goes beside project.xml, where Build reads the channel entry point labels
        // from it.
        File.Copy(Path.Combine(exeDir, "registers", "labels.xml"), Path.Combine(dir, "labels.xml"));
        // 64 lines of sixteen 0 characters, written over both DRAM files below.
        string zeros = string.Concat(Enumerable.Repeat("0000000000000000\n", 64));
        File.WriteAllText(Path.Combine(dir, "registers", "dram1.bin"), zeros);
        File.WriteAllText(Path.Combine(dir, "registers", "dram2.bin"), zeros);
        // Channel 1 includes dram1.def, so Ipeak becomes a DRAM name that the completion test
        // expects to be offered.
        File.WriteAllText(Path.Combine(dir, "MicrocodeCh1", "dram1.def"), "#define Ipeak 3;\n");
        File.WriteAllText(Path.Combine(dir, "MicrocodeCh1", "ch1.psc"), "#include \"dram1.def\";\n" + Ch1);
        File.WriteAllText(Path.Combine(dir, "MicrocodeCh2", "ch2.psc"), Ch2);

        // The lambda reads the answer field at each dialog, so a later assignment to answer, as in
        // the tracer options test, takes effect without a new UiTestSupport.
        ui = new UiTestSupport(f => answer(f));
        app = new ApplicationForm();
        // Code that reaches the window through Program.app finds this instance.
        Program.app = app;
        app.Show();
        // OpenProjectFile returns false when the project does not open; the boxed result is
        // unboxed for the assertion.
        Assert.True((bool)Call("OpenProjectFile", Path.Combine(dir, "project.xml")));
    }

    public void Dispose()
    {
        app.Dispose();
        ui.Dispose();
        Directory.Delete(dir, true);
    }

    object Call(string method, params object[] args)
    {
        // Finds a non-public instance method by name and runs it on the window. An exception
        // thrown inside the handler reaches the caller wrapped in TargetInvocationException. A
        // misspelt name gives a null method and so a NullReferenceException.
        return typeof(ApplicationForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app, args);
    }

    T Field<T>(string name)
    {
        // Reads a window field, public or not, cast to the control type the test expects.
        return (T)typeof(ApplicationForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(app);
    }

    string BuildOutput
    {
        get { return Field<TextBox>("textBoxBuildOutput").Text; }
    }

    [Fact]
    public void BuildCompilesBothChannelsIntoBinAndSetsTheEntryPointsFromLabelsXml()
    {
        // BuildOutput is the assertion message, so a missing output file shows the build log.
        Call("btnBuild_Click", Field<Button>("btnBuild"), EventArgs.Empty);

        Assert.True(File.Exists(Path.Combine(dir, "bin", "ch1.cip.bin")), BuildOutput);
        Assert.True(File.Exists(Path.Combine(dir, "bin", "ch2.cip.bin")), BuildOutput);
        // A clean build shows no dialog at all.
        Assert.Empty(ui.Seen);
        Assert.Contains("Channel 1 uc1 entry point register was set.", BuildOutput);
        Assert.Contains("Channel 2 uc1 entry point register was set.", BuildOutput);
        // init1 is code line 5 of channel 1 and 1 of channel 2; the channel registers were saved.
        Assert.Equal("0000000000000101", Field<Psc16BitRegister>("ch1Seq1EntryPoint").GetRegisterValue());
        Assert.Equal("0000000000000001", Field<Psc16BitRegister>("ch2Seq1EntryPoint").GetRegisterValue());
        Assert.Equal("0000000000000101", File.ReadAllLines(Path.Combine(dir, "registers", "ch1_config_reg.bin"))[11]);

        // A labels file without Channel2 still sets channel 1.
        File.WriteAllText(Path.Combine(dir, "labels.xml"), "<Labels><Channel1><uc1_Entrypoint>init1</uc1_Entrypoint></Channel1></Labels>");
        // The register is cleared first, so the check below shows that the second build set it
        // again.
        Field<Psc16BitRegister>("ch1Seq1EntryPoint").SetRegisterValue("0000000000000000");
        Call("btnBuild_Click", Field<Button>("btnBuild"), EventArgs.Empty);
        Assert.Equal("0000000000000101", Field<Psc16BitRegister>("ch1Seq1EntryPoint").GetRegisterValue());
    }

    [Fact]
    public void BuildOfFaultyMicrocodeShowsTheCompilerMessageAndReportsTheMissingOutput()
    {
        // Setting the editor text directly puts a channel 2 line that the compiler rejects into
        // the build, without opening a file.
        Field<SyncTextBox>("microCodeTextBox2").Text = "init0:  stos on of off;\n";

        Call("btnBuild_Click", Field<Button>("btnBuild"), EventArgs.Empty);

        Assert.Contains("stos on of off", BuildOutput);
        Assert.False(File.Exists(Path.Combine(dir, "bin", "ch2.cip.bin")));
        // The missing output is reported in a dialog that names both the assembler output file and
        // ch2.cip.bin.
        Assert.Contains(ui.Seen, s => s.Contains(ApplicationForm.cstrAsmOutFile) && s.Contains("ch2.cip.bin"));
    }

    // Runs the window's message loop for a while, so its timers tick.
    static void Pump(int milliseconds)
    {
        // The loop is timed by the clock: DoEvents handles pending messages, timer ticks included,
        // and the sleep keeps it from spinning. The wait can overshoot by up to one sleep.
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    [Fact]
    public void SyntaxHelpFollowsTheCaretLine()
    {
        SyncTextBox tb = Field<SyncTextBox>("microCodeTextBox1");
        RichTextBox help = Field<RichTextBox>("syntaxTextBox");

        // Moving the caret changes nothing by itself; the help box is filled only once the
        // window's messages are pumped.
        tb.SelectionStart = tb.Text.IndexOf("stoc");
        Pump(700);
        // The first help text is kept before the caret moves, so the help for both lines can be
        // compared.
        string stocHelp = help.Text;
        tb.SelectionStart = tb.Text.IndexOf("wait");
        Pump(700);

        Assert.Contains("stoc", stocHelp);
        Assert.Contains("wait", help.Text);
        Assert.DoesNotContain("stoc", help.Text);
    }

    [Fact]
    public void CompletionOffersTheDramLabelsForADataAddress()
    {
        SyncTextBox tb = Field<SyncTextBox>("microCodeTextBox1");

        // Ipeak comes from the project's dram1.def, read when the project opened.
        tb.Text = "load I";
        // The caret goes to the end of "load I", where the data address is being typed.
        tb.SelectionStart = tb.Text.Length;
        // The handler is called directly with null event args, as the editor's TextChanged would
        // run it.
        Call("microCodeTextBox_TextChanged", tb, null);

        // AutocompleteItemSet keeps its items in a non-public field named All, which is read here
        // by reflection.
        object items = typeof(AutocompleteItemSet).GetField("All", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Field<AsicAutoCompleteMenu>("autoCompletePopup1").Items);
        Assert.Contains("Ipeak", ((IEnumerable<AutocompleteItem>)items).Select(i => i.Text));
    }

    [Fact]
    public void CommentAndUncommentTheSelectedLines()
    {
        SyncTextBox tb = Field<SyncTextBox>("microCodeTextBox1");
        string before = tb.Text;
        tb.Select(tb.Text.IndexOf("init1"), 5);

        Call("btnCommentCode_Click", null, EventArgs.Empty);
        string commented = tb.Text;
        Call("btnUncommentCode_Click", null, EventArgs.Empty);

        // Spaces are removed, so the check holds wherever the * lands relative to the indentation.
        Assert.Contains("*init1:", commented.Replace(" ", ""));
        // Uncommenting gives back the exact text.
        Assert.Equal(before, tb.Text);
    }

    [Fact]
    public void TracerOptionsAreSavedClearedAndLoadedBack()
    {
        OptionEntryTextHex w1 = Field<OptionEntryTextHex>("w1OptionEntryTextHex");
        OptionEntryTextHex jr1 = Field<OptionEntryTextHex>("jr1OptionEntryTextHex");
        string conf = Path.Combine(dir, "tracer.xml");
        // One entry switched to decimal, one left in hex.
        w1.SetCheck(true);
        // IOFormat.Source makes w1 read "2" as decimal, while jr1 stays in hex, so its "1F" is 31.
        w1.Format = IOFormat.Source;
        w1.Value = "2";
        jr1.SetCheck(true);
        jr1.Value = "1F";

        // Both the save dialog and the load dialog are answered with tracer.xml.
        answer = f => WindowTest.FileAnswer(f, conf);
        Call("SaveConfigBtn_Click", null, EventArgs.Empty);
        Call("ClearAllBtn_Click", null, EventArgs.Empty);
        Assert.False(w1.Checked || jr1.Checked);
        Call("LoadConfigBtn_Click", null, EventArgs.Empty);

        // The hex option is saved with 0x and four digits; the decimal one is saved as typed.
        Assert.Contains("<Option type=\"/jr1\" value=\"0x001F\" />", File.ReadAllText(conf));
        Assert.Contains("<Option type=\"/w1\" value=\"2\" />", File.ReadAllText(conf));
        Assert.True(w1.Checked && jr1.Checked);
        Assert.Equal(2, w1.Value);
        Assert.Equal(31, jr1.Value);
    }

    // Multiplicity stream: "c" is a 5-bit token, "cxN" is c with bit 4 set and a 15-bit count
    // (the tracer's default width); bits go out lowest first, four per hex digit.
    static string Stream(string tokens)
    {
        List<int> bits = new List<int>();
        foreach (string token in tokens.Split(' '))
        {
            string[] part = token.Split('x');
            // Example: "10x4" gives 10 | 16 | 4 << 5 = 154 over 20 bits, while "10" alone gives
            // 01010 over 5 bits.
            int value = int.Parse(part[0]), width = 5;
            if (part.Length > 1) { value |= 16 | int.Parse(part[1]) << 5; width += 15; }
            for (int i = 0; i < width; i++) bits.Add(value >> i & 1);
        }
        // Bits are taken four at a time, with bit j of a group weighted 1 << j. The rounding up
        // keeps a last group that has fewer than four bits. For "10" the groups are 0,1,0,1 and 0,
        // which gives "A0".
        return string.Concat(Enumerable.Range(0, (bits.Count + 3) / 4).Select(i => bits.Skip(4 * i).Take(4).Select((b, j) => b << j).Sum().ToString("X")));
    }

    [Fact]
    public void TraceWritesTheBatchFileWhoseTracerLineDecodesTheBoardStream()
    {
        // 0000000000000010 is 2, which appears as /st 2 in the tracer line.
        Field<Psc16BitRegister>("mainTraceStop").SetRegisterValue("0000000000000010");
        OptionEntryTextHex w1 = Field<OptionEntryTextHex>("w1OptionEntryTextHex");
        OptionEntryTextHex w2 = Field<OptionEntryTextHex>("w2OptionEntryTextHex");
        w1.SetCheck(true);
        w1.Value = "2";
        w2.SetCheck(true);
        w2.Value = "4";
        OptionEntryTextHex x = Field<OptionEntryTextHex>("xOptionEntryTextHex");
        x.SetCheck(true);
        x.Value = "1F";
        OptionEntryCombo ic = Field<OptionEntryCombo>("icOptionEntryCombo");
        ic.SetCheck(true);
        ic.SetSelectedText("continues");
        // Makes the window build the tracer arguments from the option boxes before Trace runs.
        Call("UpdateTracerParameters");

        // There is no Windows shell here to start the batch file with.
        Assert.Throws<TargetInvocationException>(() => Call("TraceBtn_Click", null, EventArgs.Empty));
        // A tracer that did not start leaves the tracer UI timer working.
        Call("tracerUpdateTimer_Tick", null, EventArgs.Empty);

        // TraceBtn_Click wrote the batch file into the temp folder before it failed. Single also
        // checks that there is exactly one tracer line.
        string line = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "AsicTracer.bat")).Single(l => l.StartsWith("AsicTracer "));
        // The syntax file path is relative, which is why the tracer below runs from the program
        // folder.
        Assert.Contains("\"" + Path.Combine(dir, "MicrocodeCh1", "ch1.psc") + "\" /s " + Path.Combine("assembler", "config", "syntax.xml") + " /dev MC33816 ", line);
        Assert.Contains(" /t 0 /st 2 /e 0 ", line);
        Assert.EndsWith(" /w1 2 /w2 4 /x 31 /ic continues ", line);

        // Its tracer line, run from the program folder with the board stand-in's capture: sync,
        // 0->1, 1->jr1=3, wait forked 3x, exit 1 (/w1 2), 2->3, exit 2 (/w2 4), 4->1, 1->3, stop.
        string capture = Path.Combine(dir, "capture.txt");
        // The capture file holds "_00 " followed by the encoded stream.
        File.WriteAllText(capture, "_00 " + Stream("10 5 10x4 5 5 6 10 10 12"));
        // Under Mono the tracer is an argument to mono; on Windows the exe runs directly.
        // Substring keeps the arguments together with their leading space.
        bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
        ProcessStartInfo info = new ProcessStartInfo(unix ? "mono" : Path.Combine(exeDir, "AsicTracer.exe"),
            (unix ? "AsicTracer.exe" : "") + line.Substring("AsicTracer".Length));
        info.WorkingDirectory = exeDir;
        info.UseShellExecute = false;
        info.RedirectStandardOutput = true;
        info.EnvironmentVariables["ASICTRACER_COM_CAPTURE"] = capture;
        using (Process tracer = Process.Start(info))
        {
            // Standard output is read to the end before the wait, so a full pipe cannot stall the
            // tracer while the test waits.
            string output = tracer.StandardOutput.ReadToEnd();
            Assert.True(tracer.WaitForExit(60000));
            // On a non-zero exit code the tracer's output becomes the failure message.
            Assert.True(tracer.ExitCode == 0, output);
        }
        // The decoded result lands in the project's tracer folder, named after the channel 1
        // source.
        Assert.Contains("upc    3 mul 4 loop", File.ReadAllText(Path.Combine(dir, "tracer", "ch1.trace.res")));
    }
}
