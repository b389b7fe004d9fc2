/*
 * Creates a new project on disk and loads it into the main window. The Create handler checks the
 * user's input, then builds the folder tree under location plus name, and fills MicrocodeCh1 and
 * MicrocodeCh2 with either generated or copied channel sources. It then opens both sources in the
 * main form's editors, places register files from templates or zero-filled fallbacks, and asks the
 * main form to write the common project file. The main form comes from Program.GetApp and receives
 * the project name, paths and file names along the way; closing is done through DialogResult,
 * which the caller can test.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Ookii.Dialogs;

namespace MC33816DevStudio
{
    public partial class NewProject : Form
    {
        const string cstrProjFileExt = ".816proj";
        /// <summary>
        /// Fallback register and DRAM files are plain text, with this 16-character string written
        /// once per line; the line counts come from the size constants below.
        /// </summary>
        const string cstrRegFileZeroData = "0000000000000000";
        /// <summary>
        /// Caption shared by every validation message box in the Create handler.
        /// </summary>
        const string cstrProjCreationError = "Project Creation Error";

        //
        // Project files
        //
        public string m_strCh1Filename;
        /// <summary>
        /// Together with the field above, holds only the bare file name of each channel source (no
        /// folder), which is combined with MicrocodeCh1 or MicrocodeCh2 when the file is opened or
        /// written.
        /// </summary>
        public string m_strCh2Filename;
        public string m_strCh3Filename;

        //--------------
        // Project path
        //--------------
        public string m_strProjectPath;

        //
        // Register file sizes
        //
        public const int cMainRegSize = 31;
        /// <summary>
        /// Each size is a line count for a fallback file written when no template can be copied: 31
        /// lines for the main config above, 19 for each channel config.
        /// </summary>
        public const int cChannelRegSize = 19;
        /// <summary>
        /// The I/O and diagnostic config fallbacks each get 44 lines.
        /// </summary>
        public const int cIoRegSize = 44;
        public const int cDiagRegSize = 44;
        /// <summary>
        /// Line count of each zero-filled DRAM file, so dram1.bin and dram2.bin get 64 lines
        /// apiece.
        /// </summary>
        public const int cDramSize = 64;

        public NewProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The generator writes its own ch1.psc and ch2.psc, and the Create handler skips the
        /// source-file checks when the box is checked, so the path boxes and their Browse buttons
        /// are disabled to match.
        /// </summary>
        private void chkbGenerateSourceFiles_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable source file controls
            if (chkbGenerateSourceFiles.Checked)
            {
                tbCh1SourceFile.Enabled = false;
                tbCh2SourceFile.Enabled = false;
                btnBrowseCh1SourceFile.Enabled = false;
                btnBrowseCh2SourceFile.Enabled = false;
            }
            else
            {
                tbCh1SourceFile.Enabled = true;
                tbCh2SourceFile.Enabled = true;
                btnBrowseCh1SourceFile.Enabled = true;
                btnBrowseCh2SourceFile.Enabled = true;
            }
        }

        // Location button event
        private void btnBrowseLocation_Click(object sender, EventArgs e)
        {
            // Folder picker from the Ookii.Dialogs library, used here in place of the
            // FolderBrowserDialog component declared on the form.
            VistaFolderBrowserDialog FolderDlg = new VistaFolderBrowserDialog();

            // On cancel the location box keeps whatever it held before.
            if (FolderDlg.ShowDialog() == DialogResult.OK)
            {
                tbProjectLocation.Text = FolderDlg.SelectedPath;
            }
        }

        // Channel 1 source file button event
        private void btnBrowseCh1SourceFile_Click(object sender, EventArgs e)
        {
            // Create an instance of the OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter to show PSC files
            dlg.DefaultExt = "psc";
            // The first filter entry is selected by default, so only .psc files show until the
            // user switches to All files.
            dlg.Filter = "Source code files (*.psc)|*.psc|All files (*.*)|*.*";

            // Point to the user's Documents folder
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Put the name of the file to open in the name text box
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Stores the full path; the Create handler later strips it down to the file name
                // for the project copy.
                tbCh1SourceFile.Text = dlg.FileName;
            }
        }

        // Channel 2 source file button event
        private void btnBrowseCh2SourceFile_Click(object sender, EventArgs e)
        {
            // Create an instance of the OpenFileDialog
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter to show PSC files
            dlg.DefaultExt = "psc";
            dlg.Filter = "Source code files (*.psc)|*.psc|All files (*.*)|*.*";

            // Point to the user's Documents folder
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Put the name of the file to open in the name text box
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Same as channel 1, but fills the channel 2 box.
                tbCh2SourceFile.Text = dlg.FileName;
            }
        }

        // Create button event
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Local variables to hold the text boxes
            string strProjectLocation = tbProjectLocation.Text;

            //
            // Verify project data
            //
            if (tbProjectName.Text.Length == 0)
            {
                // Each failed check returns without setting DialogResult, so the dialog stays open
                // and the user can correct the field.
                MessageBox.Show("The project name is blank.  Please specify a project name.", cstrProjCreationError);
                return;
            }

            // An empty or mistyped location fails here, because Directory.Exists returns false for
            // it.
            if (!Directory.Exists(strProjectLocation))
            {
                MessageBox.Show("The project location does not exist.  Please choose an existing folder for the project location.", cstrProjCreationError);
                return;
            }

            // The two source paths are only checked when existing files are to be copied; with
            // generation on, their contents are ignored.
            if (!chkbGenerateSourceFiles.Checked)
            {
                if (!File.Exists(tbCh1SourceFile.Text))
                {
                    MessageBox.Show("The channel 1 source code file does not exist.  Please choose an existing source code file.", cstrProjCreationError);
                    return;
                }

                if (!File.Exists(tbCh2SourceFile.Text))
                {
                    MessageBox.Show("The channel 2 source code file does not exist.  Please choose an existing source code file.", cstrProjCreationError);
                    return;
                }
            }

            //
            // Build the project path
            //
            strProjectLocation = strProjectLocation + Path.DirectorySeparatorChar;
            // For example, location C:\Work and name Demo give C:\Work\Demo; the name is appended
            // as typed, with no check for invalid path characters.
            strProjectLocation += tbProjectName.Text;
            // The field is assigned before the exists check, so it already holds the path even
            // when that check rejects it.
            m_strProjectPath = strProjectLocation;

            // A project folder that already exists is refused, so creation never writes into an
            // existing project.
            if (Directory.Exists(m_strProjectPath))
            {
                MessageBox.Show("The project already exists.  Please change the project name or choose a different location.", cstrProjCreationError);
                return;
            }

            // Save the new project name to the main app
            ApplicationForm appForm = Program.GetApp();
            // The name is pushed to the main form before either branch runs, so it is set even if
            // the generator is cancelled below.
            appForm.m_strProjectName = tbProjectName.Text;

            //
            // Determine microcode source code file paths
            //
            string strCh1SourceCodePath = Path.Combine (m_strProjectPath, "MicrocodeCh1");
            // Both branches place the channel sources in these two subfolders, and the load step
            // below reads them back from the same places.
            string strCh2SourceCodePath = Path.Combine (m_strProjectPath, "MicrocodeCh2");

            //
            // Handle new source files
            //
            if (chkbGenerateSourceFiles.Checked)
            {
                // Generated sources always use these fixed names, whatever the user typed in the
                // path boxes.
                m_strCh1Filename = "ch1.psc";
                m_strCh2Filename = "ch2.psc";

                MicrocodeGenerationForm microGeneratorForm = new MicrocodeGenerationForm ();

                // Folders are created only after the generator returns OK, so cancelling it leaves
                // nothing on disk.
                switch (microGeneratorForm.ShowDialog())
                {
                    case DialogResult.OK:
                        // Create directory if it doesn't exist
                        try
                        {
                            string[] strDirs = new string[]
                            {
                                "bin",
                                "registers",
                                "Actuator",
                                "Feedbacks",
                                "Logic_Wave",
                                "Simulator",
                                "Stimulus",
                                "MicrocodeCh1",
                                "MicrocodeCh2"
                            };

                            for(int i =0; i < strDirs.Length; i++)
                            {
                                // The Exists check skips folders that are already there;
                                // CreateDirectory also creates the project folder itself as a
                                // parent of the first subfolder.
                                if (!Directory.Exists(Path.Combine(m_strProjectPath, strDirs[i])))
                                    Directory.CreateDirectory(Path.Combine(m_strProjectPath, strDirs[i]));
                            }
                            
                        }
                        catch (Exception ex)
                        {
                            // Returns with the dialog still open, so none of the later steps run.
                            MessageBox.Show("Failed to create the project folders. " + ex.Message, "Create New Project");
                            return;
                        }

                        // Create the source code files
                        try
                        {
                            // File.CreateText overwrites any existing file, and the disclaimer is
                            // written before the channel microcode in each file.
                            using (StreamWriter ch1SourceFile = File.CreateText (Path.Combine (strCh1SourceCodePath, m_strCh1Filename)))
                            {
                                microGeneratorForm.InsertOBSARIADisclaimer(ch1SourceFile);
                                microGeneratorForm.InsertCh1PeakAndHoldMicrocode(ch1SourceFile);
                            }

                            using (StreamWriter ch2SourceFile = File.CreateText (Path.Combine (strCh2SourceCodePath, m_strCh2Filename)))
                            {
                                microGeneratorForm.InsertOBSARIADisclaimer(ch2SourceFile);
                                microGeneratorForm.InsertCh2PeakAndHoldMicrocode(ch2SourceFile);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Unlike the folder failure, this does not return, so the code goes on
                            // and tries to open the files below.
                            MessageBox.Show("Failed to create the source code files. " + ex.Message, "Create New Project");
                        }

                        // The generator filled both DRAM tables of the main window. They are saved
                        // into the project with their labels (dram1.def, dram2.def), which the
                        // generated sources include.
                        appForm.m_strProjectPath = m_strProjectPath;
                        // The main form needs the project and source folders before
                        // SetDramFilenames, and both DRAM controls save their tables in binary
                        // with the .bin extension.
                        appForm.m_strCh1SourcePath = strCh1SourceCodePath;
                        appForm.m_strCh2SourcePath = strCh2SourceCodePath;
                        appForm.m_strCh1SourceFile = m_strCh1Filename;
                        appForm.m_strCh2SourceFile = m_strCh2Filename;
                        appForm.SetDramFilenames(AsicSimSuite.AsicTracer.IOFormat.Binary);
                        ((DramBlockControl)appForm.tabDRAM1.Controls["dramBlockControl1"]).SaveFile(AsicSimSuite.AsicTracer.IOFormat.Binary, ".bin");
                        ((DramBlockControl)appForm.tabDRAM2.Controls["dramBlockControl2"]).SaveFile(AsicSimSuite.AsicTracer.IOFormat.Binary, ".bin");

                        break;
                    // Any result other than OK, including closing the generator window, cancels
                    // the whole new-project dialog.
                    default:
                        // The user clicked Cancel or simply closed the form
                        DialogResult = DialogResult.Cancel;
                        return;
                }
            }
            //
            // Handle existing source files
            //
            else
            {
                m_strCh1Filename = tbCh1SourceFile.Text;
                int nLastBackSlashInd = m_strCh1Filename.LastIndexOf(Path.DirectorySeparatorChar);
                // LastIndexOf returns the last separator; for C:\src\inj.psc that is index 6, so
                // the result is inj.psc. With no separator, -1 + 1 = 0 keeps the whole string.
                m_strCh1Filename = m_strCh1Filename.Substring(nLastBackSlashInd + 1);   // Strip path name

                m_strCh2Filename = tbCh2SourceFile.Text;
                nLastBackSlashInd = m_strCh2Filename.LastIndexOf(Path.DirectorySeparatorChar);
                m_strCh2Filename = m_strCh2Filename.Substring(nLastBackSlashInd + 1);   // Strip path name

                // Create the project folders
                string[] strProjectDirs = { "bin", "registers", "Actuator", "Feedbacks", "Logic_Wave", "Simulator", "Stimulus", "MicrocodeCh1", "MicrocodeCh2" };
                // CreateDirectory does nothing for a folder that already exists, so no Exists
                // check is needed here.
                foreach (string strDir in strProjectDirs)
                    Directory.CreateDirectory(Path.Combine(m_strProjectPath, strDir));

                // Copies are made with overwrite set, and an exception here is not caught inside
                // this handler.
                File.Copy(tbCh1SourceFile.Text, Path.Combine (strCh1SourceCodePath, m_strCh1Filename), true);
                File.Copy(tbCh2SourceFile.Text, Path.Combine (strCh2SourceCodePath, m_strCh2Filename), true);
                appForm.m_strCh1SourceFile = m_strCh1Filename;
                appForm.m_strCh2SourceFile = m_strCh2Filename;
            }

            //
            // Load source code files
            //
            appForm.microCodeTextBox1.OpenFile(Path.Combine (strCh1SourceCodePath, m_strCh1Filename), Encoding.ASCII);
            // After each editor loads its file, the flag for that channel is cleared (index 0 for
            // channel 1, index 1 for channel 2), so the freshly loaded text does not start out
            // marked as unsaved.
            appForm.bNotSaved[0] = false;
            appForm.microCodeTextBox2.OpenFile(Path.Combine (strCh2SourceCodePath, m_strCh2Filename), Encoding.ASCII);
            appForm.bNotSaved[1] = false;

            // Any exception from a fallback write jumps to the outer catch and skips every
            // register file after it, but the common project file is still created.
            try
            {
                //
                // Generate default register files
                //
                string strAppPath = Path.GetDirectoryName (Assembly.GetExecutingAssembly().Location);

                //
                // Main config reg
                //
                string strNewFilePath = Path.Combine(m_strProjectPath, "registers", "main_config_reg.bin");
                // Templates are read from a registers folder next to the running executable, so
                // they must ship alongside it.
                string strOldFilePath = Path.Combine(strAppPath, "registers", "main_config_reg.bin");

                try
                {
                    // Any copy failure, such as a missing template, falls through to writing 31
                    // zero lines.
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch (Exception)
                {
                    using (StreamWriter sw = File.CreateText(strNewFilePath))
                    {
                        for (int i = 0; i < cMainRegSize; i++)
                        {
                            sw.WriteLine(cstrRegFileZeroData);
                        }
                    }
                }

                //
                // Ch. 1 config reg
                //
                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "ch1_config_reg.bin");
                strOldFilePath = Path.Combine(strAppPath, "registers", "ch1_config_reg.bin");

                try
                {
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch (Exception)
                {
                    using (StreamWriter sw = File.CreateText(strNewFilePath))
                    {
                        // A missing ch1 template gives a 19-line zero file.
                        for (int i = 0; i < cChannelRegSize; i++)
                        {
                            sw.WriteLine(cstrRegFileZeroData);
                        }
                    }
                }

                //
                // Ch. 2 config reg
                //
                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "ch2_config_reg.bin");
                strOldFilePath = Path.Combine(strAppPath, "registers", "ch2_config_reg.bin");

                try
                {
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch (Exception)
                {
                    using (StreamWriter sw = File.CreateText(strNewFilePath))
                    {
                        // Channel 2 uses the same 19-line size as channel 1.
                        for (int i = 0; i < cChannelRegSize; i++)
                        {
                            sw.WriteLine(cstrRegFileZeroData);
                        }
                    }
                }

                //
                // I/O Config reg
                //
                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "io_config_reg.bin");
                strOldFilePath = Path.Combine(strAppPath, "registers", "io_config_reg.bin");

                try
                {
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch (Exception)
                {
                    using (StreamWriter sw = File.CreateText(strNewFilePath))
                    {
                        // The I/O fallback is 44 lines long.
                        for (int i = 0; i < cIoRegSize; i++)
                        {
                            sw.WriteLine(cstrRegFileZeroData);
                        }
                    }
                }

                //
                // Diag config reg
                //
                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "diag_config_reg.bin");
                strOldFilePath = Path.Combine(strAppPath, "registers", "diag_config_reg.bin");

                try
                {
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch (Exception)
                {
                    using (StreamWriter sw = File.CreateText(strNewFilePath))
                    {
                        // The diagnostic fallback is also 44 lines.
                        for (int i = 0; i < cDiagRegSize; i++)
                        {
                            sw.WriteLine(cstrRegFileZeroData);
                        }
                    }
                }

                //
                // Copy label XML file
                //
                strOldFilePath = Path.Combine(strAppPath, "registers", "labels.xml");
                // Unlike the register files, labels.xml goes in the project root, not in the
                // registers folder.
                strNewFilePath = Path.Combine(m_strProjectPath, "labels.xml");
                try
                {
                    // A failed labels copy is ignored and shows no message.
                    File.Copy(strOldFilePath, strNewFilePath, true);
                }
                catch { }

                //
                // Create DRAM files
                //
                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "dram1.bin");

                // DRAM files have no template. Unless the generator has saved its tables above, both
                // are written as cDramSize zero lines, replacing any existing file.
                if (!chkbGenerateSourceFiles.Checked)
                using (StreamWriter DramSw = File.CreateText(strNewFilePath))
                {
                    // The if above controls the whole using block, so with generation on, this
                    // file is neither opened nor truncated.
                    for (int i = 0; i < cDramSize; i++)
                    {
                        DramSw.WriteLine(cstrRegFileZeroData);
                    }
                }

                strNewFilePath = Path.Combine(m_strProjectPath, "registers", "dram2.bin");

                // Same rule as dram1.bin: it is written only when existing sources were copied.
                if (!chkbGenerateSourceFiles.Checked)
                using (StreamWriter DramSw = File.CreateText(strNewFilePath))
                {
                    for (int i = 0; i < cDramSize; i++)
                    {
                        DramSw.WriteLine(cstrRegFileZeroData);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only reports the error; the code continues, creates the project file, and
                // returns OK.
                MessageBox.Show(ex.Message, "Register File Creation Error");
            }

            //
            // Create common project file
            //
            appForm.CreateCommonProjectFile(m_strProjectPath);

            // Reached on every path that gets past validation and the generator, even if a source
            // or register file failed above.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without creating anything.
            DialogResult = DialogResult.Cancel;
        }
    }
}
