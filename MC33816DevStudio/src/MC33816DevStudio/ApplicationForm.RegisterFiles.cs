/*
 * Saves the main, channel 1, channel 2 and I/O register groups from the form's register controls
 * to text files, and loads them back. Each save button calls its group's Save method twice, first
 * in hex with a project header and then in binary. Each pass appends one FormatLine per register,
 * tagged with its address, writes the text to m_strProjectPath plus a per-group path constant, and
 * on success clears that group's not-saved flag. Each load button picks the hex file, the binary
 * file or a dialog choice, splits the file into entries with ParseFile and GetFormat, and hands
 * them to the same controls by position through SetRegisterValue. Only position links a file entry
 * to a register, so each Save method's line order and its loader's assignment order must stay
 * identical. The shared flags m_bPromptForFileName and m_bShowRegSaveMsg decide whether a dialog
 * opens and whether a success message appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using QualaVio;
using System.IO;
using static MC33816DevStudio.RegFile;
using Ookii.Dialogs;

namespace MC33816DevStudio
{
public partial class ApplicationForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Hex is written first, then binary, so both files are refreshed from the same control values.
	/// Only the hex pass shows the success message, so the user sees one message per click.
	/// </summary>
	void btnSaveMainReg_Click(object sender, EventArgs e)
	{
		// SaveMainRegister catches its own write errors and returns normally. The binary call
		// below therefore still runs after a failed hex write, and in that case only the binary
		// file is refreshed.
		SaveMainRegister(AsicSimSuite.AsicTracer.IOFormat.Hex);
		// On success this pass clears bMainRegNotSaved as well. If the hex write failed but this
		// one succeeds, the group still counts as saved.
		SaveMainRegister(AsicSimSuite.AsicTracer.IOFormat.Binary);
	}

    /// <summary>
    /// Writes the 29 main registers, 0x1C0 to 0x1DC, one line each in address order. The loader
    /// reads entries back by position, so adding, removing or reordering a line here also needs the
    /// same change in btnLoadMainReg_Click.
    /// </summary>
    void SaveMainRegister(AsicSimSuite.AsicTracer.IOFormat format)
    {
        // Contents start empty for binary and with the header for hex. Every register line is then
        // appended with +=, so the header always comes before the first register.
        string strFileContents = "";
        string strFileName = "";

        // Only the hex file gets the project header. The binary file holds register lines only.
        if (format == AsicSimSuite.AsicTracer.IOFormat.Hex)
        {
            // The title string passed here differs for each register group. It is the only place
            // the group's name enters the hex file.
            strFileContents = GetProjectData("Main Configuration Registers (MCR)");
        }

        // iAddr only feeds the address comment on each line. It advances once per line, so every
        // line must keep its iAddr++ or the following comments shift by one.
        int iAddr = 0x1C0;

        // FormatAddessComment receives the value of iAddr before the post-increment. This first
        // line is therefore tagged 0x1C0, and iAddr moves on to 0x1C1 for the next line.
        strFileContents += FormatLine(mainClockPrescaler.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainFlagsDirection.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainFlagsPolarity.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainFlagsSource.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainOffsetCompensationPrescaler.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainDriverConfig.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainPllConfig.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainBackupClockStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // mainSpiConfig is the ninth line, 0x1C0 + 8 = 0x1C8. That leaves 0x1C9 as the next
        // address, which gets the placeholder.
        strFileContents += FormatLine(mainSpiConfig.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // Address 0x1C9 has no control. cAllZeroRegisterValue fills the slot so that later
        // registers keep their addresses. The loader skips this entry by position.
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        // After the placeholder, mainTraceStart lands at 0x1CA. In a 29-entry file it sits at
        // index 10, which the loader reaches by skipping one entry.
        strFileContents += FormatLine(mainTraceStart.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainTraceStop.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainTraceConfig.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainDeviceLock.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainResetBehaviour.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainDeviceUnlock.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainGlobalResetCodePart1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainGlobalResetCodePart2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainDriverStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainSpiErrorCode.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainInterruptRegisterPart1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(mainIdentifierRevision.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // Counting on from 0x1CA, mainResetSource is the thirteenth register after the
        // placeholder, so it is tagged 0x1D6 and sits at index 22.
        strFileContents += FormatLine(mainResetSource.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // Addresses 0x1D7 to 0x1DB are filled the same way, five entries. This makes
        // mainBistInterface land at 0x1DC and brings the total to 29. The loader skips these five
        // entries together.
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(cAllZeroRegisterValue, format, FormatAddessComment(iAddr++), false);
        // After this line iAddr is 0x1DD and is not read again. The file ends with
        // mainBistInterface as its 29th entry.
        strFileContents += FormatLine(mainBistInterface.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);

        // m_strProjectPath is joined directly to the path constant, so any separator has to come
        // from the constant.
        strFileName = m_strProjectPath;

        // Only Binary selects the binary path. Any other format value, Hex included, writes to the
        // hex path.
        if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
        {
            strFileName += cstrMainRegPath;
        }
        else
        {
            strFileName += cstrMainRegPathHex;
        }

        // The try covers the file write, the success message and the flag update. A write failure
        // therefore skips both the message and the flag change.
        try
        {
            // File.CreateText truncates an existing file. A failed write stops at the catch, and
            // the not-saved flag is then left unchanged.
            using(StreamWriter sw = File.CreateText(strFileName))
            {
                // The whole file is written in one call after it has been built completely in
                // memory. If building fails, the target file is never opened or truncated.
                sw.Write(strFileContents);
                sw.Close();
            }
            // Both conditions must hold. With m_bShowRegSaveMsg off, a successful save stays
            // silent, and the binary pass never shows this message.
            if (m_bShowRegSaveMsg && (format == AsicSimSuite.AsicTracer.IOFormat.Hex))
            {
                MessageBox.Show("Main Configuration Registers File Saved Successfully.", cstrAppTitle);
            }
            // Both passes clear the same flag, so it ends up false if either file was written. The
            // flag does not record which of the two files succeeded.
            bMainRegNotSaved = false;
        }
        catch (Exception ex)
        {
            // The exception text is shown and then discarded. The method returns normally, so the
            // caller goes on to its next pass.
            MessageBox.Show (ex.Message, "Register File Write Error");
        }

    }

	/// <summary>
	/// Loads the main registers from the hex file if it exists, otherwise from the binary file.
	/// When m_bPromptForFileName is set, the dialog choice replaces that default.
	/// </summary>
	void btnLoadMainReg_Click(object sender, EventArgs e)
	{
        // The hex file is the first choice when both formats exist in the project folder.
        string strDefaultFileName = m_strProjectPath + cstrMainRegPathHex;

        // Only the hex path is checked for existence here. A missing binary path is kept as it is
        // and later fails in File.OpenText, which ends in the catch below.
        if (!File.Exists(strDefaultFileName))
        {
            strDefaultFileName = m_strProjectPath + cstrMainRegPath;
        }

        // When prompting is off, the default chosen above is used without asking the user.
        if (m_bPromptForFileName)
        {
            // The dialog opens in a registers subfolder of the project path, whatever default file
            // was picked above.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Path.Combine(m_strProjectPath, "registers");
            // The binary filter is listed first, so with the default filter index the dialog shows
            // .bin files until the user switches to hex.
            dlg.Filter = "Binary files|*.bin|Hex files|*.hex";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen file replaces the default even when the hex default exists. The
                // format is then taken from the chosen name.
                strDefaultFileName = dlg.FileName;
            }
            else
            {
                // Cancelling the dialog leaves every register untouched.
                return;
            }
        }

        try
        {
            // Unlike the channel and I/O loaders, the main loader has no retry with a .cfg
            // extension. A missing file goes straight to the catch.
            using(StreamReader sr = File.OpenText(strDefaultFileName))
            {
                int i = 0;
                // parsedData holds one string per register entry, in file order. How header and
                // comment lines are stripped depends on ParseFile and the file's extension.
                string[] parsedData = ParseFile(GetFormat(strDefaultFileName), sr);

                // The count is read once and drives all three decisions below: the notice and the
                // two placeholder skips.
                int iRegCount = parsedData.Length;

                // A 23-entry file is the older layout, which has no placeholder entries. It is
                // loaded with the same calls as the newer layout. The count only decides whether
                // entries are skipped and whether this notice is shown.
                if (iRegCount == 23)
                {
                    // The notice only informs the user. After it is closed, loading continues with
                    // the same assignments, and a later save writes the 29-entry layout.
                    MessageBox.Show("This is an original MC33816 Simulator project. If you build or save the project, it will be updated to the current format. To use the updated project with the simulator, you must download and install simulator version 1.2.14 or later from www.vendor.example/psc.", cstrAppTitle);
                } 

                // Registers are set one by one as entries are read. If the file runs short, the
                // index throws partway through: registers already set keep their new values, and
                // the rest keep their old ones.
                mainClockPrescaler.SetRegisterValue(parsedData[i++]);
                mainFlagsDirection.SetRegisterValue(parsedData[i++]);
                mainFlagsPolarity.SetRegisterValue(parsedData[i++]);
                mainFlagsSource.SetRegisterValue(parsedData[i++]);
                mainOffsetCompensationPrescaler.SetRegisterValue(parsedData[i++]);
                mainDriverConfig.SetRegisterValue(parsedData[i++]);
                mainPllConfig.SetRegisterValue(parsedData[i++]);
                mainBackupClockStatus.SetRegisterValue(parsedData[i++]);
                // mainSpiConfig reads index 8 in both layouts. The two layouts differ only from
                // the next register on.
                mainSpiConfig.SetRegisterValue(parsedData[i++]);

                // Newer files (29 entries) carry the 0x1C9 placeholder at index 9. It is skipped
                // so that mainTraceStart reads index 10. Older files have no such entry, so
                // mainTraceStart reads index 9.
                if (iRegCount > 23)
                {
                    // Any count above 23 takes this branch, not only 29. A 28-entry file, for
                    // example, skips here as well and later runs out of entries.
                    i++;
                }

                // With the skip, i is 10 here for a 29-entry file; without it, i is 9 for a
                // 23-entry file.
                mainTraceStart.SetRegisterValue(parsedData[i++]);
                mainTraceStop.SetRegisterValue(parsedData[i++]);
                mainTraceConfig.SetRegisterValue(parsedData[i++]);
                mainDeviceLock.SetRegisterValue(parsedData[i++]);
                mainResetBehaviour.SetRegisterValue(parsedData[i++]);
                mainDeviceUnlock.SetRegisterValue(parsedData[i++]);
                mainGlobalResetCodePart1.SetRegisterValue(parsedData[i++]);
                mainGlobalResetCodePart2.SetRegisterValue(parsedData[i++]);
                mainDriverStatus.SetRegisterValue(parsedData[i++]);
                mainSpiErrorCode.SetRegisterValue(parsedData[i++]);
                mainInterruptRegisterPart1.SetRegisterValue(parsedData[i++]);
                mainIdentifierRevision.SetRegisterValue(parsedData[i++]);
                // mainResetSource reads index 22 in a 29-entry file and index 21 in a 23-entry
                // file.
                mainResetSource.SetRegisterValue(parsedData[i++]);
                // Skips the five placeholders at 0x1D7 to 0x1DB. For example, a 29-entry file puts
                // mainResetSource at index 22, skips indices 23 to 27, and reads mainBistInterface
                // from index 28. A 23-entry file reads it from index 22.
                if (iRegCount > 23)
                {
                    i += 5;
                }
                // Afterwards i is 29 or 23. Entries beyond that count are ignored, and a file with
                // 24 to 28 entries throws here, after every other register has been set.
                mainBistInterface.SetRegisterValue(parsedData[i++]);
            }
        }
        catch (Exception)
        {
            // Any exception in the block lands here, whether from opening, parsing or a
            // SetRegisterValue call. The user sees only this fixed text, not the exception's
            // details.
            MessageBox.Show("An error occurred while reading the Main Configuration Registers file. " +
                "Make sure the file is not corrupt and has the correct number of register entries. (29)", 
                "Register File Read Error");
        }
	}

	/// <summary>
	/// The channel 1 save uses the same order as the main save: hex with header first, then binary.
	/// The binary pass runs even if the hex write failed.
	/// </summary>
	void btnSaveCh1Reg_Click(object sender, EventArgs e)
	{
        SaveCh1Register(AsicSimSuite.AsicTracer.IOFormat.Hex);
        SaveCh1Register(AsicSimSuite.AsicTracer.IOFormat.Binary);
	}

    /// <summary>
    /// Writes the 19 channel 1 registers, 0x100 to 0x112. The loader reads by position, so the
    /// order here must match btnLoadCh1Reg_Click.
    /// </summary>
    void SaveCh1Register(AsicSimSuite.AsicTracer.IOFormat format)
    {
        string strFileContents = "";
        string strFileName = "";

        if (format == AsicSimSuite.AsicTracer.IOFormat.Hex)
        {
            // This title goes into the channel 1 header; channel 2 and I/O pass their own titles.
            strFileContents = GetProjectData("Ch1 Configuration Registers (C1PR)");
        }

        // Channel 1 starts at 0x100. Channel 2 uses the same register order starting at 0x120.
        int iAddr = 0x100;

        // ch1FlashEnable is the first entry, index 0, tagged 0x100.
        strFileContents += FormatLine(ch1FlashEnable.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1CtrlRegSeq0.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1CtrlRegSeq1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1UnlockWord.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1StartConfigReg.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1StatusRegSeq0.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1StatusRegSeq1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1CodeWidth.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1ChecksumH.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1ChecksumL.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1Seq0EntryPoint.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1Seq1EntryPoint.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1DiagRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1DriverDisabledRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1SwInterruptRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1Seq0IrqStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1Seq1IrqStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch1Counter34Prescaler.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // ch1CtrlRegSplit is the 19th line, 0x100 + 18 = 0x112, and index 18 in the loader.
        strFileContents += FormatLine(ch1CtrlRegSplit.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);

        // As in the main save, the path constant must supply any separator after the project path.
        strFileName = m_strProjectPath;

        if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
        {
            // The binary file name comes from cstrCh1RegPath, which the loader also uses as its
            // fallback default.
            strFileName += cstrCh1RegPath;
        }
        else
        {
            // The hex name from cstrCh1RegPathHex is the loader's first choice.
            strFileName += cstrCh1RegPathHex;
        }

        try
        {
            using(StreamWriter sw = File.CreateText(strFileName))
            {
                sw.Write(strFileContents);
                sw.Close();
            }
            if (m_bShowRegSaveMsg && (format == AsicSimSuite.AsicTracer.IOFormat.Hex))
            {
                MessageBox.Show("Channel 1 Register File Saved Successfully.", cstrAppTitle);
            }
            // Cleared on success by either pass, so a hex success alone already marks channel 1 as
            // saved.
            bCh1RegNotSaved = false;
        }
        catch (Exception ex)
        {
            // The exception is reported without rethrowing, so btnSaveCh1Reg_Click goes on to the
            // binary pass.
            MessageBox.Show (ex.Message, "Register File Write Error");
        }
    }

	/// <summary>
	/// Same default and prompt rules as the main loader: hex first, then binary, and the dialog
	/// choice overrides both.
	/// </summary>
	void btnLoadCh1Reg_Click(object sender, EventArgs e)
	{
		// Hex is tried first and binary is the fallback, chosen without checking that the binary
		// file exists.
		string strDefaultFileName = m_strProjectPath + cstrCh1RegPathHex;
		if(!File.Exists(strDefaultFileName))
			strDefaultFileName = m_strProjectPath + cstrCh1RegPath;

        if (m_bPromptForFileName)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The dialog starts in the registers subfolder under the project path.
            dlg.InitialDirectory = Path.Combine(m_strProjectPath, "registers");
            dlg.Filter = "Binary files|*.bin|Hex files|*.hex";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen name replaces the default and is still subject to the .cfg retry
                // below.
                strDefaultFileName = dlg.FileName;
            }
            else
            {
                // Returning here leaves every channel 1 register unchanged.
                return;
            }
        }

        try
        {
            // If the chosen path does not exist, the .bin name is retried as .cfg. Replace changes
            // every ".bin" in the whole path, not only the extension. A missing .hex path is
            // passed on as it is and fails in the open below.
            if (!File.Exists(strDefaultFileName))
            {
                strDefaultFileName = strDefaultFileName.Replace(".bin", ".cfg");
            }

            // When the .cfg retry ran, GetFormat below sees the .cfg name, not the .bin name.
            using(StreamReader sr = File.OpenText(strDefaultFileName))
            {
                int i = 0;
				// Unlike the main file, no entry count is checked. Entries beyond the 19 read are
				// ignored, and fewer than 19 throw partway through, leaving some registers
				// updated.
				string[] parsedData = ParseFile(GetFormat(strDefaultFileName), sr);
			
                // Assignment starts at index 0 and follows the same order as SaveCh1Register.
                ch1FlashEnable.SetRegisterValue(parsedData[i++]);
                ch1CtrlRegSeq0.SetRegisterValue(parsedData[i++]);
                ch1CtrlRegSeq1.SetRegisterValue(parsedData[i++]);
                ch1UnlockWord.SetRegisterValue(parsedData[i++]);
                ch1StartConfigReg.SetRegisterValue(parsedData[i++]);
                ch1StatusRegSeq0.SetRegisterValue(parsedData[i++]);
                ch1StatusRegSeq1.SetRegisterValue(parsedData[i++]);
                ch1CodeWidth.SetRegisterValue(parsedData[i++]);
                ch1ChecksumH.SetRegisterValue(parsedData[i++]);
                ch1ChecksumL.SetRegisterValue(parsedData[i++]);
                ch1Seq0EntryPoint.SetRegisterValue(parsedData[i++]);
                ch1Seq1EntryPoint.SetRegisterValue(parsedData[i++]);
                ch1DiagRoutineAddr.SetRegisterValue(parsedData[i++]);
                ch1DriverDisabledRoutineAddr.SetRegisterValue(parsedData[i++]);
                ch1SwInterruptRoutineAddr.SetRegisterValue(parsedData[i++]);
                ch1Seq0IrqStatus.SetRegisterValue(parsedData[i++]);
                ch1Seq1IrqStatus.SetRegisterValue(parsedData[i++]);
                ch1Counter34Prescaler.SetRegisterValue(parsedData[i++]);
                // After this line i is 19. Any later entries are not read.
                ch1CtrlRegSplit.SetRegisterValue(parsedData[i++]);
            }
        }
        catch (Exception)
        {
            // Any failure, from a missing file to a short entry list, ends here with the same
            // text.
            MessageBox.Show("An error occurred while reading the Channel 1 Configuration Registers file. " +
                "Make sure the file is not corrupt and has the correct number of register entries. (20)", 
                "Register File Read Error");
        }
	}

	/// <summary>
	/// Channel 2 is saved hex first, then binary, and each pass reports its own errors.
	/// </summary>
	void btnSaveCh2Reg_Click(object sender, System.EventArgs e)
	{
        SaveCh2Register(AsicSimSuite.AsicTracer.IOFormat.Hex);
        SaveCh2Register(AsicSimSuite.AsicTracer.IOFormat.Binary);
	}

    /// <summary>
    /// Writes the 19 channel 2 registers, 0x120 to 0x132, in the same order as channel 1. The
    /// loader depends on this order.
    /// </summary>
    void SaveCh2Register(AsicSimSuite.AsicTracer.IOFormat format)
    {
        string strFileContents = "";
        string strFileName = "";

        if (format == AsicSimSuite.AsicTracer.IOFormat.Hex)
        {
            // The channel 2 header title differs from channel 1, but the register lines that
            // follow use the same order.
            strFileContents = GetProjectData("Ch2 Configuration Registers (C2PR)");
        }

        // Channel 2 uses the same 19-register order as channel 1, so ch2CtrlRegSplit, the last
        // line, is tagged 0x120 + 18 = 0x132.
        int iAddr = 0x120;

        // Index 0 of the channel 2 file, at address 0x120.
        strFileContents += FormatLine(ch2FlashEnable.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2CtrlRegSeq0.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2CtrlRegSeq1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2UnlockWord.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2StartConfigReg.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2StatusRegSeq0.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2StatusRegSeq1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2CodeWidth.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2ChecksumH.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2ChecksumL.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2Seq0EntryPoint.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2Seq1EntryPoint.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2DiagRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2DriverDisabledRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2SwInterruptRoutineAddr.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2Seq0IrqStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2Seq1IrqStatus.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(ch2Counter34Prescaler.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // The 19th and last line, index 18.
        strFileContents += FormatLine(ch2CtrlRegSplit.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);

        strFileName = m_strProjectPath;

        if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
        {
            // cstrCh2RegPath is also the loader's fallback name.
            strFileName += cstrCh2RegPath;
        }
        else
        {
            // cstrCh2RegPathHex is the loader's preferred default.
            strFileName += cstrCh2RegPathHex;
        }

        try
        {
            using(StreamWriter sw = File.CreateText(strFileName))
            {
                sw.Write(strFileContents);
                sw.Close();
            }
            if (m_bShowRegSaveMsg && (format == AsicSimSuite.AsicTracer.IOFormat.Hex))
            {
                MessageBox.Show("Channel 2 Register File Saved Successfully.", cstrAppTitle);
            }
            // Cleared by whichever pass succeeds.
            bCh2RegNotSaved = false;
        }
        catch (Exception ex)
        {
            // Reported without rethrowing, so the binary pass still follows.
            MessageBox.Show (ex.Message, "Register File Write Error");
        }
    }

	/// <summary>
	/// Same loading rules as channel 1: hex is the default, the file falls back to binary and then
	/// to .cfg, and assignment is positional.
	/// </summary>
	void btnLoadCh2Reg_Click(object sender, EventArgs e)
	{
		// The default follows the same order as channel 1: hex if it exists, otherwise binary.
		string strDefaultFileName = m_strProjectPath + cstrCh2RegPathHex;
		if(!File.Exists(strDefaultFileName))
			strDefaultFileName = m_strProjectPath + cstrCh2RegPath;

        if (m_bPromptForFileName)
        {
            // The dialog starts in the registers folder under the project path.
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Path.Combine(m_strProjectPath, "registers");
            dlg.Filter = "Binary files|*.bin|Hex files|*.hex";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strDefaultFileName = dlg.FileName;
            }
            else
            {
                // A cancelled dialog leaves all channel 2 registers unchanged.
                return;
            }
        }
			
        try
        {
            // Retries a missing .bin path as .cfg. Every ".bin" in the path is replaced.
            if (!File.Exists(strDefaultFileName))
            {
                strDefaultFileName = strDefaultFileName.Replace(".bin", ".cfg");
            }

            using(StreamReader sr = File.OpenText(strDefaultFileName))
			{
				int i = 0;
				// The format comes from the final name, after any .cfg substitution.
				string[] parsedData = ParseFile(GetFormat(strDefaultFileName), sr);
				
				// Assignment order mirrors SaveCh2Register, starting at index 0.
				ch2FlashEnable.SetRegisterValue(parsedData[i++]);
				ch2CtrlRegSeq0.SetRegisterValue(parsedData[i++]);
				ch2CtrlRegSeq1.SetRegisterValue(parsedData[i++]);
				ch2UnlockWord.SetRegisterValue(parsedData[i++]);
				ch2StartConfigReg.SetRegisterValue(parsedData[i++]);
				ch2StatusRegSeq0.SetRegisterValue(parsedData[i++]);
				ch2StatusRegSeq1.SetRegisterValue(parsedData[i++]);
				ch2CodeWidth.SetRegisterValue(parsedData[i++]);
				ch2ChecksumH.SetRegisterValue(parsedData[i++]);
				ch2ChecksumL.SetRegisterValue(parsedData[i++]);
				ch2Seq0EntryPoint.SetRegisterValue(parsedData[i++]);
				ch2Seq1EntryPoint.SetRegisterValue(parsedData[i++]);
				ch2DiagRoutineAddr.SetRegisterValue(parsedData[i++]);
				ch2DriverDisabledRoutineAddr.SetRegisterValue(parsedData[i++]);
				ch2SwInterruptRoutineAddr.SetRegisterValue(parsedData[i++]);
				ch2Seq0IrqStatus.SetRegisterValue(parsedData[i++]);
				ch2Seq1IrqStatus.SetRegisterValue(parsedData[i++]);
				ch2Counter34Prescaler.SetRegisterValue(parsedData[i++]);
				// After this line i is 19, and any further entries are ignored.
				ch2CtrlRegSplit.SetRegisterValue(parsedData[i++]);
			}
        }
        catch (Exception)
        {
            // Every exception in the block, from missing files to too few entries, ends in this
            // one message.
            MessageBox.Show("An error occurred while reading the Channel 2 Configuration Registers file. " +
                "Make sure the file is not corrupt and has the correct number of register entries. (20)", 
                "Register File Read Error");
        }
	}
	
	/// <summary>
	/// The I/O registers are saved hex first, then binary, and the binary write runs whatever
	/// happened to the hex one.
	/// </summary>
	void btnSaveIoReg_Click(object sender, System.EventArgs e)
	{
        SaveIoRegister(AsicSimSuite.AsicTracer.IOFormat.Hex);
        SaveIoRegister(AsicSimSuite.AsicTracer.IOFormat.Binary);
	}

    /// <summary>
    /// Writes the 44 I/O registers, 0x180 to 0x1AB. There are no placeholder entries, so file index
    /// n maps to address 0x180 + n.
    /// </summary>
    void SaveIoRegister(AsicSimSuite.AsicTracer.IOFormat format)
    {
        string strFileContents = "";
        string strFileName = "";

        if (format == AsicSimSuite.AsicTracer.IOFormat.Hex)
        {
            // This title labels the I/O hex header; the binary file carries no header.
            strFileContents = GetProjectData("IO Configuration Registers (IOR)");
        }

        // Example: io_boost_dac is the 28th line, so it is at index 27 and address 0x19B.
        int iAddr = 0x180;

        // io_fbk_sens_seq0_ch1 is index 0, at 0x180.
        strFileContents += FormatLine(io_fbk_sens_seq0_ch1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_fbk_sens_seq1_ch1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_fbk_sens_seq0_ch2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_fbk_sens_seq1_ch2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_out_acc_seq0_ch1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_out_acc_seq1_ch1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_out_acc_seq0_ch2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_out_acc_seq1_ch2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_cur_block_access_part_1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_cur_block_access_part_2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_vds_thresholds_hs.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_vsrc_thresholds_hs.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_vds_thresholds_ls_part_1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_vds_thresholds_ls_part_2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_hs_slewrate.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_ls_slewrate.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_offset_compensation1.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_offset_compensation2.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_offset_compensation3.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_offset_compensation4.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_adc1_result.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_adc2_result.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_adc3_result.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_adc4_result.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_current_filter12.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_current_filter34l.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_current_filter4h4neg.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_boost_dac.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_boost_dac_access.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_boost_filter.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac1_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac2_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac3_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac4l_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac4h_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac4neg_value.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_bias_config.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_bootstrap_charged.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_hs12_ls_act.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_hs34_ls_act.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_hs5_ls_act.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_dac_settling_time.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        strFileContents += FormatLine(io_oa_out1_config.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);
        // io_oa_out2_config is the 44th line, index 43, at 0x180 + 43 = 0x1AB.
        strFileContents += FormatLine(io_oa_out2_config.GetRegisterValue(), format, FormatAddessComment(iAddr++), false);

        strFileName = m_strProjectPath;

        if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
        {
            // The binary name from cstrIoRegPath is also the loader's fallback.
            strFileName += cstrIoRegPath;
        }
        else
        {
            // The hex name from cstrIoRegPathHex is the loader's first choice.
            strFileName += cstrIoRegPathHex;
        }

        try
        {
            using(StreamWriter sw = File.CreateText(strFileName))
            {
                sw.Write(strFileContents);
                sw.Close();
            }
            if (m_bShowRegSaveMsg && (format == AsicSimSuite.AsicTracer.IOFormat.Hex))
            {
                MessageBox.Show("IO Register File Saved Successfully.", cstrAppTitle);
            }
            // Cleared on either pass's success.
            bIoRegNotSaved = false;
        }
        catch (Exception ex)
        {
            // Shown and swallowed, so the binary pass in btnSaveIoReg_Click still runs.
            MessageBox.Show (ex.Message, "Register File Write Error");
        }
    }

	/// <summary>
	/// Reads the 44 I/O entries by position. A longer file ignores the extra entries; a shorter one
	/// throws after setting the registers before the gap.
	/// </summary>
	void btnLoadIoReg_Click(object sender, EventArgs e)
	{
		// Hex is preferred; binary is used without an existence check if the hex file is missing.
		string strDefaultFileName = m_strProjectPath + cstrIoRegPathHex;
		if(!File.Exists(strDefaultFileName))
			strDefaultFileName = m_strProjectPath + cstrIoRegPath;

        if (m_bPromptForFileName)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The dialog starts in the registers folder under the project path.
            dlg.InitialDirectory = Path.Combine(m_strProjectPath, "registers");
            dlg.Filter = "Binary files|*.bin|Hex files|*.hex";
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strDefaultFileName = dlg.FileName;
            }
            else
            {
                // Cancelling keeps every I/O register as it was.
                return;
            }
        }

        try
        {
            // Retries a missing .bin path as .cfg, replacing every ".bin" in the path.
            if (!File.Exists(strDefaultFileName))
            {
                strDefaultFileName = strDefaultFileName.Replace(".bin", ".cfg");
            }

            using(StreamReader sr = File.OpenText(strDefaultFileName))
            {
                int i = 0;
				// The format comes from the final file name, after any .cfg substitution.
				string[] parsedData = ParseFile(GetFormat(strDefaultFileName), sr);

                // Index 0 maps to 0x180, and each following assignment is one address higher.
                io_fbk_sens_seq0_ch1.SetRegisterValue(parsedData[i++]);
                io_fbk_sens_seq1_ch1.SetRegisterValue(parsedData[i++]);
                io_fbk_sens_seq0_ch2.SetRegisterValue(parsedData[i++]);
                io_fbk_sens_seq1_ch2.SetRegisterValue(parsedData[i++]);
                io_out_acc_seq0_ch1.SetRegisterValue(parsedData[i++]);
                io_out_acc_seq1_ch1.SetRegisterValue(parsedData[i++]);
                io_out_acc_seq0_ch2.SetRegisterValue(parsedData[i++]);
                io_out_acc_seq1_ch2.SetRegisterValue(parsedData[i++]);
                io_cur_block_access_part_1.SetRegisterValue(parsedData[i++]);
                io_cur_block_access_part_2.SetRegisterValue(parsedData[i++]);
                io_vds_thresholds_hs.SetRegisterValue(parsedData[i++]);
                io_vsrc_thresholds_hs.SetRegisterValue(parsedData[i++]);
                io_vds_thresholds_ls_part_1.SetRegisterValue(parsedData[i++]);
                io_vds_thresholds_ls_part_2.SetRegisterValue(parsedData[i++]);
                io_hs_slewrate.SetRegisterValue(parsedData[i++]);
                io_ls_slewrate.SetRegisterValue(parsedData[i++]);
                io_offset_compensation1.SetRegisterValue(parsedData[i++]);
                io_offset_compensation2.SetRegisterValue(parsedData[i++]);
                io_offset_compensation3.SetRegisterValue(parsedData[i++]);
                io_offset_compensation4.SetRegisterValue(parsedData[i++]);
                io_adc1_result.SetRegisterValue(parsedData[i++]);
                io_adc2_result.SetRegisterValue(parsedData[i++]);
                io_adc3_result.SetRegisterValue(parsedData[i++]);
                io_adc4_result.SetRegisterValue(parsedData[i++]);
                io_current_filter12.SetRegisterValue(parsedData[i++]);
                io_current_filter34l.SetRegisterValue(parsedData[i++]);
                io_current_filter4h4neg.SetRegisterValue(parsedData[i++]);
                io_boost_dac.SetRegisterValue(parsedData[i++]);
                io_boost_dac_access.SetRegisterValue(parsedData[i++]);
                io_boost_filter.SetRegisterValue(parsedData[i++]);
                io_dac1_value.SetRegisterValue(parsedData[i++]);
                io_dac2_value.SetRegisterValue(parsedData[i++]);
                io_dac3_value.SetRegisterValue(parsedData[i++]);
                io_dac4l_value.SetRegisterValue(parsedData[i++]);
                io_dac4h_value.SetRegisterValue(parsedData[i++]);
                io_dac4neg_value.SetRegisterValue(parsedData[i++]);
                io_bias_config.SetRegisterValue(parsedData[i++]);
                io_bootstrap_charged.SetRegisterValue(parsedData[i++]);
                io_hs12_ls_act.SetRegisterValue(parsedData[i++]);
                io_hs34_ls_act.SetRegisterValue(parsedData[i++]);
                io_hs5_ls_act.SetRegisterValue(parsedData[i++]);
                io_dac_settling_time.SetRegisterValue(parsedData[i++]);
                io_oa_out1_config.SetRegisterValue(parsedData[i++]);
                // The last assignment reads index 43, so i ends at 44.
                io_oa_out2_config.SetRegisterValue(parsedData[i++]);
            }
        }
        catch (Exception)
        {
            // This message states no expected count, unlike the other three loaders.
            MessageBox.Show("An error occurred while reading the IO Configuration Registers file. " +
                "Make sure the file is not corrupt and has the correct number of register entries.", 
                "Register File Read Error");
        }
	}

	/// <summary>
	/// Same order as the other save buttons: hex with header, then binary.
	/// </summary>
	void btnSaveDiagReg_Click(object sender, EventArgs e)
	{
        SaveDiagRegister(AsicSimSuite.AsicTracer.IOFormat.Hex);
        SaveDiagRegister(AsicSimSuite.AsicTracer.IOFormat.Binary);
	}
		}
}
