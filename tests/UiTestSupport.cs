using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MC33816DevStudio;

// Keeps message boxes and dialogs from blocking a window test. While it lives, a timer on the
// test's UI thread looks at every modal form that opens (it ticks inside the modal loop too),
// notes its caption and text in Seen, and hands it to the answer function: that may fill in
// or click the form's controls and returns the DialogResult that closes it (None leaves it open,
// e.g. after clicking a button that closes it; a form still open 2 s later is answered again).
// Without an answer function every modal form is
// closed with Cancel (a message box then returns Cancel; Yes/No boxes return No).
// Create it on the thread that runs the window, before the call that opens a dialog.
public sealed class UiTestSupport : IDisposable
{
    readonly Timer timer = new Timer { Interval = 50 };
    readonly Func<Form, DialogResult> answer;
    readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
    public readonly List<string> Seen = new List<string>();

    // Mono's file dialogs start on the desktop and, where that folder is missing, answer every
    // Open/Save with a message instead of the file.
    static UiTestSupport()
    {
        string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        if (desktop.Length > 0)
            System.IO.Directory.CreateDirectory(desktop);
    }

    public UiTestSupport(Func<Form, DialogResult> answer = null)
    {
        this.answer = answer ?? (f => DialogResult.Cancel);
        timer.Tick += (s, e) =>
        {
            Form[] modal = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray();
            foreach (Form f in modal)
            {
                // A form still open a while after its answer (e.g. a file dialog that first showed
                // a message of its own) is answered again once it is the topmost one.
                DateTime last;
                if (answered.TryGetValue(f, out last) && (DateTime.Now - last).TotalSeconds < 2 || (answered.ContainsKey(f) && f != modal.Last()))
                    continue;
                answered[f] = DateTime.Now;
                Seen.Add(f.Text + ": " + MessageText(f));
                // Answered after this tick, so a dialog that the answer opens gets its own ticks.
                Form form = f;
                form.BeginInvoke(new Action(() =>
                {
                    DialogResult r = this.answer(form);
                    if (r != DialogResult.None)
                        form.DialogResult = r;
                }));
            }
        };
        timer.Start();
    }

    // The text of a message box (Mono draws it from a private field), else the form's labels.
    static string MessageText(Form f)
    {
        FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        if (fi != null)
            return (string)fi.GetValue(f);
        return string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text));
    }

    // Finds a control of the form by name, at any depth.
    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).First();
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}

// A main window test (needs DISPLAY): a shown ApplicationForm and a temp folder of its own, with
// the recent-projects list (kept in the user's configuration folder) in that folder.
public abstract class WindowTest : IDisposable
{
    protected readonly string dir;
    protected readonly ApplicationForm app;
    readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    protected WindowTest()
    {
        dir = Path.Combine(Path.GetTempPath(), GetType().Name + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
        app = new ApplicationForm();
        Program.app = app;
        app.Show();
    }

    public void Dispose()
    {
        if (!app.IsDisposed)
        {
            // Nothing left to save: closing asks nothing.
            Set(app, "m_bProjectDirSet", false);
            app.Close();
        }
        Directory.Delete(dir, true);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
    }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
    }

    public static IEnumerable<Control> AllControls(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in AllControls(c))
                yield return d;
        }
    }

    // Answers a file dialog with a path, as a user types it and clicks Save or Open; Cancel for other forms.
    public static DialogResult FileAnswer(Form f, string file)
    {
        ComboBox fileName = AllControls(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        if (fileName == null)
            return DialogResult.Cancel;
        fileName.Text = file;
        AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
        return DialogResult.None;
    }

    // Answers New Project with a name and location plus generated source files (or the two chosen
    // ones), the microcode generator with its defaults, and any other box with Yes.
    public static DialogResult AnswerNewProject(Form f, string name, string location, string ch1 = null, string ch2 = null)
    {
        if (f is NewProject)
        {
            UiTestSupport.Find<TextBox>(f, "tbProjectName").Text = name;
            UiTestSupport.Find<TextBox>(f, "tbProjectLocation").Text = location;
            UiTestSupport.Find<CheckBox>(f, "chkbGenerateSourceFiles").Checked = ch1 == null;
            if (ch1 != null)
            {
                UiTestSupport.Find<TextBox>(f, "tbCh1SourceFile").Text = ch1;
                UiTestSupport.Find<TextBox>(f, "tbCh2SourceFile").Text = ch2;
            }
            UiTestSupport.Find<Button>(f, "btnCreate").PerformClick();
            return DialogResult.None;
        }
        if (f is MicrocodeGenerationForm)
        {
            UiTestSupport.Find<Button>(f, "btnOK").PerformClick();
            return DialogResult.None;
        }
        return DialogResult.Yes;
    }

    // Creates a project with generated microcode in dir through File > New Project; returns its folder.
    protected string NewProject(string name = "Inj")
    {
        using (new UiTestSupport(f => AnswerNewProject(f, name, dir)))
            Get<ToolStripMenuItem>(app, "newProjectToolStripMenuItem").PerformClick();
        return Path.Combine(dir, name);
    }
}
