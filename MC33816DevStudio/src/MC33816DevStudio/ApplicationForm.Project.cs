/*
 * Opens, loads and converts projects for the form, and sets routine-address registers from labels
 * named in labels.xml. OpenProjectFile resets project state, parses the file according to its
 * extension, then calls LoadRegistersAndDram, which picks hex, binary or .cfg register files and
 * drives the form's own load handlers. Conversion of an older project creates a fixed directory
 * set, rewrites registers and DRAM as hex, copies sources, writes a new project file through
 * Preferences and moves the old files into an archive folder. Form fields such as the project
 * path, per-channel source path and file, file format and unsaved flags carry state between these
 * methods, so the project path must be set before any path is built. Register values move between
 * methods as strings of 0 and 1 characters, with helpers converting them to and from decimal and
 * hex.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Ookii.Dialogs;
using System.Xml;
using AsicSimSuite.AsicSimulator;
using AsicSimSuite.AsicTracer;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        #region Private Methods
        /// <summary>
        /// Reads routine labels for both channels from labels.xml in the project directory and
        /// resolves each one with GetLabelAddress for that channel. It writes the results into the
        /// channel registers and reports each outcome in the build output. If labels.xml is
        /// missing, every register write is skipped, but the channel 1 and 2 registers are still
        /// saved. It always returns true: missing or out-of-range labels only produce messages.
        /// </summary>
        private bool ReadAndSetEntryPoints()
        {
            // Each label stays empty unless labels.xml holds the matching element, so a routine
            // that is never named produces no "not found" message below.
            string ch1ucZeroEntryPointLabel = "";
            string ch1ucZeroSWIntLabel = "";
            string ch1ucZeroMinPerDrvDisabledLabel = "";
            string ch1ucZeroAttDriveDisabledLabel = "";

            string ch1ucOneEntryPointLabel = "";
            string ch1ucOneSWIntLabel = "";
            string ch1ucOneMinPerDrvDisabledLabel = "";
            string ch1ucOneAttDriveDisabledLabel = "";

            string ch2ucZeroEntryPointLabel = "";
            string ch2ucZeroSWIntLabel = "";
            string ch2ucZeroMinPerDrvDisabledLabel = "";
            string ch2ucZeroAttDriveDisabledLabel = "";

            string ch2ucOneEntryPointLabel = "";
            string ch2ucOneSWIntLabel = "";
            string ch2ucOneMinPerDrvDisabledLabel = "";
            string ch2ucOneAttDriveDisabledLabel = "";

            // Per-core addresses must fit in 6 bits (0 to 63), because pairs of them are packed
            // side by side into one register below.
            int uc0SwInterruptAddress = 0;
            int uc0DiagRoutineAddress = 0;

            int uc1SwInterruptAddress = 0;
            int uc1DriverDisabledAddress = 0;
            int uc1DiagRoutineAddress = 0;

            string xmlLabelsFilename = Path.Combine(m_strProjectPath, "labels.xml");

            if (System.IO.File.Exists(xmlLabelsFilename) == true)
            {
                using (XmlReader reader = XmlReader.Create(xmlLabelsFilename))
                {
                    // Moves to the Channel1 element. If there is none, the reader ends at end of
                    // file, both loops below do nothing, and every label stays empty.
                    reader.ReadToFollowing("Channel1");

                    // Every element before Channel2 is treated as a Channel1 label. The loop ends
                    // when it reaches either the start or the end tag of Channel2. If the file has
                    // no Channel2 element, the loop ends at end of file.
                    while (reader.Name != "Channel2" && !reader.EOF)
                    {
                        // ReadString takes the element's text content. If a name appears more than
                        // once in the section, the last value read wins.
                        switch (reader.Name)
                        {
                            case "uc0_Entrypoint":
                                ch1ucZeroEntryPointLabel = reader.ReadString();
                                break;
                            case "uc0_SwInterruptAddress":
                                ch1ucZeroSWIntLabel = reader.ReadString();
                                break;
                            case "uc0_DriverDisabledAddress":
                                ch1ucZeroMinPerDrvDisabledLabel = reader.ReadString();
                                break;
                            case "uc0_DiagRoutineAddress":
                                ch1ucZeroAttDriveDisabledLabel = reader.ReadString();
                                break;
                            case "uc1_Entrypoint":
                                ch1ucOneEntryPointLabel = reader.ReadString();
                                break;
                            case "uc1_SwInterruptAddress":
                                ch1ucOneSWIntLabel = reader.ReadString();
                                break;
                            case "uc1_DriverDisabledAddress":
                                ch1ucOneMinPerDrvDisabledLabel = reader.ReadString();
                                break;
                            case "uc1_DiagRoutineAddress":
                                ch1ucOneAttDriveDisabledLabel = reader.ReadString();
                                break;
                        }

                        // Advances one node per pass, so the loop condition sees every node,
                        // including the Channel2 tag that stops it.
                        reader.Read();
                    }

                    // Continues from the Channel2 tag to end of file. Every matching element after
                    // that tag, even one past the closing Channel2 tag, counts as a channel 2
                    // label.
                    while (reader.Read())
                    {
                        switch (reader.Name)
                        {
                            case "uc0_Entrypoint":
                                ch2ucZeroEntryPointLabel = reader.ReadString();
                                break;
                            case "uc0_SwInterruptAddress":
                                ch2ucZeroSWIntLabel = reader.ReadString();
                                break;
                            case "uc0_DriverDisabledAddress":
                                ch2ucZeroMinPerDrvDisabledLabel = reader.ReadString();
                                break;
                            case "uc0_DiagRoutineAddress":
                                ch2ucZeroAttDriveDisabledLabel = reader.ReadString();
                                break;
                            case "uc1_Entrypoint":
                                ch2ucOneEntryPointLabel = reader.ReadString();
                                break;
                            case "uc1_SwInterruptAddress":
                                ch2ucOneSWIntLabel = reader.ReadString();
                                break;
                            case "uc1_DriverDisabledAddress":
                                ch2ucOneMinPerDrvDisabledLabel = reader.ReadString();
                                break;
                            case "uc1_DiagRoutineAddress":
                                ch2ucOneAttDriveDisabledLabel = reader.ReadString();
                                break;
                        }
                    }
                }

                // Entry points have no 6-bit limit: any found address is written as a zero-padded
                // binary string of at least 16 characters.
                int addr = GetLabelAddress(1, ch1ucZeroEntryPointLabel);
                if (addr != -1)
                {
                    string binAddress = Decimal2Binary(addr.ToString());
                    ch1Seq0EntryPoint.SetRegisterValue(binAddress);
                    this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 entry point register was set.");
                }
                else
                {
                    // A -1 result for an empty label stays silent. A message appears only when a
                    // label was named but could not be resolved.
                    if (ch1ucZeroEntryPointLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 entry point label was not found.");
                }

                addr = GetLabelAddress(1, ch1ucOneEntryPointLabel);
                if (addr != -1)
                {
                    string binAddress = Decimal2Binary(addr.ToString());
                    ch1Seq1EntryPoint.SetRegisterValue(binAddress);
                    this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 entry point register was set.");
                }
                else
                {
                    if (ch1ucOneEntryPointLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 entry point label was not found.");
                }

                // A -1 result and a result over 63 both become 0, so the packing below always gets
                // a 6-bit value. For example, 70 is reported as out of range and packed as 0.
                uc0SwInterruptAddress = GetLabelAddress(1, ch1ucZeroSWIntLabel);
                if (uc0SwInterruptAddress != -1)
                {
                    if (uc0SwInterruptAddress > 63)
                    {
                        uc0SwInterruptAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 sw int address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 sw int address register was set.");
                }
                else
                {
                    uc0SwInterruptAddress = 0;
                    if (ch1ucZeroSWIntLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 sw int address label was not found.");
                }

                uc1SwInterruptAddress = GetLabelAddress(1, ch1ucOneSWIntLabel);
                if (uc1SwInterruptAddress != -1)
                {
                    if (uc1SwInterruptAddress > 63)
                    {
                        uc1SwInterruptAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 sw int address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 sw int address register was set.");
                }
                else
                {
                    uc1SwInterruptAddress = 0;
                    if (ch1ucOneSWIntLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 sw int address label was not found.");
                }

                // Packs uc0 into bits 0-5 and uc1 into bits 6-11. For example, uc0 = 5 and uc1 = 2
                // give 5 | (2 << 6) = 5 | 128 = 133.
                addr = uc0SwInterruptAddress | (uc1SwInterruptAddress << 6);
                // Keeps the register's current first four characters, the bits above the 12
                // address bits, so those bits survive this write.
                string s = ch1SwInterruptRoutineAddr.GetRegisterValue().Substring(0, 4);
                string binAddress1 = Decimal2Binary(addr.ToString());
                // Drops the first four of the 16 characters, leaving the low 12 bits. For 133 that
                // is 000010000101; the kept four-character prefix is put back in front to make the
                // new value.
                binAddress1 = binAddress1.Substring(4);
                binAddress1 = s + binAddress1; 
                ch1SwInterruptRoutineAddr.SetRegisterValue(binAddress1);

                // Here addr holds the uc0 value itself and is reused as the packed value below.
                // That is why every rejected path resets it to 0 rather than leaving -1.
                addr = GetLabelAddress(1, ch1ucZeroMinPerDrvDisabledLabel);
                if (addr != -1)
                {
                    if (addr > 63)
                    {
                        addr = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 driver disabled address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 driver disabled address register was set.");
                }
                else
                {
                    addr = 0;
                    if (ch1ucZeroMinPerDrvDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 driver disabled address label was not found.");
                }

                uc1DriverDisabledAddress = GetLabelAddress(1, ch1ucOneMinPerDrvDisabledLabel);
                if (uc1DriverDisabledAddress != -1)
                {
                    if (uc1DriverDisabledAddress > 63)
                    {
                        uc1DriverDisabledAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 driver disabled address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 driver disabled address register was set.");
                }
                else
                {
                    uc1DriverDisabledAddress = 0;
                    if (ch1ucOneMinPerDrvDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 driver disabled address label was not found.");
                }

                // Unlike the sw interrupt register, the whole value is replaced here. Bits 12-15
                // come out as 0, because both inputs are at most 63.
                addr = addr | (uc1DriverDisabledAddress << 6);
                binAddress1 = Decimal2Binary(addr.ToString());
                ch1DriverDisabledRoutineAddr.SetRegisterValue(binAddress1);

                uc0DiagRoutineAddress = GetLabelAddress(1, ch1ucZeroAttDriveDisabledLabel);
                if (uc0DiagRoutineAddress != -1)
                {
                    if (uc0DiagRoutineAddress > 63)
                    {
                        uc0DiagRoutineAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 diag routine address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 diag routine address register was set.");
                }
                else
                {
                    uc0DiagRoutineAddress = 0;
                    if (ch1ucZeroAttDriveDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc0 diag routine address label was not found.");
                }

                uc1DiagRoutineAddress = GetLabelAddress(1, ch1ucOneAttDriveDisabledLabel);
                if (uc1DiagRoutineAddress != -1)
                {
                    if (uc1DiagRoutineAddress > 63)
                    {
                        uc1DiagRoutineAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 diag routine address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 diag routine address register was set.");
                }
                else
                {
                    uc1DiagRoutineAddress = 0;
                    if (ch1ucOneAttDriveDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 1 uc1 diag routine address label was not found.");
                }

                // Same packing as above, with uc0 in bits 0-5 and uc1 in bits 6-11, and the top
                // four bits written as 0.
                addr = uc0DiagRoutineAddress | (uc1DiagRoutineAddress << 6);
                binAddress1 = Decimal2Binary(addr.ToString());
                ch1DiagRoutineAddr.SetRegisterValue(binAddress1);

                // Channel 2 repeats the channel 1 steps with channel 2 labels and registers. The
                // per-core variables are reused, and each one is reassigned before it is packed.
                addr = GetLabelAddress(2, ch2ucZeroEntryPointLabel);
                if (addr != -1)
                {
                    string binAddress2 = Decimal2Binary(addr.ToString());
                    ch2Seq0EntryPoint.SetRegisterValue(binAddress2);
                    this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 entry point register was set.");
                }
                else
                {
                    if (ch2ucZeroEntryPointLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 entry point label was not found.");
                }

                addr = GetLabelAddress(2, ch2ucOneEntryPointLabel);
                if (addr != -1)
                {
                    string binAddress2 = Decimal2Binary(addr.ToString());
                    ch2Seq1EntryPoint.SetRegisterValue(binAddress2);
                    this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 entry point register was set.");
                }
                else
                {
                    if (ch2ucOneEntryPointLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 entry point label was not found.");
                }

                uc0SwInterruptAddress = GetLabelAddress(2, ch2ucZeroSWIntLabel);
                if (uc0SwInterruptAddress != -1)
                {
                    if (uc0SwInterruptAddress > 63)
                    {
                        uc0SwInterruptAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 sw int address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 sw int address register was set.");
                }
                else
                {
                    uc0SwInterruptAddress = 0;
                    if (ch2ucZeroSWIntLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 sw int address label was not found.");
                }

                uc1SwInterruptAddress = GetLabelAddress(2, ch2ucOneSWIntLabel);
                if (uc1SwInterruptAddress != -1)
                {
                    if (uc1SwInterruptAddress > 63)
                    {
                        uc1SwInterruptAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 sw int address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 sw int address register was set.");
                }
                else
                {
                    uc1SwInterruptAddress = 0;
                    if (ch2ucOneSWIntLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 sw int address label was not found.");
                }

                addr = uc0SwInterruptAddress | (uc1SwInterruptAddress << 6);
                // As for channel 1, the first four characters of the current register value are
                // preserved and only the low 12 bits are replaced.
                string t = ch2SwInterruptRoutineAddr.GetRegisterValue().Substring(0, 4);
                string binAddress1_0 = Decimal2Binary(addr.ToString());
                binAddress1_0 = binAddress1_0.Substring(4);
                binAddress1_0 = t + binAddress1_0; 
                ch2SwInterruptRoutineAddr.SetRegisterValue(binAddress1_0);

                addr = GetLabelAddress(2, ch2ucZeroMinPerDrvDisabledLabel);
                if (addr != -1)
                {
                    if (addr > 63)
                    {
                        addr = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 driver disabled address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 driver disabled address register was set.");
                }
                else
                {
                    addr = 0;
                    if (ch2ucZeroMinPerDrvDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 driver disabled address label was not found.");
                }

                uc1DriverDisabledAddress = GetLabelAddress(2, ch2ucOneMinPerDrvDisabledLabel);
                if (uc1DriverDisabledAddress != -1)
                {
                    if (uc1DriverDisabledAddress > 63)
                    {
                        uc1DriverDisabledAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 driver disabled address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 driver disabled address register was set.");
                }
                else
                {
                    uc1DriverDisabledAddress = 0;
                    if (ch2ucOneMinPerDrvDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 driver disabled address label was not found.");
                }

                addr = addr | (uc1DriverDisabledAddress << 6);
                string binAddress2_0 = Decimal2Binary(addr.ToString());
                ch2DriverDisabledRoutineAddr.SetRegisterValue(binAddress2_0);

                uc0DiagRoutineAddress = GetLabelAddress(2, ch2ucZeroAttDriveDisabledLabel);
                if (uc0DiagRoutineAddress != -1)
                {
                    if (uc0DiagRoutineAddress > 63)
                    {
                        uc0DiagRoutineAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 diag routine address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 diag routine address register was set.");
                }
                else
                {
                    uc0DiagRoutineAddress = 0;
                    if (ch2ucZeroAttDriveDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc0 diag routine address label was not found.");
                }

                uc1DiagRoutineAddress = GetLabelAddress(2, ch2ucOneAttDriveDisabledLabel);
                if (uc1DiagRoutineAddress != -1)
                {
                    if (uc1DiagRoutineAddress > 63)
                    {
                        uc1DiagRoutineAddress = 0;
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 diag routine address is out of range and was not set.");
                    }
                    else
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 diag routine address register was set.");
                }
                else
                {
                    uc1DiagRoutineAddress = 0;
                    if (ch2ucOneAttDriveDisabledLabel.Length > 0)
                        this.textBoxBuildOutput.AppendText("\r\nChannel 2 uc1 diag routine address label was not found.");
                }

                addr = uc0DiagRoutineAddress | (uc1DiagRoutineAddress << 6);
                string binAddress2_1 = Decimal2Binary(addr.ToString());
                ch2DiagRoutineAddr.SetRegisterValue(binAddress2_1);
            }

            // The two save handlers are called directly with null arguments. m_bShowRegSaveMsg is
            // false only while they run and is set to true afterwards, whatever it held before.
            object sender = null;
            EventArgs e = null;
            this.m_bShowRegSaveMsg = false;
            this.btnSaveCh1Reg_Click(sender, e);
            this.btnSaveCh2Reg_Click(sender, e);
            this.m_bShowRegSaveMsg = true;

            return true;
        }

        /// <summary>
        /// Parses hex text into an Int32 and returns its base-2 digits, padded on the left with 0
        /// to at least 16 characters. For example, 1F gives 31 and then 0000000000011111. Longer
        /// results are not trimmed, and a negative Int32 comes out as Convert's 32-character
        /// two's-complement form.
        /// </summary>
        private string Hex2Binary(string strHexidecimal)
        {
            string strBinary = "";
            strBinary = System.Convert.ToString(System.Convert.ToInt32(strHexidecimal, 16), 2);

            // Sign extend the value. Registers have maximum of 16 bits of length.
            while (strBinary.Length < 16)
                strBinary = strBinary.Insert(0, "0");

            return strBinary;
        }

        /// <summary>
        /// Same as Hex2Binary but parses base-10 text. The register code above passes
        /// addr.ToString(), so 133 becomes 0000000010000101. Text that is not a valid Int32 makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private string Decimal2Binary(string strDecimal)
        {
            string strBinary = "";
            strBinary = System.Convert.ToString(System.Convert.ToInt32(strDecimal, 10), 2);

            // Sign extend the value. Registers have maximum of 16 bits of length.
            while (strBinary.Length < 16)
                strBinary = strBinary.Insert(0, "0");

            return strBinary;
        }

        /// <summary>
        /// Parses a string of 0 and 1 characters and formats it as at least four uppercase hex
        /// digits, with 0x in front unless bAddPrefix is false. For example, 0000000010000101 gives
        /// 0x0085; values above 0xFFFF produce more digits.
        /// </summary>
        private string Binary2Hex(string strBinary, bool bAddPrefix = true)
        {
            string strHexidecimal = "";

            if (bAddPrefix == true)
                strHexidecimal = "0x";

            int hexInt = Convert.ToInt32(strBinary, 2);
            strHexidecimal += hexInt.ToString("X4");

            return strHexidecimal;
        }

        /// <summary>
        /// Returns the base-10 text of a binary string. Up to 32 digits parse, and a 32-digit value
        /// starting with 1 comes out negative.
        /// </summary>
        public string Binary2Decimal(string strBinary)
        {
            return System.Convert.ToString(System.Convert.ToInt32(strBinary, 2), 10);
        }

        /// <summary>
        /// Same conversion as Binary2Decimal, but returned as a decimal number rather than text.
        /// </summary>
        public decimal Binary2Decimal2(string strBinary)
        {
            return System.Convert.ToDecimal(System.Convert.ToInt32(strBinary, 2));
        }
 
       // If a recent project menu item is clicked
        private void recentProjectClicked_handler(Object obj, EventArgs evt)
        {
            // The menu item's text is the project path itself. It is passed to OpenProjectFile
            // and, if the user agrees, removed from the recent list.
            string p = (obj as ToolStripItem).Text;

            // OpenProjectFile returns false for a missing file, a rejected project type or a
            // failed register load, and every one of these cases gets the same prompt.
            if (OpenProjectFile(p) == false)
            {
                DialogResult res = MessageBox.Show("This project file could not be opened. It is either missing or corrupt. Do you want to remove it from the list?", cstrAppTitle, MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)
                    mruMgr.RemoveRecentFile(p);
            }
        }

        /// <summary>
        /// Reads an older-format project: it checks ProjectType, takes ProjectName, and opens each
        /// channel's source file in its editor as soon as the element is met. Both channels use the
        /// same cstrSourceDir under m_strProjectPath, so the project path must be set first, as
        /// OpenProjectFile does. It returns false only for a ProjectType other than MC33816.
        /// Missing elements leave the related fields unchanged, and the method still returns true.
        /// </summary>
        private bool ParseDevStudioProject(string strProjectPath)
        {
            m_strProjectFileName = Path.GetFileName(strProjectPath);
            m_strCh1SourcePath = Path.Combine(m_strProjectPath, cstrSourceDir);
            m_strCh2SourcePath = Path.Combine(m_strProjectPath, cstrSourceDir);

            using (XmlReader reader = XmlReader.Create(strProjectPath))
            {
                // Only start tags are handled. For each one, a single Read moves to the next node,
                // normally the element's text, whose Value is then taken.
                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        string nodeName = reader.Name;

                        switch (nodeName)
                        {
                            // These container elements carry no value of their own and are
                            // skipped.
                            case "MC33816StudioProject":
                            case "Indentifiers":
                                break;
                            case "ProjectType":
                                if (reader.Read())
                                {
                                    // The value is trimmed before the comparison, and the error
                                    // message names the device read from the file.
                                    string s = reader.Value.Trim();
                                    if (s != "MC33816")
                                    {
                                        MessageBox.Show("Unable to open the specified project, because it is for a " + s + " device.", cstrAppTitle);
                                        return false;
                                    }
                                }
                                break;
                            case "ProjectName":
                                if (reader.Read())
                                    m_strProjectName = reader.Value.Trim();
                                break;
                            case "Channel1SourceFile":
                                if (reader.Read())
                                {
                                    m_strCh1SourceFile = reader.Value.Trim();
                                    // The channel is marked as having a source file and as
                                    // unmodified right after the file is loaded into its editor.
                                    microCodeTextBox1.OpenFile(Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), Encoding.ASCII);
                                    m_bCh1SourceFileSet = true;
                                    bNotSaved[0] = false;
                                }
                                break;
                            case "Channel2SourceFile":
                                if (reader.Read())
                                {
                                    m_strCh2SourceFile = reader.Value.Trim();
                                    microCodeTextBox2.OpenFile(Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), Encoding.ASCII);
                                    m_bCh2SourceFileSet = true;
                                    bNotSaved[1] = false;
                                }
                                break;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads a common-format project: it rejects a Device other than PT2000, stores ECU,
        /// Application, DeviceName and Version, and splits each MicroCodeFile path into a directory
        /// and file name according to its channel attribute. After parsing, it opens both source
        /// files and marks them unmodified. The result is true only when m_ProjectFileFormat, which
        /// is set outside this method, is Binary or Hex.
        /// </summary>
        private bool ParseCommonProject(string strProjectPath)
        {
            using (XmlReader reader = XmlReader.Create(strProjectPath))
            {
                string channel;

                while (reader.Read())
                {
                    if (reader.IsStartElement())
                    {
                        string nodeName = reader.Name;

                        switch (nodeName)
                        {
                            case "Indentifiers":
                                break;
                            case "Device":
                                if (reader.Read())
                                {
                                    string s = reader.Value.Trim();
                                    // Unlike the older format, the device name expected in a
                                    // common project file is PT2000.
                                    if (s != "PT2000")
                                    {
                                        MessageBox.Show("Unable to open the specified project, because it is for a " + s + " device.", cstrAppTitle);
                                        return false;
                                    }
                                }
                                break;
                            case "ECU":
                                if (reader.Read())
                                    m_strECU = reader.Value.Trim();
                                break;
                            case "Application":
                                if (reader.Read())
                                    m_strApplication = reader.Value.Trim();
                                break;
                            case "DeviceName":
                                if (reader.Read())
                                    m_strDeviceName = reader.Value.Trim();
                                break;
                            case "Version":
                                if (reader.Read())
                                    m_strVersion = reader.Value.Trim();
                                break;
                            case "MicroCodeFile":
                                channel = reader.GetAttribute("channel"); // get the number of a "channel" attribute
                                // The channel attribute was read before this Read, because
                                // afterwards the reader sits on the text node, which has no
                                // attributes.
                                if (reader.Read())
                                {
                                    // Only the channel values 1 and 2 are used. Any other value,
                                    // or a missing attribute (null), drops the entry.
                                    switch (channel)
                                    {
                                        case "1":
                                            {
                                                string fileName = reader.Value.Trim();

                                                m_strCh1SourceFile = Path.GetFileName(fileName);
                                                // The stored path is relative to the project
                                                // directory. For example, Ch1/code.txt gives the
                                                // file code.txt and the directory <project>/Ch1. A
                                                // rooted path replaces the project directory,
                                                // because Path.Combine returns a rooted second
                                                // argument unchanged.
                                                m_strCh1SourcePath = Path.Combine(m_strProjectPath, Path.GetDirectoryName(fileName));
                                                break;
                                            }
                                        case "2":
                                            {
                                                string fileName = reader.Value.Trim();

                                                m_strCh2SourceFile = Path.GetFileName(fileName);
                                                m_strCh2SourcePath = Path.Combine(m_strProjectPath, Path.GetDirectoryName(fileName));
                                                break;
                                            }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            // In this format the project name is taken from Version. A channel without a
            // MicroCodeFile element keeps its earlier path and file fields, and those are what get
            // opened.
            m_strProjectName = m_strVersion;
            // These are joined with Path.Combine, so the directory needs no trailing separator.
            microCodeTextBox1.OpenFile(Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), Encoding.ASCII);
            microCodeTextBox2.OpenFile(Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), Encoding.ASCII);
            bNotSaved[0] = false;
            bNotSaved[1] = false;

            // Only the file format already known before this call decides the result; the parse
            // above does not affect it.
            if ((m_ProjectFileFormat == IOFormat.Binary) || (m_ProjectFileFormat == IOFormat.Hex))
                return true;

            return false;
        }

        /// <summary>
        /// Converts an older project in place. It creates the common directories, reloads registers
        /// and DRAM, rewrites them as hex, copies the microcode and .def files into per-channel
        /// directories, writes a new common project file, and finally moves the old source
        /// directory and project file into archive. The order matters: the copies read from the old
        /// source directory, so the archive moves must come last. A failed register load stops the
        /// conversion after the directories already exist, and later file errors are not caught in
        /// this method.
        /// </summary>
        private void ConvertToCommonProject()
        {
            // The two channel source directories are in this list too, so the copies below have a
            // target.
            string[] commonDirs = { "Actuator", "Feedbacks", "Logic_Wave", "Simulator", "Stimulus", cstrCh1SourceDir, cstrCh2SourceDir, "archive" };

            // First create needed directories
            for (int dir = 0; dir < commonDirs.Length; dir++)
            {
                // Directories that already exist are kept; only missing ones are created.
                if (Directory.Exists(Path.Combine(m_strProjectPath, commonDirs[dir])) == false)
                    Directory.CreateDirectory(Path.Combine(m_strProjectPath, commonDirs[dir]));
            }

            if (LoadRegistersAndDram() == false)
            {
                    MessageBox.Show("Unable to read original project file.", cstrAppTitle);
                    return;
            }

            // All five register sets are written as hex while m_bShowRegSaveMsg is false, and the
            // flag is set to true afterwards.
            m_bShowRegSaveMsg = false;
            SaveMainRegister(IOFormat.Hex);
            SaveCh1Register(IOFormat.Hex);
            SaveCh2Register(IOFormat.Hex);
            SaveIoRegister(IOFormat.Hex);
            SaveDiagRegister(IOFormat.Hex);
            m_bShowRegSaveMsg = true;

            // The DRAM file names are switched to the hex paths before both DRAM blocks save in
            // hex.
            SetDramFilenames(IOFormat.Hex);
            ((DramBlockControl)tabDRAM1.Controls["dramBlockControl1"]).SaveFile(IOFormat.Hex, ".hex");
            ((DramBlockControl)tabDRAM2.Controls["dramBlockControl2"]).SaveFile(IOFormat.Hex, ".hex");


            // Now copy microcode files over, and update their names in path
            File.Copy(Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), Path.Combine(m_strProjectPath, cstrCh1SourceDir, cstrCh1SourceFile), true);
            // The sources come from the paths ParseDevStudioProject set. The destinations use the
            // fixed names cstrCh1SourceFile and cstrCh2SourceFile, and any existing file is
            // overwritten.
            File.Copy(Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), Path.Combine(m_strProjectPath, cstrCh2SourceDir, cstrCh2SourceFile), true);

            // CreateCommonProjectFile writes these fields into MicroCodeFileSource, so they must
            // change before that call.
            m_strCh1SourceFile = cstrCh1SourceFile;
            m_strCh2SourceFile = cstrCh2SourceFile;

            m_strCh1SourcePath = Path.Combine(m_strProjectPath, cstrCh1SourceDir);
            m_strCh2SourcePath = Path.Combine(m_strProjectPath, cstrCh2SourceDir);

            // Now copy the label definition files over
            foreach (string file in Directory.GetFiles(Path.Combine(m_strProjectPath, cstrSourceDir), "*.def"))
            {
                string filename = Path.GetFileName(file);

                // A name containing 1 goes to channel 1 even if it also contains 2, and names with
                // neither digit are not copied. For example, dram12.def lands only in the channel
                // 1 directory.
                if (filename.Contains('1'))
                {
                    File.Copy(file, Path.Combine(m_strCh1SourcePath, filename), true);
                }
                else if (filename.Contains('2'))
                {
                    File.Copy(file, Path.Combine(m_strCh2SourcePath, filename), true);
                }
            }

            // Now create the new project file
            string oldName = m_strProjectFileName;
            // The old name was saved in oldName before this overwrite, so the old project file can
            // still be moved below.
            m_strProjectFileName = cstrCommonProjectFileName;
            CreateCommonProjectFile(m_strProjectPath);
            

            // Now move the old source and project files to the archive directory
            string strArchivePath = Path.Combine(m_strProjectPath, "archive");

            // The old source directory is moved whole into archive, and the old project file is
            // then moved inside that moved directory, so this order is required.
            Directory.Move(Path.Combine(m_strProjectPath, cstrSourceDir), Path.Combine(strArchivePath, cstrSourceDir));
            File.Move(Path.Combine(m_strProjectPath, oldName), Path.Combine(strArchivePath, cstrSourceDir, oldName));
        }

        /// <summary>
        /// Copies the template project, autoload, stimulus and wave-list files from the
        /// executable's directory into strProjectDir and its Simulator, Stimulus and Logic_Wave
        /// subdirectories. It then loads the copied project through Preferences, sets the device,
        /// ECU name, version, file name and both microcode paths, and saves. It also makes
        /// strProjectDir the current project path. Any exception, such as a missing template or
        /// subdirectory, is shown in a message box and ends the method, leaving whatever was copied
        /// so far.
        /// </summary>
        public void CreateCommonProjectFile(string strProjectDir)
        {
            try
            {
                string strDestPath = Path.Combine(strProjectDir, cstrCommonProjectFileName);

                m_strProjectFileName = cstrCommonProjectFileName;
                m_strProjectPath = strProjectDir;

                string s = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
               
                // First copy the default project and source files
                File.Copy(Path.Combine(s, cstrCommonProjectFileName), strDestPath, true);
                // These destinations sit in subdirectories that must already exist, as
                // ConvertToCommonProject ensures. Existing files are overwritten.
                File.Copy(Path.Combine(s, cstrAutoLoadFileName), Path.Combine(strProjectDir, "Simulator", cstrAutoLoadFileName), true);
                File.Copy(Path.Combine(s, cstrStimulusFileName), Path.Combine(strProjectDir, "Stimulus", cstrStimulusFileName), true);
                File.Copy(Path.Combine(s, cstrWaveListFileName), Path.Combine(strProjectDir, "Logic_Wave", cstrWaveListFileName), true);

                // A new Preferences object is built on the copied file when none exists; otherwise
                // the existing one reloads from that file.
                if (projectSettings == null)
                {
                    projectSettings = new Preferences(strDestPath, "");
                    projectSettings.Load();
                }
                else
                    projectSettings.Load(strDestPath);

                // Correct project data to match MC33816
                Preferences.Device = "MC33816";
                Preferences.EcuName = "IDE Project";
                Preferences.Version = m_strProjectName;
                Preferences.ProjectFileName = cstrCommonProjectFileName;

                // Each microcode path combines the project directory, the channel's source
                // directory and the current m_strCh1SourceFile or m_strCh2SourceFile.
                Preferences.MicroCodeFileSource[0] = Path.Combine(strProjectDir, cstrCh1SourceDir, m_strCh1SourceFile);
                Preferences.MicroCodeFileSource[1] = Path.Combine(strProjectDir, cstrCh2SourceDir, m_strCh2SourceFile);

                projectSettings.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, cstrAppTitle);
            }
        }

        // *********************************************************************************
        // * Load registers and Dram for project
        // *********************************************************************************
        private bool LoadRegistersAndDram()
        {
            // First try opening existing bin files. If one can't be opened,
            // then try to open the corresponding cfg files
            string filePath = m_strProjectPath + cstrMainRegPathHex;

            // The lookup order is the hex main register file, then the binary one, then a .cfg
            // file beside the binary path. The method returns false only when all three are
            // missing. Paths are built by concatenating m_strProjectPath with each constant.
            if (File.Exists(filePath) == false)
            {
                filePath = m_strProjectPath + cstrMainRegPath;

                if (File.Exists(filePath) == false)
                {
                    string newFileExt = ".cfg";
                    string oldFileExt = ".bin";

                    // ChangeExtension swaps only the last extension, so for example X.bin becomes
                    // X.cfg.
                    filePath = System.IO.Path.ChangeExtension(filePath, newFileExt);

                    if (File.Exists(filePath) == false)
                        return false;

                    // This status file didn't exist, but a .cfg file did.
                    // This means that we opened a project created by MC33816Tracer.
                    // Since the source files are compatible, just modify the 
                    // register files:
                    try
                    {
                        // Each .cfg file is renamed to the path the later loads expect. If a
                        // rename throws, the remaining renames are skipped, the error is shown,
                        // and loading continues with whatever files exist.
                        File.Move(filePath, Path.ChangeExtension(filePath, oldFileExt));

                        filePath = m_strProjectPath + cstrCh1RegPath;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                        filePath = m_strProjectPath + cstrCh2RegPath;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                        filePath = m_strProjectPath + cstrIoRegPath;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                        filePath = m_strProjectPath + cstrDiagRegPath;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                        filePath = m_strProjectPath + cstrDram1Path;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                        filePath = m_strProjectPath + cstrDram2Path;
                        File.Move(Path.ChangeExtension(filePath, newFileExt), filePath);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, cstrAppTitle);
                    }
                }
            }


            // Open the main register files
            m_ProjectFileFormat = GetFormat(filePath);
            // The format above came from filePath. That is the main register path unless the .cfg
            // rename block ran, in which case it is the last path assigned inside that block.
            EnableControls(true);
            // The five load handlers are called directly with null arguments while
            // m_bPromptForFileName is false, and the flag is set to true once they finish.
            m_bPromptForFileName = false;
            btnLoadMainReg_Click(null, null);
            btnLoadCh1Reg_Click(null, null);
            btnLoadCh2Reg_Click(null, null);
            btnLoadIoReg_Click(null, null);
            btnLoadDiagReg_Click(null, null);
            m_bPromptForFileName = true;

            // Open the DRAM tables
            DramBlockControl d1 = (DramBlockControl)tabDRAM1.Controls["dramBlockControl1"];
            DramBlockControl d2 = (DramBlockControl)tabDRAM2.Controls["dramBlockControl2"];

            // The DRAM paths follow the detected format and must be stored before reading, because
            // readDRAMFromFile is given the paths SetDramFilenames sets here.
            SetDramFilenames(m_ProjectFileFormat);
            d1.readDRAMFromFile(m_strDram1Path);
            d2.readDRAMFromFile(m_strDram2Path);
            // The completion menus offer the labels just read.
            SetAutocompleteDramLabelNames();

            return true;
        }

        // *********************************************************************************
        // * Open the project file that was selected through the dialog or by file association
        // *********************************************************************************
        private bool OpenProjectFile(string strProjectPath)
        {
            // Starts false and becomes true only after the registers and DRAM have loaded.
            bool bResult = false;

            // The previous project's settings are saved and dropped first, so the common-format
            // branch below builds a fresh Preferences object.
            if (projectSettings != null)
            {
                projectSettings.Save();
                projectSettings = null;
            }

            // Check for changes to open files, and save them if they are different
            CheckForModifiedMicrocodeFiles();
            CheckForModifiedRegisterFiles();

            // The modification checks above run even when the new path does not exist. A missing
            // file returns false before any of the resets below.
            if (File.Exists(strProjectPath) == false)
                return false;

            // The project identity fields and title are cleared and controls disabled, so a failed
            // open leaves no stale name. LoadRegistersAndDram enables the controls again.
            m_strProjectFileName = Path.GetFileName(strProjectPath);
            m_strECU = "";
            m_strApplication = "";
            m_strDeviceName = "";
            m_strVersion = "";
            labelTitle.Text = cstrAppTitle;
            m_strProjectName = "";
            EnableControls(false);
            textBoxBuildOutput.Clear();

            string strExt = Path.GetExtension(strProjectPath);
            // m_strProjectPath must be set before parsing, because ParseDevStudioProject and the
            // later loads build every path from it.
            m_strProjectPath = Path.GetDirectoryName(strProjectPath);
            m_bProjectDirSet = true;

            // Load Common Project
            if ((strExt == cstrProjFileExt) || (strExt == cstrOldProjFileExt))
            {
                // Older files are recognised by either of two extensions; any other extension is
                // treated as a common project.
                if (ParseDevStudioProject(strProjectPath) == false)
                    return false;

                string s = "This project uses the old Developer Studio format. Do you want to convert it to the new common format that will also allow it to be opened by the MC33816 Simulator?";
                // If the user declines, the older layout is kept and the project loads from its
                // current files.
                if (DialogResult.Yes == MessageBox.Show(s, cstrAppTitle, MessageBoxButtons.YesNo))
                {
                    s = "The new project file will be compatible with the simulator, but will not contain any definition files for actuators, stimulus, feedback, and wave signals because these files are not used by the IDE. These files can be created using the simulator, or copied from an existing simulator project.";
                    MessageBox.Show(s, cstrAppTitle);

                    // Convert to new file format
                    ConvertToCommonProject();
                    
                }
            }
            else
            {
                // Common projects are read through Preferences. The device entry is rewritten to
                // MC33816 and saved whenever it differs, so opening a project for another device
                // changes its file.
                if (projectSettings == null)
                    projectSettings = new Preferences(strProjectPath, "");

                projectSettings.Load(strProjectPath);

                if (Preferences.Device != "MC33816")
                {
                    Preferences.Device = "MC33816";
                    projectSettings.Save();
                }

                // The source paths are read from the static Preferences.MicroCodeFileSource array
                // after the Load above. Index 0 is channel 1 and index 1 is channel 2.
                microCodeTextBox1.OpenFile(Preferences.MicroCodeFileSource[0], Encoding.ASCII);
                microCodeTextBox2.OpenFile(Preferences.MicroCodeFileSource[1], Encoding.ASCII);

                // The label lists are refreshed from the editors just loaded, so they match the
                // new sources.
                labelDataList1 = microCodeTextBox1.GetLabelData();
                labelDataList2 = microCodeTextBox2.GetLabelData();

                m_strCh1SourcePath = Path.GetDirectoryName(Preferences.MicroCodeFileSource[0]);
                m_strCh2SourcePath = Path.GetDirectoryName(Preferences.MicroCodeFileSource[1]);
                m_strCh1SourceFile = Path.GetFileName(Preferences.MicroCodeFileSource[0]);
                m_strCh2SourceFile = Path.GetFileName(Preferences.MicroCodeFileSource[1]);
                m_strProjectName = Preferences.Version;
                // The register file headers name the project by these two.
                m_strECU = Preferences.EcuName;
                m_strVersion = Preferences.Version;
            }

            if (m_bProjectDirSet == true)
            {
                // Both formats finish here. A load failure returns false with the controls still
                // disabled by the reset above.
                if (LoadRegistersAndDram() == false)
                {
                    MessageBox.Show("Unable to read original project file.", cstrAppTitle);
                    return false;
                }

                bResult = true;

                // The title uses m_strProjectName, which holds ProjectName for older files and
                // Version for common ones.
                labelTitle.Text = "MC33816 Developer Studio - " + m_strProjectName;

                // Update items in the tracer options
                UpdateTracerParameters();

                // Reset all tracer options
                ClearAllTracerOptions();

                // Changes since last build and opening a project make all files unchanged
                bNotSaved[0] = false;
                bNotSaved[1] = false;
                bMainRegNotSaved = false;
                bCh1RegNotSaved = false;
                bCh2RegNotSaved = false;
                bIoRegNotSaved = false;
                bDiagRegNotSaved = false;
            }
            else
                EnableControls(false); // Not that we would get here

            return bResult;
        }

        /// <summary>
        /// Uses the binary DRAM paths only for IOFormat.Binary and the hex paths for any other
        /// format, storing them in the form fields and in both DRAM controls. Each control's
        /// definition file is set to dram1.def or dram2.def in its channel's source directory, and
        /// the completion lists are refreshed. Paths are built by string concatenation, not
        /// Path.Combine, so any separator has to come from the constant.
        /// </summary>
        public void SetDramFilenames(IOFormat format)
        {
            DramBlockControl d1 = (DramBlockControl)tabDRAM1.Controls["dramBlockControl1"];
            DramBlockControl d2 = (DramBlockControl)tabDRAM2.Controls["dramBlockControl2"];

            if (format == IOFormat.Binary)
            {
                m_strDram1Path = m_strProjectPath + cstrDram1Path;
                m_strDram2Path = m_strProjectPath + cstrDram2Path;
            }
            else
            {
                m_strDram1Path = m_strProjectPath + cstrDram1PathHex;
                m_strDram2Path = m_strProjectPath + cstrDram2PathHex;
            }

            d1.FileName = m_strDram1Path;
            d2.FileName = m_strDram2Path;

            d1.strDefFileName = Path.Combine(m_strCh1SourcePath, "dram1.def");
            d2.strDefFileName = Path.Combine(m_strCh2SourcePath, "dram2.def");

            SetAutocompleteDramLabelNames();
        }
        #endregion
    }
}
