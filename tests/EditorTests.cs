/*
 * Builds a channel editor as the main window does: a SyncTextBox in a form, with syntax.xml loaded
 * and an AsicAutoCompleteMenu refreshed on every text change. The editor then opens a ch1.psc that
 * holds Source. Tests read colours, labels, syntax help and offered completions from the editor's
 * inner RichTextBox and ListBox. They type into the RichTextBox so that the editor's own change
 * handling runs. Each test gets a fresh form and temp folder, and Dispose removes both.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AsicSimSuite.AsicAsm;
using FastColoredTextBoxNS;
using PscEdit;
using Xunit;

// The microcode editor (PscEdit.SyncTextBox) with its completion menu, wired as the main window
// wires a channel's editor (needs DISPLAY; reads assembler/config/syntax.xml beside the tests).
public class EditorTests : IDisposable
{
    /// <summary>
    /// The code lines are init0 at 0, load at 1, wait at 2 (named by idle0), cwer at 3 and peak at
    /// 4. The trailing newline makes a tenth, empty line.
    /// </summary>
    const string Source =
        "#define T_PEAK 100;\n" +
        "#define ROWS row1;\n" +
        "* Channel 1 peak and hold *\n" +
        "init0:      stgn gain8.68 sssc;     * gain of block 1\n" +
        "            load Iboost r0 ofs;\n" +
        "idle0:\n" +
        "            wait row1;\n" +
        "            cwer idle0 start row2;\n" +
        "peak:       jmpr idle0;\n";

    readonly Form form = new Form { Size = new Size(700, 500) };
    readonly SyncTextBox tb = new SyncTextBox();
    readonly AsicAutoCompleteMenu menu;
    readonly string dir = Path.Combine(Path.GetTempPath(), "EditorTests" + Guid.NewGuid().ToString("N"));

    public EditorTests()
    {
        ((System.ComponentModel.ISupportInitialize)tb).BeginInit();
        tb.Dock = DockStyle.Fill;
        // The editor starts with no code line numbers; opening the file fills them in, one per
        // line.
        tb.CodeLineNumbers = null;
        tb.Font = new Font("Courier New", 9F);
        form.Controls.Add(tb);
        ((System.ComponentModel.ISupportInitialize)tb).EndInit();
        // The editor reads the file beside the program; the tests run under the SDK's test host.
        tb.syntax = new MgsSyntax(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assembler", "config", "syntax.xml"));
        // As ApplicationForm.InitAutoCompleteMenus and microCodeTextBox_TextChanged do.
        menu = new AsicAutoCompleteMenu(tb);
        menu.SyncTB = tb;
        tb.TextChanged += (s, e) =>
        {
            int caret = tb.SelectionStart;
            int line = tb.GetLineFromCharIndex(caret);
            for (int i = 0; i < line; i++)
                caret -= tb.Lines[i].Length + 1;
            // The parsed lists are refreshed before the menu, so labels and names typed just now
            // can be offered.
            menu.UpdateParsedLists(tb);
            // Skips the menu when the caret line lies past the line list.
            if (line < tb.Lines.Count)
                menu.UpdateMenu(tb.Lines[line], caret);
        };
        form.Show();
        Directory.CreateDirectory(dir);
        // The file is written with CRLF line ends in ASCII, which the saved-file test later
        // compares against.
        File.WriteAllText(Path.Combine(dir, "ch1.psc"), Source.Replace("\n", "\r\n"), Encoding.ASCII);
        tb.OpenFile(Path.Combine(dir, "ch1.psc"), Encoding.ASCII);
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// The editor's inner text box; Single fails if there is none or more than one.
    /// </summary>
    RichTextBox Box { get { return tb.Controls.OfType<RichTextBox>().Single(); } }

    Color ColorOf(string line, string word)
    {
        // Takes the first occurrence of line in the text plus the word's offset within it, and
        // reads the colour of that first character.
        int at = tb.Text.IndexOf(line) + line.IndexOf(word);
        Box.Select(at, 1);
        return Box.SelectionColor;
    }

    void Type(string text)
    {
        // Text goes in at the end, so the change handler sees it as typing with the caret after
        // it.
        Box.Select(Box.TextLength, 0);
        Box.SelectedText = text;
    }

    string[] Offered()
    {
        ListBox list = tb.Controls.OfType<ListBox>().Single();
        // A hidden list means nothing is offered.
        return list.Visible ? list.Items.Cast<AutocompleteItem>().Select(i => i.MenuText).ToArray() : new string[0];
    }

    [Fact]
    public void MicrocodeIsColouredBySyntaxRules()
    {
        Assert.Equal(Color.Blue.ToArgb(), ColorOf("wait row1", "wait").ToArgb());
        Assert.Equal(Color.Maroon.ToArgb(), ColorOf("wait row1", "row1").ToArgb());
        Assert.Equal(Color.Maroon.ToArgb(), ColorOf("stgn gain8.68", "gain8.68").ToArgb());
        Assert.Equal(Color.Magenta.ToArgb(), ColorOf("T_PEAK 100", "100").ToArgb());
        // A comment keeps its colour over the instruction names and numbers in it.
        Assert.Equal(Color.Green.ToArgb(), ColorOf("* gain of block 1", "block").ToArgb());
        Assert.Equal(Color.Green.ToArgb(), ColorOf("* gain of block 1", "1").ToArgb());
        Assert.Equal(tb.ForeColor.ToArgb(), ColorOf("idle0:", "idle0").ToArgb());

        // Text that stops matching loses its colour.
        int at = Source.IndexOf("wait row1") + 2;
        // Position 2 of "wait" is its i, which is replaced by x.
        Box.Select(at, 1);
        Box.SelectedText = "x";
        Assert.Equal(tb.ForeColor.ToArgb(), ColorOf("waxt row1", "waxt").ToArgb());
    }

    [Fact]
    public void LabelsAreListedWithTheirCodeLines()
    {
        var labels = tb.GetLabelData();
        Assert.Equal(new[] { "init0", "idle0", "peak" }, labels.Select(l => l.Name).ToArray());
        // A label alone on its line names the next instruction; #define, comment and blank lines take no code line.
        Assert.Equal(new ushort[] { 0, 2, 4 }, labels.Select(l => l.Address).ToArray());
    }

    [Fact]
    public void SyntaxHelpOfTheCaretLine()
    {
        // Puts the caret at the start of the cwer line.
        Box.Select(Source.IndexOf("cwer"), 0);
        string help = tb.CodeSyntax(tb.Lines[tb.GetLineFromCharIndex(tb.SelectionStart)], SyntaxHelpType.Full);
        Assert.StartsWith("cwer : ", help);
        Assert.Contains("row1", help);
        // Short help also works on a line that has a label and a trailing comment.
        Assert.StartsWith("wait : ", tb.CodeSyntax("idle1: wait row1; * x *", SyntaxHelpType.Short));
        Assert.Null(tb.CodeSyntax(tb.Lines[2], SyntaxHelpType.Full));
        Assert.Null(tb.CodeSyntax(tb.Lines[0], SyntaxHelpType.Full));
    }

    [Fact]
    public void CompletionOffersInstructionsKeywordsLabelsAndDramNames()
    {
        // The null and empty entries are never offered.
        menu.DataRamList = new[] { "Iboost", "Ipeak", null, "" };

        Type("            ");
        Type("wa");
        Assert.Equal(new[] { "wait" }, Offered());
        Type("it ");
        string[] keywords = Offered();
        Assert.Contains("row1", keywords);
        Assert.Contains("row12345", keywords);
        Assert.Contains("ROWS", keywords);
        // Of the two #define names, only ROWS is offered after wait.
        Assert.DoesNotContain("T_PEAK", keywords);
        Type("row1;\n");
        // Once the line ends, the list is hidden.
        Assert.Empty(Offered());

        Type("            jmpr ");
        Assert.Equal(new[] { "init0", "idle0", "peak" }, Offered());
        Type("pe");
        Assert.Equal(new[] { "peak" }, Offered());
        Type("ak;\n");

        Type("            load ");
        Assert.Equal(new[] { "Iboost", "Ipeak" }, Offered());
        Type("Ip");
        Assert.Equal(new[] { "Ipeak" }, Offered());
    }

    [Fact]
    public void FileIsOpenedEditedSavedAndReopened()
    {
        Assert.Equal(10, tb.Lines.Count);
        Assert.Equal(10, tb.CodeLineNumbers.Length);
        Type("            wait row2;");
        string saved = Path.Combine(dir, "saved.psc");
        tb.SaveToFile(saved, Encoding.ASCII);
        Assert.Equal(Source.Replace("\n", "\r\n") + "            wait row2;", File.ReadAllText(saved));

        tb.OpenFile(saved, Encoding.ASCII);
        Assert.Equal("            wait row2;", tb.Lines[9]);
        Assert.Equal(5, tb.CodeLineNumbers[9]);
        Assert.Equal(Color.Blue.ToArgb(), ColorOf("wait row1", "wait").ToArgb());
    }

    [Fact]
    public void LinesAreCommentedAndUncommented()
    {
        int start = Source.IndexOf("            load");
        Box.Select(start, Source.IndexOf("            wait") + 4 - start);
        tb.CommentSelected("*");
        Assert.Equal("            *load Iboost r0 ofs;", tb.Lines[4]);
        Assert.Equal("*idle0:", tb.Lines[5]);
        Assert.Equal("            *wait row1;", tb.Lines[6]);
        Assert.Null(tb.CodeSyntax(tb.Lines[6], SyntaxHelpType.Full));
        Assert.Equal(new ushort[] { 0, 2 }, tb.GetLabelData().Select(l => l.Address).ToArray());
        Assert.Equal(Color.Green.ToArgb(), ColorOf("wait row1", "row1").ToArgb());

        // Lines without the prefix (cwer) stay as they are, colours included.
        start = tb.Text.IndexOf("            *load");
        Box.Select(start, tb.Text.IndexOf("cwer") + 2 - start);
        tb.UncommentSelected("*");
        Assert.Equal(Source, tb.Text);
        Assert.Equal(new ushort[] { 0, 2, 4 }, tb.GetLabelData().Select(l => l.Address).ToArray());
        Assert.Equal(Color.Blue.ToArgb(), ColorOf("cwer idle0", "cwer").ToArgb());
        Assert.Equal(Color.Maroon.ToArgb(), ColorOf("wait row1", "row1").ToArgb());
    }
}
