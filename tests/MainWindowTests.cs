using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MC33816DevStudio;
using QualaVio;
using Xunit;

// The main window's own start (Program.Main, needs DISPLAY): it opens with every tab, each
// register editor titled and captioned, and closing it with no project open ends the program.
public class MainWindowTests
{
    [Fact]
    public void ProgramStartOpensTheWindowWithAllTabsAndRegisterTitles()
    {
        string[] tabs = null;
        List<Psc16BitRegister> registers = null;
        System.Drawing.Image toolbarImage = null;
        Timer timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            ApplicationForm app = Program.GetApp();
            if (app == null || !app.Visible)
                return;
            timer.Stop();
            tabs = UiTestSupport.Find<TabControl>(app, "tabCtrlRegisters").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray();
            registers = WindowTest.AllControls(app).OfType<Psc16BitRegister>().ToList();
            toolbarImage = UiTestSupport.Find<ToolStrip>(app, "toolStrip1").Items["toolStripBtnOpenFile"].Image;
            app.Close();
        };
        timer.Start();

        typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        timer.Dispose();

        Assert.Equal(new[] { "MicroCode", "Channel 1", "Channel 2", "Main", "IO", "Diagnostics", "DRAM 1", "DRAM 2", "Tools", "Tracer" }, tabs);
        Assert.Equal(160, registers.Count);
        Assert.Empty(registers.Where(r => string.IsNullOrEmpty(r.Title)).Select(r => r.Name));
        // The five caption methods ran: every saved register has its bit captions.
        Assert.Empty(registers.Where(r => !r.Bit15Label.Contains(Environment.NewLine) && !r.Name.StartsWith("io_meas_func")
            && !r.Name.StartsWith("io_batt") && !r.Name.StartsWith("io_vds_thresholds_") && !r.Name.StartsWith("io_vsrc_thresholds_")).Select(r => r.Name));
        Assert.NotNull(toolbarImage);   // from the form's resources
        Assert.True(Program.GetApp().IsDisposed);
    }
}
