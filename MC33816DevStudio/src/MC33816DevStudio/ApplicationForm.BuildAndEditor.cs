using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AsicSimSuite.AsicAsm;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        #region Private Member Variables

        /// <summary>
        /// Syntax file handed to the tracer with /s. It is relative, so the compiler inside the
        /// tracer resolves it against its own folder, which the batch file makes the current one.
        /// </summary>
        private string m_strTracerSyntaxFile = Path.Combine("assembler", "config", "syntax.xml");

        /// <summary>
        /// TargetDevice name handed to the tracer with /dev.
        /// </summary>
        private string m_strTracerDevice = DeviceName;

        #endregion

        #region Event Handlers

        /// <summary>
        /// Saves the microcode and the DRAM tables, compiles the microcode of both channels into
        /// the project's bin folder and then sets the entry point registers from labels.xml.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must open a project before the microcode can be built.", cstrAppTitle);
                return;
            }

            toolStripBtnSaveAll_Click(sender, e);
            // The sender's text "Build" keeps the DRAM controls from showing their saved message.
            ((DramBlockControl)tabDRAM1.Controls["dramBlockControl1"]).btnSaveDram_Click(sender, e);
            ((DramBlockControl)tabDRAM2.Controls["dramBlockControl2"]).btnSaveDram_Click(sender, e);

            textBoxBuildOutput.Clear();

            string strSyntaxFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "assembler", "config", "syntax.xml");
            string strOutputPath = Path.Combine(m_strProjectPath, cstrOutputDir);
            string[] sourceFiles = { Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile) };

            bool bBuildOK = true;

            Directory.CreateDirectory(strOutputPath);

            foreach (string strSourceFile in sourceFiles)
            {
                // The compiler writes its files beside the source. The ciphered binary is copied
                // to the bin folder, where Generate MCU Code reads it; stale copies are removed
                // first so a failed build cannot leave an old file behind.
                string strAsmOutFile = Path.ChangeExtension(strSourceFile, "cip.bin");
                string strBinFile = Path.Combine(strOutputPath, Path.GetFileName(strAsmOutFile));
                File.Delete(strAsmOutFile);
                File.Delete(strBinFile);

                TextWriter consoleOut = Console.Out;
                StringWriter compilerOutput = new StringWriter();
                Console.SetOut(compilerOutput);
                try
                {
                    // /c 0 adds the ciphered files; /fs prints the full syntax of a faulty line
                    // instead of waiting for a key.
                    AsicSimSuite.AsicCompiler.AsicCompiler.Main(new string[] { strSourceFile, "/s", strSyntaxFile, "/c", "0", "/fs" });
                }
                catch (Exception ex)
                {
                    compilerOutput.WriteLine(ex.Message);
                }
                finally
                {
                    Console.SetOut(consoleOut);
                }
                textBoxBuildOutput.AppendText(compilerOutput.ToString().Replace("\n", cstrNewline) + cstrNewline);

                if (!File.Exists(strAsmOutFile))
                {
                    MessageBox.Show(cstrAsmOutFile + strAsmOutFile + cstrCheckErrors, cstrAppTitle);
                    bBuildOK = false;
                    continue;
                }
                File.Copy(strAsmOutFile, strBinFile, true);
            }

            if (!bBuildOK)
                return;

            labelDataList1 = microCodeTextBox1.GetLabelData();
            labelDataList2 = microCodeTextBox2.GetLabelData();
            ReadAndSetEntryPoints();
        }

        /// <summary>
        /// Shows the syntax of the instruction on the caret's line of the shown editor.
        /// </summary>
        private void lineUpdateTimer_Tick(object sender, EventArgs e)
        {
            PscEdit.SyncTextBox tb = (tabControlMicroCode.SelectedIndex == 1) ? microCodeTextBox2 : microCodeTextBox1;
            int line = tb.GetLineFromCharIndex(tb.SelectionStart);
            string strHelp = null;

            if (line < tb.Lines.Count)
                strHelp = tb.CodeSyntax(tb.Lines[line], SyntaxHelpType.Full);
            if (strHelp == null)
                strHelp = "";
            if (syntaxTextBox.Text != strHelp)
                syntaxTextBox.Text = strHelp;
        }

        /// <summary>
        /// Keeps the completion menu of the edited channel in step with its text and caret.
        /// </summary>
        private void microCodeTextBox_TextChanged(object sender, FastColoredTextBoxNS.TextChangedEventArgs e)
        {
            PscEdit.SyncTextBox tb = (PscEdit.SyncTextBox)sender;
            PscEdit.AsicAutoCompleteMenu menu = (tb == microCodeTextBox1) ? autoCompletePopup1 : autoCompletePopup2;
            int caret = tb.SelectionStart;
            int line = tb.GetLineFromCharIndex(caret);

            // The caret position within its line: the lines before it and their line breaks
            // come first.
            for (int i = 0; i < line; i++)
                caret -= tb.Lines[i].Length + 1;

            menu.UpdateParsedLists(tb);
            if (line < tb.Lines.Count)
                menu.UpdateMenu(tb.Lines[line], caret);
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Builds the completion menus of both editors and starts the syntax help beside them.
        /// The constructor calls it once.
        /// </summary>
        private void InitAutoCompleteMenus()
        {
            autoCompletePopup1 = new PscEdit.AsicAutoCompleteMenu(microCodeTextBox1);
            autoCompletePopup1.SyncTB = microCodeTextBox1;
            autoCompletePopup2 = new PscEdit.AsicAutoCompleteMenu(microCodeTextBox2);
            autoCompletePopup2.SyncTB = microCodeTextBox2;

            microCodeTextBox1.TextChanged += microCodeTextBox_TextChanged;
            microCodeTextBox2.TextChanged += microCodeTextBox_TextChanged;

            // The MicroCode tab is shown first; the help runs while it is shown.
            tabCtrlRegisters.SelectedIndexChanged += tabCtrlRegisters_SelectedIndexChanged;
            lineUpdateTimer.Start();
        }

        /// <summary>
        /// Gives each channel's completion menu the label names of its DRAM table.
        /// </summary>
        private void SetAutocompleteDramLabelNames()
        {
            DramBlockControl d1 = (DramBlockControl)tabDRAM1.Controls["dramBlockControl1"];
            DramBlockControl d2 = (DramBlockControl)tabDRAM2.Controls["dramBlockControl2"];
            string[] dram1Labels = new string[DramSize];
            string[] dram2Labels = new string[DramSize];

            for (int i = 0; i < DramSize; i++)
            {
                dram1Labels[i] = d1.getLabelByLine(i);
                dram2Labels[i] = d2.getLabelByLine(i);
            }

            autoCompletePopup1.DataRamList = dram1Labels;
            autoCompletePopup2.DataRamList = dram2Labels;
        }

        /// <summary>
        /// Code address of a label of the channel's microcode, or -1 if the label is empty or
        /// unknown.
        /// </summary>
        private int GetLabelAddress(int channel, string label)
        {
            List<PscEdit.LabelData> labelDataList = (channel == 1) ? labelDataList1 : labelDataList2;

            foreach (PscEdit.LabelData labelData in labelDataList)
            {
                if (labelData.Name == label)
                    return labelData.Address;
            }

            return -1;
        }

        #endregion
    }
}
