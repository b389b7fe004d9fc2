/*
 * Main form of the microcode and register editor: the constructor builds the register and tracer
 * controls, hooks edit events to unsaved flags and disables the file buttons until a project
 * opens. Menu and toolbar handlers save the two microcode editors, open or create projects through
 * dialogs and the recent-files list, and edit the naming preferences. The helpers write the header
 * text for generated files, map file extensions to an IOFormat, and turn register files into lists
 * of binary strings. The unsaved flags set here (bNotSaved and the per-register-group flags) are
 * cleared by the save handlers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AsicSimSuite.AsicSimulator;
using AsicSimSuite.AsicTracer;
using PscEdit;
using Ookii.Dialogs;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        #region Fields

        /// <summary>
        /// Unsaved flags for the two microcode editors: index 0 is microCodeTextBox1 (first tab),
        /// index 1 is microCodeTextBox2 (second tab).
        /// </summary>
        public bool[] bNotSaved;

        /// <summary>
        /// Format (hex or binary) of the open project's register files, taken from its main
        /// register file; the register and DRAM parsers read with it.
        /// </summary>
        public IOFormat m_ProjectFileFormat = IOFormat.Binary;
        // Off while a batch of register files is saved, so no message box per file appears.
        private bool m_bShowRegSaveMsg = true;
        // The register Load buttons ask for a file, except while a whole project is loaded.
        private bool m_bPromptForFileName = true;
        // Generated files and arrays are named after the part number instead of the project.
        private bool m_bUsePartNumberNaming = false;
        #endregion

        #region Initialization

        public ApplicationForm()
        {
            // The designer controls must exist first, because the register setup and the event
            // wiring below reach into panel1–panel5 and the editors.
            InitializeComponent();
            InitializeMainRegisterControls();
            InitializeChannel1RegisterControls();
            InitializeChannel2RegisterControls();
            InitializeIoRegisterControls();
            InitializeDiagRegisterControls();
            InitTracerControlList();
            InitAutoCompleteMenus();

            // The array is created before the TextChanged handlers are attached, so the handlers
            // never see a null array.
            bNotSaved = new bool[2];
            mruMgr = new MRUManager(recentProjectsToolStripMenuItem, recentProjectClicked_handler);

            // Edits of a register group, and of a microcode editor, mark it unsaved.
            foreach (Control c in panel2.Controls) if (c is QualaVio.Psc16BitRegister) c.Controls["hexValue"].TextChanged += OnMainRegChanged;
            foreach (Control c in panel1.Controls) if (c is QualaVio.Psc16BitRegister) c.Controls["hexValue"].TextChanged += OnCh1RegChanged;
            foreach (Control c in panel3.Controls) if (c is QualaVio.Psc16BitRegister) c.Controls["hexValue"].TextChanged += OnCh2RegChanged;
            foreach (Control c in panel4.Controls) if (c is QualaVio.Psc16BitRegister) c.Controls["hexValue"].TextChanged += OnIoRegChanged;
            foreach (Control c in panel5.Controls) if (c is QualaVio.Psc16BitRegister) c.Controls["hexValue"].TextChanged += OnDiagRegChanged;
            microCodeTextBox1.TextChanged += (s, e) => bNotSaved[0] = true;
            microCodeTextBox2.TextChanged += (s, e) => bNotSaved[1] = true;

            // No project is open yet, so the file buttons stay off until a project is loaded.
            EnableControls(false);
        }

        /// <summary>
        /// Enables the controls that read or write the files of an open project.
        /// </summary>
        private void EnableControls(bool bEnable)
        {
            btnLoadMainReg.Enabled = btnSaveMainReg.Enabled = bEnable;
            btnLoadCh1Reg.Enabled = btnSaveCh1Reg.Enabled = bEnable;
            btnLoadCh2Reg.Enabled = btnSaveCh2Reg.Enabled = bEnable;
            btnLoadIoReg.Enabled = btnSaveIoReg.Enabled = bEnable;
            btnLoadDiagReg.Enabled = btnSaveDiagReg.Enabled = bEnable;
            dramBlockControl1.Enabled = dramBlockControl2.Enabled = bEnable;
            setProjectNamesToolStripMenuItem.Enabled = bEnable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void toolStripBtnSaveAll_Click(object sender, EventArgs e)
        {
            // Both editors are written back to their own source paths as ASCII, and then both
            // flags are cleared together.
            microCodeTextBox1.SaveToFile(Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), Encoding.ASCII);
            microCodeTextBox2.SaveToFile(Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), Encoding.ASCII);

            for (int i = 0; i < 2; i++)
            {
                bNotSaved[i] = false;
            }
        }

        private void toolStripBtnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.DefaultExt = "psc";
            dlg.Filter = "Microcode file (*.psc)|*.psc|All files (*.*)|*.*";
            dlg.InitialDirectory = m_strProjectPath;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The selected tab decides which editor is saved: index 0 saves microCodeTextBox1
                // and index 1 saves microCodeTextBox2. The same index then clears the matching
                // bNotSaved entry.
                int iTabIndex = tabControlMicroCode.SelectedIndex;

                switch (iTabIndex)
                {
                    case 0:
                        microCodeTextBox1.SaveToFile(dlg.FileName, Encoding.ASCII);
                        break;
                    case 1:
                        microCodeTextBox2.SaveToFile(dlg.FileName, Encoding.ASCII);
                        break;
                    default:
                        break;
                }
                bNotSaved[iTabIndex] = false;
            }
        }

        private void tabReg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tracer refresh timer runs only while the tracer tab is showing. The parameters
            // are refreshed once before the timer starts, so the first tick already uses current
            // values.
            if (tabCtrlRegisters.SelectedTab == tabCtrlRegisters.TabPages["tabTracer"])
            {
                UpdateTracerParameters();
                tracerUpdateTimer.Start();
            }
            else
            {
                tracerUpdateTimer.Stop();
            }
        }

        private void SyntaxTextBox_FocusEnter(object sender, EventArgs e)
        {
            // Line updates pause while an editor has focus and start again when focus leaves it.
            lineUpdateTimer.Stop();
        }

        private void SyntaxTextBox_FocusLeave(object sender, EventArgs e)
        {
            lineUpdateTimer.Start();
        }

        #endregion

        #region Utilities

        public string GetProjectData(string registerDestination)
        {
            // Builds the header block of "//" lines for a generated file. The registerDestination
            // text is written as a line of its own, followed by today's long date and the current
            // Windows user name.
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("//\n");
            strBuilder.Append("//   Application: " + m_strECU + "\n");
            strBuilder.Append("//   Asic ID: MC33816\n");
            strBuilder.Append("//   Version: " + m_strVersion + "\n");
            strBuilder.Append("//   " + registerDestination + "\n");
            strBuilder.Append("//   Date: " + DateTime.Now.ToLongDateString() + "\n");
            strBuilder.Append("//   Author: " + Environment.UserName + "\n");
            strBuilder.Append("//\n");
            return strBuilder.ToString();
        }

        public string FormatAddessComment(int address)
        {
            // X3 pads the address to at least three hex digits, so 26 gives "(0x01A) " and 4096
            // gives "(0x1000) ".
            return "(0x" + address.ToString("X3") + ") ";
        }

        public static IOFormat GetFormat(string fileName)
        {
            // Extensions are lower-cased first, so ".HEX" and ".hex" give the same format. A name
            // with no extension gives an empty string, which falls to Unknown.
            switch (Path.GetExtension(fileName).ToLower())
            {
                case ".dec":
                    return IOFormat.Source;

                case ".hex":
                    return IOFormat.Hex;

                case ".bin":
                case ".cfg":
                    return IOFormat.Binary;

                case ".mgs":
                case cstrOldSrcFileExt:
                case cstrSrcFileExt:
                    return IOFormat.Source;

                default:
                    return IOFormat.Unknown;
            }
        }

        public String[] ParseFile(IOFormat format, StreamReader reader)
        {
            // The ref flag is kept from one line to the next while RegFile.UnComment strips
            // comments, so comment state can carry across lines.
            bool commentInProgress = false;
            List<string> arrayList = new List<string>();
            string line;
            string[] splitLine;
            string strData = "";

            while (reader.Peek() != -1)
            {
                line = RegFile.UnComment(reader.ReadLine(), ref commentInProgress);
                // After comments are removed, regEx splits the line into tokens.
                splitLine = regEx.Split(line);

                switch (format)
                {
                    case IOFormat.Binary:
                        // In binary files every non-empty token is kept as it stands.
                        foreach (string s in splitLine)
                        {
                            if (s != String.Empty)
                            {
                                try
                                {strData = s;}
                                catch (Exception)
                                {throw new ParseException(line);}
                                arrayList.Add(strData);
                            }
                        }
                        break;

                    case IOFormat.Hex:
                        foreach (string t in splitLine)
                        {
                            // In hex files only tokens that start with "0x" are used. The four
                            // characters after the prefix go to Hex2Binary. A token shorter than
                            // six characters makes Substring throw, and that error is raised again
                            // as a ParseException that carries the line.
                            if (t.StartsWith("0x"))
                            {
                                try
                                {strData = Hex2Binary(t.Substring(2, 4));}
                                catch (Exception)
                                {throw new ParseException(line);}
                                arrayList.Add(strData);
                            }
                        }
                        break;
                    // Source and Unknown formats still read the file to its end but return an
                    // empty array.
                    default:
                        break;
                }
            }
            return arrayList.ToArray();
        }

        #endregion

        #region OldEvents

        private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NewProject dlg = new NewProject();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The new project's file is its folder plus the common project file name. It is
                // added to the recent list only when OpenProjectFile succeeds.
                string strProjectFile = Path.Combine(dlg.m_strProjectPath, cstrCommonProjectFileName);

                if (OpenProjectFile(strProjectFile))
                    mruMgr.AddRecentFile(strProjectFile);
            }
        }

        private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The filter accepts the common project file name and both the current and old project
            // extensions.
            dlg.Filter = "Project files|" + cstrCommonProjectFileName + ";*" + cstrProjFileExt + ";*" + cstrOldProjFileExt + "|All files (*.*)|*.*";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (OpenProjectFile(dlg.FileName))
                    mruMgr.AddRecentFile(dlg.FileName);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // OnClosing asks about unsaved microcode and registers.
            Close();
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            // Every tooltip pops up at a fixed 200 by 200 size.
            e.ToolTipSize = new Size(200, 200);
        }

        private void setProjectNamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts from the saved preferences. Its two naming choices are set as
            // opposites, so exactly one of them is selected.
            ProjectNameForm frm = new ProjectNameForm();
            frm.SetEcuName(Preferences.EcuName);
            frm.SetVersionName(Preferences.Version);
            frm.SetPartNumberNaming(m_bUsePartNumberNaming);
            frm.SetProjectNaming(m_bUsePartNumberNaming == false);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Save the preferences
                Preferences.EcuName = frm.GetEcuName();
                Preferences.Version = frm.GetVersionName();
                // The name and version are saved to the project settings before the naming mode is
                // changed. The naming mode itself is kept only in this form's field.
                projectSettings.Save();

                if (frm.UsePartNameForFilesAndArrays() == true)
                {
                    m_bUsePartNumberNaming = true;
                }
                else
                {
                    m_bUsePartNumberNaming = false;
                }

                // The project name joins the ECU name and the version with a dot: "ABC" and "2"
                // give "ABC.2". That name is also shown in the title bar.
                m_strProjectName = Preferences.EcuName + "." + Preferences.Version;
                m_strECU = Preferences.EcuName;
                m_strVersion = Preferences.Version;
                labelTitle.Text = cstrAppTitle + " - " + m_strProjectName;
            }
        }
        // methods to control the save functionality
        private void OnMainRegChanged(object sender, EventArgs e)
        {
            // Each register handler below sets the unsaved flag of its own group. The constructor
            // attaches them to the hexValue box of each register control in that group's panel.
            bMainRegNotSaved = true;
        }

        private void OnCh1RegChanged(object sender, EventArgs e)
        {
            bCh1RegNotSaved = true;
        }

        private void OnCh2RegChanged(object sender, EventArgs e)
        {
            bCh2RegNotSaved = true;
        }

        private void OnIoRegChanged(object sender, EventArgs e)
        {
            bIoRegNotSaved = true;
        }

        private void OnDiagRegChanged(object sender, EventArgs e)
        {
            bDiagRegNotSaved = true;
        }

        private void generatedMCUCodeExplanationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDF opens with its default viewer from the Documents folder beside the
                // executable. Any failure, such as a missing file or no viewer, only shows a
                // message.
                Process.Start(Application.StartupPath + "\\Documents\\Explanation of Sample MCU Code.pdf");
            }
            catch
            {
                MessageBox.Show("Unable to open the Generated Code Explanation document.", cstrAppTitle);
            }
        }

        private void btnCommentCode_Click(object sender, EventArgs e)
        {
            // Comments out the selected lines of the active editor using "*" as the marker. Any
            // other tab index does nothing.
            switch (tabControlMicroCode.SelectedIndex)
            {
                case 0:
                    microCodeTextBox1.CommentSelected("*");
                    break;

                case 1:
                    microCodeTextBox2.CommentSelected("*");
                    break;
            }
        }

        private void btnUncommentCode_Click(object sender, EventArgs e)
        {
            // Removes the "*" marker from the selected lines of the active editor, in the same way
            // as the comment button.
            switch (tabControlMicroCode.SelectedIndex)
            {
                case 0:
                    microCodeTextBox1.UncommentSelected("*");
                    break;

                case 1:
                    microCodeTextBox2.UncommentSelected("*");
                    break;
            }
        }
        #endregion
    }
}
