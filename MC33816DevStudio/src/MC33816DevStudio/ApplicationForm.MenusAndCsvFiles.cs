/*
 * Handles the main form's menu and toolbar commands: it recolours every register control, opens
 * the microcode address form and the user's guide, exports the register groups and two DRAM blocks
 * as CSV files, opens and saves microcode in two editor tabs, asks to save unsaved work on close,
 * and shows or hides the syntax box when the register tab changes. The project commands first
 * check m_bProjectDirSet and build their paths from m_strProjectPath. The CSV export creates the
 * output folder first. It then runs five register writers, each turning a control's title and
 * value into a row through FormatCsvRegisterString, and then the DRAM writer; each writer catches
 * its own file errors. Closing runs the microcode prompts and then the register prompts, which
 * read the bNotSaved array and the per-group flags and set m_bShowRegSaveMsg false while the saves
 * run.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using QualaVio;
using AsicSimSuite.AsicTracer;
using FastColoredTextBoxNS;
using System.Xml.Serialization;
using Ookii.Dialogs;

namespace MC33816DevStudio
{
    /// <summary>
    /// ApplicationForm is the parent window that houses all of the child tab pages and handles the application 
    /// global commands and events.
    /// </summary>
    public partial class ApplicationForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gives every register control the same bit-set colour. A new register control has to be
        /// added here as well, or it keeps its old colour.
        /// </summary>
        private void UpdateRegisterColor(Color color) {

            //Main Configuration Registers
            mainFlagsDirection.SetBitSetColor(color);
            // The main group colours 25 controls, two more than the 23 rows the main CSV writer
            // exports, so this list and the export list can't be kept in step by copying one into
            // the other.
            mainClockPrescaler.SetBitSetColor(color);
            mainFlagsPolarity.SetBitSetColor(color);
            mainOffsetCompensationPrescaler.SetBitSetColor(color);
            mainFlagsSource.SetBitSetColor(color);
            mainDriverConfig.SetBitSetColor(color);
            mainPllConfig.SetBitSetColor(color);
            mainBackupClockStatus.SetBitSetColor(color);
            mainSpiConfig.SetBitSetColor(color);
            mainTraceStart.SetBitSetColor(color);
            mainTraceStop.SetBitSetColor(color);
            mainBistInterface.SetBitSetColor(color);
            mainResetSource.SetBitSetColor(color);
            mainIdentifierRevision.SetBitSetColor(color);
            mainInterruptRegisterPart1.SetBitSetColor(color);
            mainSpiErrorCode.SetBitSetColor(color);
            mainDriverStatus.SetBitSetColor(color);
            mainGlobalResetCodePart2.SetBitSetColor(color);
            mainGlobalResetCodePart1.SetBitSetColor(color);
            mainDeviceUnlock.SetBitSetColor(color);
            mainResetBehaviour.SetBitSetColor(color);
            mainDeviceLock.SetBitSetColor(color);
            mainTraceConfig.SetBitSetColor(color);
            mainTestReg2.SetBitSetColor(color);
            mainTestReg1.SetBitSetColor(color);

            //Channel 1 Configuration Registers
            ch1FlashEnable.SetBitSetColor(color);
            // The channel 1 group holds the same 19 controls that GenerateCh1ConfigRegCsvFile
            // exports, only in another order. A register added to only one of the two lists is
            // either coloured but not exported, or exported but left with its old colour.
            ch1StartConfigReg.SetBitSetColor(color);
            ch1CtrlRegSeq1.SetBitSetColor(color);
            ch1CtrlRegSeq0.SetBitSetColor(color);
            ch1CodeWidth.SetBitSetColor(color);
            ch1StatusRegSeq1.SetBitSetColor(color);
            ch1StatusRegSeq0.SetBitSetColor(color);
            ch1Seq0IrqStatus.SetBitSetColor(color);
            ch1SwInterruptRoutineAddr.SetBitSetColor(color);
            ch1DriverDisabledRoutineAddr.SetBitSetColor(color);
            ch1DiagRoutineAddr.SetBitSetColor(color);
            ch1Seq1EntryPoint.SetBitSetColor(color);
            ch1Seq0EntryPoint.SetBitSetColor(color);
            ch1ChecksumL.SetBitSetColor(color);
            ch1ChecksumH.SetBitSetColor(color);
            ch1UnlockWord.SetBitSetColor(color);
            ch1CtrlRegSplit.SetBitSetColor(color);
            ch1Counter34Prescaler.SetBitSetColor(color);
            ch1Seq1IrqStatus.SetBitSetColor(color);

            //Channel 2 Configuration Registers
            ch2ChecksumH.SetBitSetColor(color);
            // These are the same 19 registers as channel 1 with the ch2 prefix, and the same ones
            // GenerateCh2ConfigRegCsvFile writes.
            ch2CodeWidth.SetBitSetColor(color);
            ch2StatusRegSeq1.SetBitSetColor(color);
            ch2StatusRegSeq0.SetBitSetColor(color);
            ch2StartConfigReg.SetBitSetColor(color);
            ch2CtrlRegSeq1.SetBitSetColor(color);
            ch2CtrlRegSeq0.SetBitSetColor(color);
            ch2FlashEnable.SetBitSetColor(color);
            ch2UnlockWord.SetBitSetColor(color);
            ch2CtrlRegSplit.SetBitSetColor(color);
            ch2Counter34Prescaler.SetBitSetColor(color);
            ch2Seq1IrqStatus.SetBitSetColor(color);
            ch2Seq0IrqStatus.SetBitSetColor(color);
            ch2SwInterruptRoutineAddr.SetBitSetColor(color);
            ch2DriverDisabledRoutineAddr.SetBitSetColor(color);
            ch2DiagRoutineAddr.SetBitSetColor(color);
            ch2Seq1EntryPoint.SetBitSetColor(color);
            ch2Seq0EntryPoint.SetBitSetColor(color);
            ch2ChecksumL.SetBitSetColor(color);

            //IO_MISC Configuration Registers
            io_fbk_sens_seq0_ch1.SetBitSetColor(color);
            // The 44 IO controls coloured here are the 44 that GenerateIoConfigRegCsvFile exports.
            io_fbk_sens_seq1_ch1.SetBitSetColor(color);
            io_fbk_sens_seq1_ch2.SetBitSetColor(color);
            io_fbk_sens_seq0_ch2.SetBitSetColor(color);
            io_vds_thresholds_hs.SetBitSetColor(color);
            io_cur_block_access_part_2.SetBitSetColor(color);
            io_cur_block_access_part_1.SetBitSetColor(color);
            io_out_acc_seq1_ch2.SetBitSetColor(color);
            io_out_acc_seq0_ch2.SetBitSetColor(color);
            io_out_acc_seq1_ch1.SetBitSetColor(color);
            io_out_acc_seq0_ch1.SetBitSetColor(color);
            io_ls_slewrate.SetBitSetColor(color);
            io_hs_slewrate.SetBitSetColor(color);
            io_vds_thresholds_ls_part_2.SetBitSetColor(color);
            io_vds_thresholds_ls_part_1.SetBitSetColor(color);
            io_vsrc_thresholds_hs.SetBitSetColor(color);
            io_current_filter34l.SetBitSetColor(color);
            io_current_filter12.SetBitSetColor(color);
            io_adc4_result.SetBitSetColor(color);
            io_adc3_result.SetBitSetColor(color);
            io_adc2_result.SetBitSetColor(color);
            io_adc1_result.SetBitSetColor(color);
            io_offset_compensation4.SetBitSetColor(color);
            io_offset_compensation3.SetBitSetColor(color);
            io_offset_compensation2.SetBitSetColor(color);
            io_offset_compensation1.SetBitSetColor(color);
            io_boost_filter.SetBitSetColor(color);
            io_boost_dac_access.SetBitSetColor(color);
            io_boost_dac.SetBitSetColor(color);
            io_current_filter4h4neg.SetBitSetColor(color);
            io_bias_config.SetBitSetColor(color);
            io_dac4neg_value.SetBitSetColor(color);
            io_dac4h_value.SetBitSetColor(color);
            io_dac4l_value.SetBitSetColor(color);
            io_dac3_value.SetBitSetColor(color);
            io_dac2_value.SetBitSetColor(color);
            io_dac1_value.SetBitSetColor(color);
            io_hs5_ls_act.SetBitSetColor(color);
            io_hs34_ls_act.SetBitSetColor(color);
            io_hs12_ls_act.SetBitSetColor(color);
            io_bootstrap_charged.SetBitSetColor(color);
            io_oa_out2_config.SetBitSetColor(color);
            io_oa_out1_config.SetBitSetColor(color);
            io_dac_settling_time.SetBitSetColor(color);

            //DIAG Configuration Registers
            diag_ls1_diag_config1.SetBitSetColor(color);
            // The 44 diagnostic controls coloured here match the 44 rows of
            // GenerateDiagConfigRegCsvFile.
            diag_ls3_output_config.SetBitSetColor(color);
            diag_ls3_diag_config2.SetBitSetColor(color);
            diag_ls3_diag_config1.SetBitSetColor(color);
            diag_ls2_output_config.SetBitSetColor(color);
            diag_ls2_diag_config2.SetBitSetColor(color);
            diag_ls2_diag_config1.SetBitSetColor(color);
            diag_ls1_output_config.SetBitSetColor(color);
            diag_ls1_diag_config2.SetBitSetColor(color);
            diag_ls4_diag_config1.SetBitSetColor(color);
            diag_ls4_diag_config2.SetBitSetColor(color);
            diag_ls4_output_config.SetBitSetColor(color);
            diag_ls6_output_config.SetBitSetColor(color);
            diag_ls6_diag_config2.SetBitSetColor(color);
            diag_ls6_diag_config1.SetBitSetColor(color);
            diag_ls5_output_config.SetBitSetColor(color);
            diag_ls5_diag_config2.SetBitSetColor(color);
            diag_ls5_diag_config1.SetBitSetColor(color);
            diag_hs5_output_config.SetBitSetColor(color);
            diag_hs5_diag_config_2.SetBitSetColor(color);
            diag_hs5_diag_config_1.SetBitSetColor(color);
            diag_hs4_output_config.SetBitSetColor(color);
            diag_hs4_diag_config_2.SetBitSetColor(color);
            diag_hs4_diag_config_1.SetBitSetColor(color);
            diag_hs3_output_config.SetBitSetColor(color);
            diag_hs3_diag_config_2.SetBitSetColor(color);
            diag_hs3_diag_config_1.SetBitSetColor(color);
            diag_hs2_output_config.SetBitSetColor(color);
            diag_hs2_diag_config_2.SetBitSetColor(color);
            diag_hs2_diag_config_1.SetBitSetColor(color);
            diag_hs1_output_config.SetBitSetColor(color);
            diag_hs1_diag_config_2.SetBitSetColor(color);
            diag_hs1_diag_config_1.SetBitSetColor(color);
            diag_ls7_output_config.SetBitSetColor(color);
            diag_err_seq1ch2_part2.SetBitSetColor(color);
            diag_err_seq1ch2_part1.SetBitSetColor(color);
            diag_err_seq0ch2_part2.SetBitSetColor(color);
            diag_err_seq0ch2_part1.SetBitSetColor(color);
            diag_err_seq1ch1_part2.SetBitSetColor(color);
            diag_err_seq1ch1_part1.SetBitSetColor(color);
            diag_err_seq0ch1_part2.SetBitSetColor(color);
            diag_err_seq0ch1_part1.SetBitSetColor(color);
            diag_diagnosis_option.SetBitSetColor(color);
            diag_fw_external_request.SetBitSetColor(color);
        }

        /// <summary>
        /// After the project check, the form gets the project folder through its public field
        /// before ShowDialog, so the value is in place when the dialog opens. ShowDialog blocks
        /// until the form is closed, and its DialogResult is not used, so nothing here reacts to
        /// how the user leaves it.
        /// </summary>
        private void setMicrocodeAdressLabelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The address form works from m_strProjectPath, so it can't open without a loaded
            // project.
            if (!m_bProjectDirSet)
            {
                // This check shows the Information icon; the other project checks in this file
                // show a plain box with only the text and title.
                MessageBox.Show(
                    "You must load a project before the address labels can be set.",
                    cstrAppTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            MicrocodeAddressForm maf = new MicrocodeAddressForm();
            maf.m_strProjectPath = m_strProjectPath;
            maf.ShowDialog();
        }

        /// <summary>
        /// The guide is opened from a fixed web address rather than from the installed copy; when
        /// that fails, the user only gets a message and must open the local copy themselves.
        /// </summary>
        private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Used only in the failure message, so the user can open the guide by hand; it is a
            // plain concatenation, so UserGuideFileName has to start with a path separator.
            string userGuideFile = Application.StartupPath  + UserGuideFileName;

            try
            {
                // Process.Start hands the address to the shell; any exception from it, such as no
                // handler being registered, ends up in the catch below.
                Process.Start("https://docs.example/user-guide/PT2001SWUG.pdf");
            }
            catch
            {
                // The catch takes every exception type, so any failure of Process.Start ends in
                // this one message, titled with cstrAppTitle and shown without an icon.
                MessageBox.Show(
                    "Unable to open the User's Guide. Please make sure you have a default application set for opening PDF files and try again." +
                    System.Environment.NewLine + System.Environment.NewLine + "The user's guide is located in: " + userGuideFile + " if you want to open it manually.", 
                    cstrAppTitle);
            }
        }

        /// <summary>
        /// Builds one CSV row: title left of the first '-', title text after it, then the
        /// register's own comma-separated value, ended by a newline. For a title "0x100 -
        /// ClockPrescaler" the row starts "0x100,ClockPrescaler,".
        /// </summary>
        private string FormatCsvRegisterString(Psc16BitRegister reg)
        {
            // BREAK separates the columns of the row. REMOVE is only the character the title is
            // split on, and it never appears in the two title columns.
            char BREAK = ',';
            char REMOVE = '-';
            string[] result;

            // Title must hold a '-' with text on both sides; with no '-' result has one element
            // and result[1] throws IndexOutOfRangeException. Only the first two pieces are used,
            // so a title like "A - B - C" yields columns "A" and "B" and drops "C".
            result = reg.Title.Split(REMOVE);
            // Trim strips the spaces around the '-', so " 0x10 - X " and "0x10-X" both give the
            // first two columns "0x10,X,". Whatever GetCommaSeparatedRegisterValue returns follows
            // unchanged, so the number of columns after the second depends on it. The closing
            // NewLine ends the row, so concatenated calls put each register on its own line.
            return result[0].Trim() + BREAK + result[1].Trim() + BREAK + reg.GetCommaSeparatedRegisterValue() + System.Environment.NewLine;
        }

        /// <summary>
        /// Every row is formatted before the try. A title without '-' therefore makes
        /// FormatCsvRegisterString throw out of this method, no file is written, and the calling
        /// handler stops before the later files.
        /// </summary>
        private void GenerateMainConfigRegCsvFile()
        {
            // Nothing is added between the header and the first row, so the header constant has to
            // carry its own line break for the first register to start on a new line.
            string MainCsvString = cstrRegCsvHeader;

            // Rows are written in this order, which differs from the order in UpdateRegisterColor.
            // mainTestReg1, mainTestReg2 and the channel, IO and diag registers left out here are
            // never exported.
            MainCsvString += FormatCsvRegisterString(mainClockPrescaler);
            MainCsvString += FormatCsvRegisterString(mainFlagsDirection);
            MainCsvString += FormatCsvRegisterString(mainFlagsPolarity);
            MainCsvString += FormatCsvRegisterString(mainFlagsSource);
            MainCsvString += FormatCsvRegisterString(mainOffsetCompensationPrescaler);
            MainCsvString += FormatCsvRegisterString(mainDriverConfig);
            MainCsvString += FormatCsvRegisterString(mainPllConfig);
            MainCsvString += FormatCsvRegisterString(mainBackupClockStatus);
            MainCsvString += FormatCsvRegisterString(mainSpiConfig);
            MainCsvString += FormatCsvRegisterString(mainTraceStart);
            MainCsvString += FormatCsvRegisterString(mainTraceStop);
            MainCsvString += FormatCsvRegisterString(mainTraceConfig);
            MainCsvString += FormatCsvRegisterString(mainDeviceLock);
            MainCsvString += FormatCsvRegisterString(mainResetBehaviour);
            MainCsvString += FormatCsvRegisterString(mainDeviceUnlock);
            MainCsvString += FormatCsvRegisterString(mainGlobalResetCodePart1);
            MainCsvString += FormatCsvRegisterString(mainGlobalResetCodePart2);
            MainCsvString += FormatCsvRegisterString(mainDriverStatus);
            MainCsvString += FormatCsvRegisterString(mainSpiErrorCode);
            MainCsvString += FormatCsvRegisterString(mainInterruptRegisterPart1);
            MainCsvString += FormatCsvRegisterString(mainIdentifierRevision);
            MainCsvString += FormatCsvRegisterString(mainResetSource);
            MainCsvString += FormatCsvRegisterString(mainBistInterface);

            // The folder name is written out here rather than taken from cstrCsvDirectory; both
            // must name the same folder, or File.CreateText fails because the caller only creates
            // the folder named by the constant.
            string mainRegFile = Path.Combine(m_strProjectPath, "CSV Files", "main_config_reg.csv");
            try
            {
                // File.CreateText overwrites any earlier file. A failure is reported but not
                // rethrown, so the other CSV files are still attempted.
                using (StreamWriter outfile = File.CreateText(mainRegFile))
                {
                    outfile.Write(MainCsvString);
                    // Close ends the writer inside the using; the using then disposes it again on
                    // exit, which StreamWriter allows.
                    outfile.Close();
                }
            }
            catch (Exception e2)
            {
                // The exception text is the body and the file description is the caption, so the
                // user can tell which of the CSV files failed.
                MessageBox.Show(e2.Message, "Failed to create the Main CSV register file.");
            }
        }

        /// <summary>
        /// Writes the channel 1 group with the same pattern as the main writer: 19 rows after the
        /// header, built outside the try and written to a fixed file name.
        /// </summary>
        private void GenerateCh1ConfigRegCsvFile()
        {
            string Ch1CsvString = cstrRegCsvHeader;

            Ch1CsvString += FormatCsvRegisterString(ch1FlashEnable);
            Ch1CsvString += FormatCsvRegisterString(ch1CtrlRegSeq0);
            Ch1CsvString += FormatCsvRegisterString(ch1CtrlRegSeq1);
            Ch1CsvString += FormatCsvRegisterString(ch1UnlockWord);
            Ch1CsvString += FormatCsvRegisterString(ch1StartConfigReg);
            Ch1CsvString += FormatCsvRegisterString(ch1StatusRegSeq0);
            Ch1CsvString += FormatCsvRegisterString(ch1StatusRegSeq1);
            Ch1CsvString += FormatCsvRegisterString(ch1CodeWidth);
            Ch1CsvString += FormatCsvRegisterString(ch1ChecksumH);
            Ch1CsvString += FormatCsvRegisterString(ch1ChecksumL);
            Ch1CsvString += FormatCsvRegisterString(ch1Seq0EntryPoint);
            Ch1CsvString += FormatCsvRegisterString(ch1Seq1EntryPoint);
            Ch1CsvString += FormatCsvRegisterString(ch1DiagRoutineAddr);
            Ch1CsvString += FormatCsvRegisterString(ch1DriverDisabledRoutineAddr);
            Ch1CsvString += FormatCsvRegisterString(ch1SwInterruptRoutineAddr);
            Ch1CsvString += FormatCsvRegisterString(ch1Seq0IrqStatus);
            Ch1CsvString += FormatCsvRegisterString(ch1Seq1IrqStatus);
            Ch1CsvString += FormatCsvRegisterString(ch1Counter34Prescaler);
            Ch1CsvString += FormatCsvRegisterString(ch1CtrlRegSplit);

            // Path.Combine runs before the try. An exception from it, such as one caused by an
            // invalid path character in m_strProjectPath, leaves the method instead of showing the
            // message box.
            string ch1RegFile = Path.Combine(m_strProjectPath, "CSV Files", "ch1_config_reg.csv");

            try
            {
                // File.CreateText writes UTF-8 text, while the microcode saves further down use
                // ASCII.
                using (StreamWriter outfile = File.CreateText(ch1RegFile))
                {
                    outfile.Write(Ch1CsvString);
                    outfile.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Failed to create the Channel 1 CSV register file.");
            }
        }
        /// <summary>
        /// Channel 2 uses exactly the row order of channel 1, so the two files line up row for row
        /// and differ only in titles and values.
        /// </summary>
        private void GenerateCh2ConfigRegCsvFile()
        {
            string Ch2CsvString = cstrRegCsvHeader;

            Ch2CsvString += FormatCsvRegisterString(ch2FlashEnable);
            Ch2CsvString += FormatCsvRegisterString(ch2CtrlRegSeq0);
            Ch2CsvString += FormatCsvRegisterString(ch2CtrlRegSeq1);
            Ch2CsvString += FormatCsvRegisterString(ch2UnlockWord);
            Ch2CsvString += FormatCsvRegisterString(ch2StartConfigReg);
            Ch2CsvString += FormatCsvRegisterString(ch2StatusRegSeq0);
            Ch2CsvString += FormatCsvRegisterString(ch2StatusRegSeq1);
            Ch2CsvString += FormatCsvRegisterString(ch2CodeWidth);
            Ch2CsvString += FormatCsvRegisterString(ch2ChecksumH);
            Ch2CsvString += FormatCsvRegisterString(ch2ChecksumL);
            Ch2CsvString += FormatCsvRegisterString(ch2Seq0EntryPoint);
            Ch2CsvString += FormatCsvRegisterString(ch2Seq1EntryPoint);
            Ch2CsvString += FormatCsvRegisterString(ch2DiagRoutineAddr);
            Ch2CsvString += FormatCsvRegisterString(ch2DriverDisabledRoutineAddr);
            Ch2CsvString += FormatCsvRegisterString(ch2SwInterruptRoutineAddr);
            Ch2CsvString += FormatCsvRegisterString(ch2Seq0IrqStatus);
            Ch2CsvString += FormatCsvRegisterString(ch2Seq1IrqStatus);
            Ch2CsvString += FormatCsvRegisterString(ch2Counter34Prescaler);
            Ch2CsvString += FormatCsvRegisterString(ch2CtrlRegSplit);

            // Only the file name differs from channel 1. A failure here shows its own caption and
            // does not stop the IO, diagnostic or DRAM files, which the handler calls next.
            string ch2RegFile = Path.Combine(m_strProjectPath, "CSV Files", "ch2_config_reg.csv");

            try
            {
                using (StreamWriter outfile = File.CreateText(ch2RegFile))
                {
                    outfile.Write(Ch2CsvString);
                    outfile.Close();
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show(e2.Message, "Failed to create the Channel 2 CSV register file.");
            }
        }
        /// <summary>
        /// Writes the 44 IO registers grouped by function. The four feedback rows and the four
        /// output access rows go channel 1 before channel 2 and sequencer 0 before 1. Numbered sets
        /// such as the offsets, ADC results and DAC values run upward from 1.
        /// </summary>
        private void GenerateIoConfigRegCsvFile()
        {
            string IoCsvString = cstrRegCsvHeader;

            IoCsvString += FormatCsvRegisterString(io_fbk_sens_seq0_ch1);
            IoCsvString += FormatCsvRegisterString(io_fbk_sens_seq1_ch1);
            IoCsvString += FormatCsvRegisterString(io_fbk_sens_seq0_ch2);
            IoCsvString += FormatCsvRegisterString(io_fbk_sens_seq1_ch2);
            IoCsvString += FormatCsvRegisterString(io_out_acc_seq0_ch1);
            IoCsvString += FormatCsvRegisterString(io_out_acc_seq1_ch1);
            IoCsvString += FormatCsvRegisterString(io_out_acc_seq0_ch2);
            IoCsvString += FormatCsvRegisterString(io_out_acc_seq1_ch2);
            IoCsvString += FormatCsvRegisterString(io_cur_block_access_part_1);
            IoCsvString += FormatCsvRegisterString(io_cur_block_access_part_2);
            IoCsvString += FormatCsvRegisterString(io_vds_thresholds_hs);
            IoCsvString += FormatCsvRegisterString(io_vsrc_thresholds_hs);
            IoCsvString += FormatCsvRegisterString(io_vds_thresholds_ls_part_1);
            IoCsvString += FormatCsvRegisterString(io_vds_thresholds_ls_part_2);
            IoCsvString += FormatCsvRegisterString(io_hs_slewrate);
            IoCsvString += FormatCsvRegisterString(io_ls_slewrate);
            IoCsvString += FormatCsvRegisterString(io_offset_compensation1);
            IoCsvString += FormatCsvRegisterString(io_offset_compensation2);
            IoCsvString += FormatCsvRegisterString(io_offset_compensation3);
            IoCsvString += FormatCsvRegisterString(io_offset_compensation4);
            IoCsvString += FormatCsvRegisterString(io_adc1_result);
            IoCsvString += FormatCsvRegisterString(io_adc2_result);
            IoCsvString += FormatCsvRegisterString(io_adc3_result);
            IoCsvString += FormatCsvRegisterString(io_adc4_result);
            IoCsvString += FormatCsvRegisterString(io_current_filter12);
            IoCsvString += FormatCsvRegisterString(io_current_filter34l);
            IoCsvString += FormatCsvRegisterString(io_current_filter4h4neg);
            IoCsvString += FormatCsvRegisterString(io_boost_dac);
            IoCsvString += FormatCsvRegisterString(io_boost_dac_access);
            IoCsvString += FormatCsvRegisterString(io_boost_filter);
            IoCsvString += FormatCsvRegisterString(io_dac1_value);
            IoCsvString += FormatCsvRegisterString(io_dac2_value);
            IoCsvString += FormatCsvRegisterString(io_dac3_value);
            IoCsvString += FormatCsvRegisterString(io_dac4l_value);
            IoCsvString += FormatCsvRegisterString(io_dac4h_value);
            IoCsvString += FormatCsvRegisterString(io_dac4neg_value);
            IoCsvString += FormatCsvRegisterString(io_bias_config);
            IoCsvString += FormatCsvRegisterString(io_bootstrap_charged);
            IoCsvString += FormatCsvRegisterString(io_hs12_ls_act);
            IoCsvString += FormatCsvRegisterString(io_hs34_ls_act);
            IoCsvString += FormatCsvRegisterString(io_hs5_ls_act);
            IoCsvString += FormatCsvRegisterString(io_dac_settling_time);
            IoCsvString += FormatCsvRegisterString(io_oa_out1_config);
            IoCsvString += FormatCsvRegisterString(io_oa_out2_config);

            string IoRegFile = Path.Combine(m_strProjectPath, "CSV Files", "io_config_reg.csv");

            try
            {
                using (StreamWriter outfile = File.CreateText(IoRegFile))
                {
                    outfile.Write(IoCsvString);
                    outfile.Close();
                }
            }
            catch (Exception e3)
            {
                MessageBox.Show(e3.Message, "Failed to create the IO CSV register file.");
            }
        }
        /// <summary>
        /// Writes 44 diagnostic rows. For each low-side output 1 to 6 it writes the two diag
        /// configs and then the output config; ls7 gets its output config alone. The same three
        /// rows follow for each high-side output 1 to 5, then the eight error registers by
        /// sequencer and channel, and last the two global registers.
        /// </summary>
        private void GenerateDiagConfigRegCsvFile()
        {
            string DiagCsvString = cstrRegCsvHeader;

            DiagCsvString += FormatCsvRegisterString(diag_ls1_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls1_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls1_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls2_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls2_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls2_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls3_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls3_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls3_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls4_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls4_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls4_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls5_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls5_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls5_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls6_diag_config1);
            DiagCsvString += FormatCsvRegisterString(diag_ls6_diag_config2);
            DiagCsvString += FormatCsvRegisterString(diag_ls6_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_ls7_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_hs1_diag_config_1);
            DiagCsvString += FormatCsvRegisterString(diag_hs1_diag_config_2);
            DiagCsvString += FormatCsvRegisterString(diag_hs1_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_hs2_diag_config_1);
            DiagCsvString += FormatCsvRegisterString(diag_hs2_diag_config_2);
            DiagCsvString += FormatCsvRegisterString(diag_hs2_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_hs3_diag_config_1);
            DiagCsvString += FormatCsvRegisterString(diag_hs3_diag_config_2);
            DiagCsvString += FormatCsvRegisterString(diag_hs3_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_hs4_diag_config_1);
            DiagCsvString += FormatCsvRegisterString(diag_hs4_diag_config_2);
            DiagCsvString += FormatCsvRegisterString(diag_hs4_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_hs5_diag_config_1);
            DiagCsvString += FormatCsvRegisterString(diag_hs5_diag_config_2);
            DiagCsvString += FormatCsvRegisterString(diag_hs5_output_config);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq0ch1_part1);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq0ch1_part2);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq1ch1_part1);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq1ch1_part2);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq0ch2_part1);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq0ch2_part2);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq1ch2_part1);
            DiagCsvString += FormatCsvRegisterString(diag_err_seq1ch2_part2);
            DiagCsvString += FormatCsvRegisterString(diag_fw_external_request);
            DiagCsvString += FormatCsvRegisterString(diag_diagnosis_option);

            string DiagRegFile = Path.Combine(m_strProjectPath, "CSV Files", "diag_config_reg.csv");

            try
            {
                using (StreamWriter outfile = File.CreateText(DiagRegFile))
                {
                    outfile.Write(DiagCsvString);
                    outfile.Close();
                }
            }
            catch (Exception e4)
            {
                MessageBox.Show(e4.Message, "Failed to create the Diagnostics CSV register file.");
            }
        }
        /// <summary>
        /// Writes both DRAM blocks, one file each, from dramBlockControl1 and dramBlockControl2.
        /// The two halves share the header, the separator and the row layout and differ only in
        /// source control and file name.
        /// </summary>
        private void GenerateDramCsvFiles()
        {

            char BREAK = ',';
            string dramCsvString = cstrDramCsvHeader;

            // Row i holds the index, the hex value with an 'h' suffix, and the decimal value,
            // followed by a trailing comma. DramSize sets the row count for both blocks, so both
            // files always have the same number of rows.
            for (int i = 0; i < DramSize; i++)
            {
                // Rows are built by repeated string concatenation, so the time grows roughly with
                // the square of DramSize.
                dramCsvString += i.ToString() + BREAK;
                // getDecControlValueByLine is called separately for the hex column and the decimal
                // column. For i = 3, with GetHex returning "1F" and GetDec returning "31", the row
                // reads 3,1Fh,31, and then ends with a line break.
                dramCsvString += dramBlockControl1.getDecControlValueByLine(i).GetHex() + "h" + BREAK;
                dramCsvString += dramBlockControl1.getDecControlValueByLine(i).GetDec() + BREAK + System.Environment.NewLine;
            }

            // Path.Combine joins the parts with the platform separator, so the project path needs
            // no trailing separator here, unlike the folder path built by concatenation in the
            // click handler.
            string filePath = Path.Combine(m_strProjectPath, "CSV Files", "dram1.csv");
            try
            {
                using (StreamWriter outfile = File.CreateText(filePath))
                {
                    outfile.Write(dramCsvString);
                    outfile.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Failed to create the DRAM1 CSV file.");
            }




            // The header is reset here; without it the DRAM2 file would also hold every DRAM1 row.
            dramCsvString = cstrDramCsvHeader;

            // Same loop as for DRAM1, reading dramBlockControl2. The index column restarts at 0,
            // so the row number is the line within each block, not a count across both blocks.
            for (int i = 0; i < DramSize; i++)
            {
                dramCsvString += i.ToString() + BREAK;
                dramCsvString += dramBlockControl2.getDecControlValueByLine(i).GetHex() + "h" + BREAK;
                dramCsvString += dramBlockControl2.getDecControlValueByLine(i).GetDec() + BREAK + System.Environment.NewLine;
            }

            // filePath is reused; the DRAM1 name is no longer needed once that file has been
            // written or has failed.
            filePath = Path.Combine(m_strProjectPath, "CSV Files", "dram2.csv");
            // Written even when DRAM1 failed, because each file has its own try/catch.
            try
            {
                using (StreamWriter outfile = File.CreateText(filePath))
                {
                    outfile.Write(dramCsvString);
                    outfile.Close();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Failed to create the DRAM2 CSV file.");
            }
        }

        /// <summary>
        /// The folder has to exist before the writers run, because File.CreateText does not create
        /// missing folders; that is why the directory step comes first.
        /// </summary>
        private void generateCSVFilesForRegistersAndDRAMToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must load a project before the CSV files can be generated.", cstrAppTitle);

                return;
            }
            else
            {
                // Creates the folder before any writer runs; Directory.CreateDirectory is not
                // wrapped in a try, so a failure here escapes this handler.
                string CSV_Directory = m_strProjectPath + cstrCsvDirectory;

                // cstrCsvDirectory is appended to m_strProjectPath by plain concatenation, so it
                // must start with a path separator. Directory.CreateDirectory also creates any
                // missing parent folders.
                if (!Directory.Exists(CSV_Directory))
                {
                    Directory.CreateDirectory(CSV_Directory);
                }

                // Each writer catches its own file errors, so one failed file does not stop the
                // rest. The order here only sets the order in which failure messages appear.
                GenerateMainConfigRegCsvFile();
                GenerateCh1ConfigRegCsvFile();
                GenerateCh2ConfigRegCsvFile();
                GenerateIoConfigRegCsvFile();
                GenerateDiagConfigRegCsvFile();
                GenerateDramCsvFiles();

                // The results dialog is shown even if some of the files failed; each failure has
                // already raised its own message box.
                string CSV_URL = m_strProjectPath + cstrCsvDirectory;
                CsvResultsForm crf = new CsvResultsForm();

                crf.SetFileLink(CSV_URL);
                // The dialog is modal, so the handler returns only after the results form is
                // closed.
                crf.ShowDialog();
            }
        } 
  
        /// <summary>
        /// Loads a microcode file into the editor of the selected channel tab and marks that tab as
        /// saved.
        /// </summary>
        private void toolStripBtnOpenFile_Click(object sender, EventArgs e)
        {
            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must load a project before a microcode file can be opened.", cstrAppTitle);
                return;
            }
            else
            {
                // InitialDirectory is empty, so the dialog opens where Windows picks rather than
                // in the project folder.
                OpenFileDialog openFileDlg = new OpenFileDialog();
                // DefaultExt is given without a dot, as OpenFileDialog expects. The first filter
                // entry is selected by default, so only .psc files are listed until the user
                // switches to All files.
                openFileDlg.DefaultExt = "psc";
                openFileDlg.Filter = "Microcode file (*.psc)|*.psc|All files (*.*)|*.*";
                openFileDlg.InitialDirectory = string.Empty;

                // Cancelling the dialog changes nothing, including the saved flag.
                if (openFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // Open document in appropriate control
                    int tabIndex = tabControlMicroCode.SelectedIndex;

                    // Only tabs 0 and 1 are tied to an editor; other indices open nothing.
                    switch (tabIndex)
                    {
                        case 0:
                            // Opening does not change m_strCh1SourcePath or m_strCh1SourceFile, so
                            // a later save from this tab writes to the project's channel 1 file,
                            // not to the file chosen here.
                            microCodeTextBox1.OpenFile(openFileDlg.FileName);
                            break;
                        case 1:
                            // Channel 2 behaves the same way: its saves still go to
                            // m_strCh2SourcePath and m_strCh2SourceFile.
                            microCodeTextBox2.OpenFile(openFileDlg.FileName);
                            break;
                        default:
                            break;
                    }

                    // tabIndex is the tab's index, not the switch outcome, so the flag is cleared
                    // even when the default case loaded nothing; bNotSaved must have at least as
                    // many entries as the microcode tabs or this throws.
                    bNotSaved[tabIndex] = false;
                }
            }
        }

        /// <summary>
        /// Saves the selected tab's editor back to its channel's source file. The path comes from
        /// the stored channel fields; no save dialog is shown.
        /// </summary>
        private void toolStripBtnSaveFile_Click(object sender, EventArgs e)
        {
            // The index is read before the project check; it is only used once a project is
            // loaded.
            int tabIndex = tabControlMicroCode.SelectedIndex;

            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must load a project before a microcode file can be saved.", cstrAppTitle);
                return;
            }
            else
            {
                switch (tabIndex)
                {
                    case 0:
                        // Saves as ASCII, so any character outside ASCII in the microcode is
                        // replaced when written.
                        microCodeTextBox1.SaveToFile(System.IO.Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), System.Text.Encoding.ASCII);
                        break;
                    case 1:
                        // Channel 2 is saved as ASCII as well, so both channel files are written
                        // with the same encoding.
                        microCodeTextBox2.SaveToFile(System.IO.Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), System.Text.Encoding.ASCII);
                        break;
                    default:
                        break;
                }
                // Same rule as on open: the flag is cleared for whatever tab is selected,
                // including when no file was written for it.
                bNotSaved[tabIndex] = false;
            }
        }

        /// <summary>
        /// Called from OnClosing. It asks once for each channel whose bNotSaved entry is set.
        /// Without a loaded project no prompt appears, even if a flag is set. bNotSaved is read
        /// here and never cleared.
        /// </summary>
        public void CheckForModifiedMicrocodeFiles()
        {
            if (m_bProjectDirSet)
            {
                // Channels are numbered from 1 in the prompt, so i = 0 asks about channel 1 and
                // saves microCodeTextBox1.
                for (int i = 0; i < 2; i++)
                {
                    if (bNotSaved[i])
                    {
                        // The caption is Application.ProductName rather than the cstrAppTitle used
                        // by the menu messages. Answering No skips the save for that channel only.
                        if (MessageBox.Show("Do you want to save channel " + (i + 1).ToString() + " microcode changes?",
                            Application.ProductName,
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // i is only 0 or 1 in this loop, so the switch needs no default case.
                            switch (i)
                            {
                                case 0:
                                    microCodeTextBox1.SaveToFile(System.IO.Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile), System.Text.Encoding.ASCII);
                                    break;
                                case 1:
                                    microCodeTextBox2.SaveToFile(System.IO.Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile), System.Text.Encoding.ASCII);
                                    break;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Called from OnClosing after the microcode prompts. It asks about each of the five
        /// register groups in a fixed order: main, channel 1, channel 2, IO, diagnostics.
        /// </summary>
        public void CheckForModifiedRegisterFiles()
        {
            if (m_bProjectDirSet)
            {
                // Held false while the prompts run, so the per-register save routines can tell
                // they are called from the close-time prompt; restored to true once all five
                // groups are handled.
                m_bShowRegSaveMsg = false;

                // The && short-circuits, so the prompt is shown only when that group's flag is
                // set. With the flag clear, no box appears and nothing is saved.
                if (bMainRegNotSaved && (DialogResult.Yes == MessageBox.Show("Do you want to save main register changes?",
                        Application.ProductName, 
                        MessageBoxButtons.YesNo)))
                {
                    // Each register group is written twice, once as hex and once as binary, so
                    // both files stay in step.
                    SaveMainRegister(IOFormat.Hex);
                    SaveMainRegister(IOFormat.Binary);
                }

                if (bCh1RegNotSaved && (DialogResult.Yes == MessageBox.Show("Do you want to save channel 1 register changes?",
                        Application.ProductName,
                        MessageBoxButtons.YesNo)))
                {
                    SaveCh1Register(IOFormat.Hex);
                    SaveCh1Register(IOFormat.Binary);
                }

                if (bCh2RegNotSaved && (DialogResult.Yes == MessageBox.Show("Do you want to save channel 2 register changes?",
                        Application.ProductName,
                        MessageBoxButtons.YesNo)))
                {
                    SaveCh2Register(IOFormat.Hex);
                    SaveCh2Register(IOFormat.Binary);
                }

                if (bIoRegNotSaved && (DialogResult.Yes == MessageBox.Show("Do you want to save IO register changes?",
                        Application.ProductName,
                        MessageBoxButtons.YesNo)))
                {
                    SaveIoRegister(IOFormat.Hex);
                    SaveIoRegister(IOFormat.Binary);
                }

                if (bDiagRegNotSaved && (DialogResult.Yes == MessageBox.Show("Do you want to save diagnostic register changes?",
                        Application.ProductName,
                        MessageBoxButtons.YesNo)))
                {
                    SaveDiagRegister(IOFormat.Hex);
                    SaveDiagRegister(IOFormat.Binary);
                }

                // This line is reached only when no save throws. An exception from any save leaves
                // m_bShowRegSaveMsg false and ends the remaining prompts.
                m_bShowRegSaveMsg = true;
            }
        }

        /// <summary>
        /// Runs the microcode prompts before the register prompts. Every prompt is Yes/No, so
        /// closing can't be cancelled here and e.Cancel is left as it came in.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            CheckForModifiedMicrocodeFiles();
            CheckForModifiedRegisterFiles();

            // Called after the prompts so the saves finish before the base handlers and Closing
            // subscribers run.
            base.OnClosing(e);
        }

        private void tabCtrlRegisters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab 0 is the only register tab that uses the syntax box. Clearing it on every
            // switch, and stopping the timer when it is hidden, keeps old text from showing when
            // it comes back and keeps the timer from running while it is out of view.
            if (tabCtrlRegisters.SelectedIndex == 0)
            {
                syntaxTextBox.Clear();
                syntaxTextBox.Show();
                syntaxBoxLabel.Show();
                // The timer is started again each time tab 0 is chosen; calling Start on a timer
                // that is already running has no further effect.
                lineUpdateTimer.Start();
            }
            else
            {
                syntaxTextBox.Clear();
                syntaxTextBox.Hide();
                syntaxBoxLabel.Hide();
                lineUpdateTimer.Stop();
            }
        }
    }
}
