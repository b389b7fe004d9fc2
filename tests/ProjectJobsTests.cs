/*
 * Runs the main window's project jobs the way a user would. Menus and buttons are found by field
 * name and clicked. Each dialog that opens is answered by the delegate given to a UiTestSupport,
 * for as long as its using block lasts. The window, its folder and the helpers NewProject,
 * FileAnswer and AnswerNewProject come from WindowTest. Each test then checks the files the job
 * wrote and the state of the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MC33816DevStudio;
using QualaVio;
using Xunit;

// The main window's project jobs through its own menus, buttons and handlers, as a user
// runs them (needs DISPLAY). Dialogs are answered by UiTestSupport; the templates that New
// Project copies come from beside the program's assemblies.
public class ProjectJobsTests : WindowTest
{
    /// <summary>
    /// Menu entries and toolbar buttons are ToolStripItems; anything else is taken to be a Button,
    /// and the cast throws for any other type.
    /// </summary>
    static void Click(object o, string name)
    {
        object c = Get<object>(o, name);
        if (c is ToolStripItem)
            ((ToolStripItem)c).PerformClick();
        else
            Press((Button)c);
    }

    // As a user: shows the button's tab first (a button out of sight takes no click).
    static void Press(Button b)
    {
        // Walks up from the button and selects each enclosing tab page, so a button inside nested
        // tabs becomes visible.
        for (Control c = b; c != null; c = c.Parent)
            if (c is TabPage)
                ((TabControl)c.Parent).SelectedTab = (TabPage)c;
        b.PerformClick();
    }

    // Answers the program's file dialogs with a path and every message box with Yes.
    static DialogResult Answer(Form f, string file)
    {
        DialogResult r = FileAnswer(f, file);
        // Only Cancel is replaced, so a file dialog keeps whatever FileAnswer returned.
        return r == DialogResult.Cancel ? DialogResult.Yes : r;
    }

    [Fact]
    public void NewProjectWithGeneratedMicrocodeCreatesAndOpensIt()
    {
        // The generator first refuses an Iboost of 30 A (292 counts even at the lower gain) and a
        // Tmax of 11 ms (66000 counts), values its boxes take but the DRAM words cannot hold.
        using (UiTestSupport ui = new UiTestSupport(f =>
        {
            if (f is MicrocodeGenerationForm)
            {
                // Both boxes are found once and changed between OK presses; each press on a
                // refused value produces one of the error messages checked below.
                NumericUpDown iboost = UiTestSupport.Find<NumericUpDown>(f, "Iboost"), tmax = UiTestSupport.Find<NumericUpDown>(f, "Tmax");
                iboost.Value = 30;
                UiTestSupport.Find<Button>(f, "btnOK").PerformClick();
                iboost.Value = 14;
                tmax.Value = 11;
                UiTestSupport.Find<Button>(f, "btnOK").PerformClick();
                // The generator is left with Iboost 14 and Tmax 10.
                tmax.Value = 10;
            }
            return AnswerNewProject(f, "Inj", dir);
        }))
        {
            Click(app, "newProjectToolStripMenuItem");
            // The checks run inside the using block, while ui.Seen still holds the messages.
            Assert.Contains(ui.Seen, s => s.Contains("IBoost is too high"));
            Assert.Contains(ui.Seen, s => s.Contains("Tmax is too long"));
        }
        string p = Path.Combine(dir, "Inj");
        // The generated channel 1 source carries the gain setting.
        Assert.Contains("stgn gain8.68 sssc;", File.ReadAllText(Path.Combine(p, "MicrocodeCh1", "ch1.psc")));

        Assert.True(File.Exists(Path.Combine(p, "project.xml")));
        Assert.True(File.Exists(Path.Combine(p, "labels.xml")));
        Assert.Contains("#include \"dram1.def\";", File.ReadAllText(Path.Combine(p, "MicrocodeCh1", "ch1.psc")));
        // The generated DRAM values and labels reached the project's files.
        Assert.Contains("#define Iboost 0;", File.ReadAllText(Path.Combine(p, "MicrocodeCh1", "dram1.def")));
        Assert.Contains("#define Vboost_low 0;", File.ReadAllText(Path.Combine(p, "MicrocodeCh2", "dram2.def")));
        Assert.NotEqual("0000000000000000", File.ReadAllLines(Path.Combine(p, "registers", "dram1.bin"))[0]);
        // New Project writes five register configuration files.
        Assert.Equal(5, Directory.GetFiles(Path.Combine(p, "registers"), "*_config_reg.bin").Length);
        // It is open: title, editors, tables and the recent list.
        Assert.EndsWith(" - Inj", Get<Label>(app, "labelTitle").Text);
        Assert.Contains("init0:", app.microCodeTextBox1.Text);
        Assert.Equal("Iboost", ((DramBlockControl)app.tabDRAM1.Controls["dramBlockControl1"]).getLabelByLine(0));
        // The new project heads the recent projects list.
        Assert.Equal(Path.Combine(p, "project.xml"), Get<ToolStripMenuItem>(app, "recentProjectsToolStripMenuItem").DropDownItems[0].Text);
    }

    [Fact]
    public void NewProjectWithChosenSourcesOpensThemAndReopens()
    {
        File.WriteAllText(Path.Combine(dir, "myc1.psc"), "mine1: jmpr mine1;\n");
        File.WriteAllText(Path.Combine(dir, "myc2.psc"), "mine2: jmpr mine2;\n");
        // project.xml refers to each chosen source inside its channel folder.
        using (new UiTestSupport(f => AnswerNewProject(f, "Own", dir, Path.Combine(dir, "myc1.psc"), Path.Combine(dir, "myc2.psc"))))
            Click(app, "newProjectToolStripMenuItem");

        string project = Path.Combine(dir, "Own", "project.xml");
        Assert.Contains(Path.Combine("MicrocodeCh2", "myc2.psc"), File.ReadAllText(project));
        Assert.Contains("mine1:", app.microCodeTextBox1.Text);
        Assert.Contains("mine2:", app.microCodeTextBox2.Text);
        // Emptying the editor marks it unsaved, so opening a project asks about it.
        app.microCodeTextBox1.Text = "";
        // Open Project, answering No to saving the emptied editor.
        using (new UiTestSupport(f => FileAnswer(f, project) == DialogResult.None ? DialogResult.None : DialogResult.No))
            Click(app, "openProjectToolStripMenuItem");
        Assert.Contains("mine1:", app.microCodeTextBox1.Text);
    }

    [Fact]
    public void NewProjectRefusesABlankName()
    {
        // The answer fills in the NewProject form, whose own checks report the blank name; every
        // dialog is then cancelled.
        using (UiTestSupport ui = new UiTestSupport(f => { if (f is NewProject) AnswerNewProject(f, "", dir); return DialogResult.Cancel; }))
        {
            Click(app, "newProjectToolStripMenuItem");
            Assert.Contains(ui.Seen, s => s.Contains("The project name is blank"));
        }
        // Only folders whose names end in config may exist, so the refused name created no project
        // folder.
        Assert.Empty(Directory.GetDirectories(dir).Where(d => !d.EndsWith("config")));
    }

    [Fact]
    public void OpenProjectFromTheDialogAndFromRecentProjects()
    {
        string project = Path.Combine(NewProject(), "project.xml");
        // A second window, set as Program.app, opens the project while the test class's own window
        // is left as it is.
        ApplicationForm other = new ApplicationForm();
        Program.app = other;
        try
        {
            using (new UiTestSupport(f => Answer(f, project)))
                Click(other, "openProjectToolStripMenuItem");
            Assert.EndsWith(" - Inj", Get<Label>(other, "labelTitle").Text);
            Assert.Contains("init0:", other.microCodeTextBox2.Text);
            Assert.Equal("Vboost_low", ((DramBlockControl)other.tabDRAM2.Controls["dramBlockControl2"]).getLabelByLine(0));

            ToolStripMenuItem recent = Get<ToolStripMenuItem>(other, "recentProjectsToolStripMenuItem");
            other.microCodeTextBox1.Text = "";
            using (UiTestSupport ui = new UiTestSupport(f => DialogResult.No))
            {
                // The recent entry reopens the project; because channel 1 was emptied, the save
                // prompt comes first, and No discards the change.
                recent.DropDownItems[0].PerformClick();
                Assert.Contains(ui.Seen, s => s.Contains("Do you want to save channel 1 microcode changes?"));
            }
            Assert.Contains("init0:", other.microCodeTextBox1.Text);

            // A project that has gone is offered for removal from the list.
            Directory.Delete(Path.GetDirectoryName(project), true);
            using (UiTestSupport ui = new UiTestSupport(f => DialogResult.Yes))
            {
                recent.DropDownItems[0].PerformClick();
                Assert.Contains(ui.Seen, s => s.Contains("Do you want to remove it from the list?"));
            }
            Assert.Equal(0, recent.DropDownItems.Count);
        }
        finally
        {
            // Runs even when an assertion fails, so the second window is always closed.
            Set(other, "m_bProjectDirSet", false);
            other.Close();
        }
    }

    [Fact]
    public void ToolbarSavesTheEditedMicrocodeAndSavesItAs()
    {
        string p = NewProject();
        // bNotSaved[0] tracks channel 1 and bNotSaved[1] tracks channel 2.
        Assert.False(app.bNotSaved[0]);
        app.microCodeTextBox1.Text += "* edited\n";
        Assert.True(app.bNotSaved[0]);

        Click(app, "toolStripBtnSaveFile");
        Assert.Contains("* edited", File.ReadAllText(Path.Combine(p, "MicrocodeCh1", "ch1.psc")));
        Assert.False(app.bNotSaved[0]);

        string copy = Path.Combine(dir, "copy.psc");
        using (new UiTestSupport(f => Answer(f, copy)))
            Click(app, "toolStripBtnSaveAs");
        Assert.Contains("* edited", File.ReadAllText(copy));

        app.microCodeTextBox2.Text += "* edited 2\n";
        Click(app, "toolStripBtnSaveAll");
        Assert.Contains("* edited 2", File.ReadAllText(Path.Combine(p, "MicrocodeCh2", "ch2.psc")));
        Assert.False(app.bNotSaved[1]);
    }

    [Fact]
    public void RegisterTabsSaveAndLoadEachGroup()
    {
        string p = NewProject();
        // Each row names a register on the tab, its save and load buttons, and the hex file that
        // the load dialog is answered with.
        string[][] groups =
        {
            new[] { "mainSpiConfig", "btnSaveMainReg", "btnLoadMainReg", "main_config_reg.hex" },
            new[] { "ch1CtrlRegSeq0", "btnSaveCh1Reg", "btnLoadCh1Reg", "ch1_config_reg.hex" },
            new[] { "ch2CtrlRegSeq0", "btnSaveCh2Reg", "btnLoadCh2Reg", "ch2_config_reg.hex" },
            new[] { "io_dac1_value", "btnSaveIoReg", "btnLoadIoReg", "io_config_reg.hex" },
            new[] { "diag_ls1_diag_config1", "btnSaveDiagReg", "btnLoadDiagReg", "diag_config_reg.hex" },
        };
        foreach (string[] g in groups)
        {
            Psc16BitRegister reg = Get<Psc16BitRegister>(app, g[0]);
            reg.SetRegisterValue("0000000000000101");
            // Without an answer given, the save's success message gets the default answer.
            using (UiTestSupport ui = new UiTestSupport())
            {
                Click(app, g[1]);
                Assert.Contains(ui.Seen, s => s.Contains("Saved Successfully"));
            }
            // The register is cleared before loading, so the check shows the value came from the
            // file.
            reg.SetRegisterValue("0000000000000000");
            using (new UiTestSupport(f => Answer(f, Path.Combine(p, "registers", g[3]))))
                Click(app, g[2]);
            Assert.Equal("0000000000000101", reg.GetRegisterValue());
        }

        // A comment opened and closed on one line leaves the values after it.
        string hex = Path.Combine(p, "registers", "main_config_reg.hex");
        // Puts a block comment in front of the first value.
        File.WriteAllText(hex, "/* edited */ " + File.ReadAllText(hex));
        Get<Psc16BitRegister>(app, "mainSpiConfig").SetRegisterValue("0000000000000000");
        using (new UiTestSupport(f => Answer(f, hex)))
            Click(app, "btnLoadMainReg");
        Assert.Equal("0000000000000101", Get<Psc16BitRegister>(app, "mainSpiConfig").GetRegisterValue());
    }

    [Fact]
    public void DramTabSavesAndLoadsWordsAndLabels()
    {
        string p = NewProject();
        DramBlockControl d1 = (DramBlockControl)app.tabDRAM1.Controls["dramBlockControl1"];
        UiTestSupport.Find<TextBox>(d1.getBinControlValueByLine(10), "textHex").Text = "1234";
        UiTestSupport.Find<TextBox>(d1.getBinControlValueByLine(10), "textLabel").Text = "Tmine";
        using (new UiTestSupport())
            Press((Button)d1.Controls["btnSaveDram"]);
        Assert.Contains("#define Tmine 10;", File.ReadAllText(Path.Combine(p, "MicrocodeCh1", "dram1.def")));

        UiTestSupport.Find<TextBox>(d1.getBinControlValueByLine(10), "textHex").Text = "0000";
        UiTestSupport.Find<TextBox>(d1.getBinControlValueByLine(10), "textLabel").Text = "";
        // Loading dram1.bin brings back both the word and the label cleared above.
        using (new UiTestSupport(f => Answer(f, Path.Combine(p, "registers", "dram1.bin"))))
            Press((Button)d1.Controls["btnLoadDram"]);
        Assert.Equal("1234", d1.getBinControlValueByLine(10).GetHex());
        Assert.Equal("Tmine", d1.getLabelByLine(10));

        // A comment opened and closed on one line leaves the words after it.
        string bin = Path.Combine(p, "registers", "dram1.bin");
        File.WriteAllText(bin, "/* edited */ " + File.ReadAllText(bin));
        UiTestSupport.Find<TextBox>(d1.getBinControlValueByLine(10), "textHex").Text = "0000";
        using (new UiTestSupport(f => Answer(f, bin)))
            Press((Button)d1.Controls["btnLoadDram"]);
        Assert.Equal("1234", d1.getBinControlValueByLine(10).GetHex());
    }

    [Fact]
    public void SetProjectNamesRenamesAndSavesTheProject()
    {
        string p = NewProject();
        using (new UiTestSupport(f =>
        {
            // The two boxes together make up the project name, shown as ECU.Version in the title.
            UiTestSupport.Find<TextBox>(f, "tbEcuName").Text = "ECU7";
            UiTestSupport.Find<TextBox>(f, "tbVersion").Text = "V2";
            return DialogResult.OK;
        }))
            Click(app, "setProjectNamesToolStripMenuItem");
        Assert.EndsWith(" - ECU7.V2", Get<Label>(app, "labelTitle").Text);
        string xml = File.ReadAllText(Path.Combine(p, "project.xml"));
        Assert.Contains("<ECU>ECU7</ECU>", xml);
        Assert.Contains("<Version>V2</Version>", xml);
    }

    [Fact]
    public void SetMicrocodeAddressLabelsWritesLabelsXml()
    {
        string p = NewProject();
        using (new UiTestSupport(f =>
        {
            // The dialog opens with the current labels, channel 1's uc0 entry point being init0.
            Assert.Equal("init0", UiTestSupport.Find<TextBox>(f, "tbChannel1_uc0_Entrypoint").Text);
            UiTestSupport.Find<TextBox>(f, "tbChannel2_uc1_DiagRoutineAddress").Text = "eoact1";
            UiTestSupport.Find<Button>(f, "btnOK").PerformClick();
            // OK is pressed inside the form itself, so the answer returns None.
            return DialogResult.None;
        }))
            Click(app, "setMicrocodeAdressLabelsToolStripMenuItem");
        Assert.Contains("<uc1_DiagRoutineAddress>eoact1</uc1_DiagRoutineAddress>", File.ReadAllText(Path.Combine(p, "labels.xml")));
    }

    [Fact]
    public void ExitAsksToSaveChangedRegistersAndEnds()
    {
        string p = NewProject();
        Psc16BitRegister reg = Get<Psc16BitRegister>(app, "mainSpiConfig");
        // 0000000000000011 is 3, which is later found as 0x0003 in the saved hex file.
        reg.SetRegisterValue("0000000000000011");
        using (UiTestSupport ui = new UiTestSupport(f => DialogResult.Yes))
        {
            // Exit asks about the changed main registers, and Yes saves them before the window
            // closes.
            Click(app, "exitToolStripMenuItem");
            Assert.Contains(ui.Seen, s => s.Contains("Do you want to save main register changes?"));
        }
        Assert.True(app.IsDisposed);
        Assert.Contains("0x0003", File.ReadAllText(Path.Combine(p, "registers", "main_config_reg.hex")));
    }
}
