/*
 * Supports the Tools menu and the Generate MCU Code output of the application form. Code RAM,
 * register and DRAM files are parsed into lists of "0xXXXX" word strings, which WriteDataArray
 * turns into C array initialisers. WriteMainFiles and WriteDramHeaderFile write main.h, main.c and
 * the per-channel DRAM index header into the project's sample_code folder, which must already
 * exist. The remaining handlers set the register colour theme and the editor options, show the
 * About box and launch SPIGen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        /// <summary>
        /// Background of the Tools tab status box after a calculator rejects its input or result.
        /// </summary>
        private Color colorError = Color.LightCoral;

        /// <summary>
        /// Background of the Tools tab status box after a calculator computed or applied a value.
        /// </summary>
        private Color colorSuccess = Color.LightGreen;

        #region Generate MCU Code

        /// <summary>
        /// Appends the 16-bit words of a code RAM (.cip.bin), register or DRAM file to the list as
        /// "0xXXXX" strings, in file order. The file extension picks the format (binary or hex).
        /// </summary>
        private void ParseCodeOrRegisterFile(string strFileName, List<string> dataList)
        {
            // The reader is disposed when the loop ends, even if parsing or conversion throws part
            // way through; words already appended stay in the list.
            using (StreamReader reader = new StreamReader(strFileName))
            {
                // GetFormat and ParseFile yield one binary string per 16-bit word, and Binary2Hex
                // turns each into its hex text, so the list keeps the file's word order.
                foreach (string strBinary in ParseFile(GetFormat(strFileName), reader))
                {
                    dataList.Add(Binary2Hex(strBinary, true));
                }
            }
        }

        /// <summary>
        /// Writes the list as the initialiser of a C array, eight words per line, closed by "};"
        /// and a blank line.
        /// </summary>
        private void WriteDataArray(StreamWriter codeFileWriter, List<string> dataList)
        {
            // Example with ten words: "{", then a line with words 0 to 7, then a line with words 8
            // and 9, then "};" and a blank line; an empty list gives just "{" and "};".
            codeFileWriter.WriteLine("{");
            for (int i = 0; i < dataList.Count; i++)
            {
                // Each row of eight starts with a four-space indent.
                if (i % 8 == 0)
                    codeFileWriter.Write("    ");

                codeFileWriter.Write(dataList[i]);

                // Every word but the last is followed by ", ", so the initialiser has no trailing
                // comma.
                if (i < dataList.Count - 1)
                    codeFileWriter.Write(", ");

                // A row ends after its eighth word, or early after the last word so the closing
                // brace sits on its own line.
                if (i % 8 == 7 || i == dataList.Count - 1)
                    codeFileWriter.WriteLine("");
            }
            codeFileWriter.WriteLine("};");
            codeFileWriter.WriteLine("");
        }

        /// <summary>
        /// Writes main.h and main.c: the variables that MC33816_irq.c, system.c and lpspi.h
        /// declare extern, and a main() that initialises the MCU, programs the MC33816 with
        /// ProgramDevice, runs the checks and then serves the IRQB interrupts.
        /// </summary>
        private void WriteMainFiles()
        {
            string fileName = "main";

            // File.CreateText replaces any existing main.h, so edits made to the generated file
            // are lost on the next generation.
            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".h")))
            {
                InsertOBSARIADisclaimer(writer);
                writer.WriteLine("/*");
                writer.WriteLine(" * main.h");
                writer.WriteLine(" *");
                writer.WriteLine(" *  Main Header File");
                writer.WriteLine(" *");
                writer.WriteLine(" */");
                writer.WriteLine("");
                writer.WriteLine("#ifndef MAIN_H_");
                writer.WriteLine("#define MAIN_H_");
                writer.WriteLine("");
                writer.WriteLine("#include \"stdint.h\"");
                writer.WriteLine("#include \"stdbool.h\"");
                writer.WriteLine("");
                // flag_IRQB is volatile in both files because an interrupt handler sets it while
                // main() polls it.
                writer.WriteLine("extern volatile int flag_IRQB;");
                writer.WriteLine("");
                writer.WriteLine("int main(void);");
                writer.WriteLine("");
                writer.WriteLine("#endif /* MAIN_H_ */");
            }

            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".c")))
            {
                InsertOBSARIADisclaimer(writer);
                writer.WriteLine("#include \"main.h\"");
                writer.WriteLine("#include \"system.h\"");
                writer.WriteLine("#include \"lpspi.h\"");
                writer.WriteLine("#include \"MC33816.h\"");
                writer.WriteLine("#include \"MC33816_irq.h\"");
                writer.WriteLine("#include \"MC33816_spi_map.h\"");
                writer.WriteLine("");
                writer.WriteLine("// Variables used by the interrupt processing in MC33816_irq.c");
                // These definitions must match the extern declarations in the other generated
                // sources exactly, or the C project will not link.
                writer.WriteLine("int drv_int_counter = 0;");
                writer.WriteLine("const int sw_retry = 3;");
                writer.WriteLine("const int auto_retry = 3;");
                writer.WriteLine("uint16_t rxData = 0;");
                writer.WriteLine("uint16_t cksys_missing_error = 0;");
                writer.WriteLine("uint16_t cksys_missing = 0;");
                writer.WriteLine("uint16_t interrupt_reg = 0;");
                writer.WriteLine("uint16_t drv_irq = 0;");
                writer.WriteLine("uint16_t checksum_irq = 0;");
                writer.WriteLine("uint16_t drv_status = 0;");
                writer.WriteLine("uint16_t spi_irq = 0;");
                writer.WriteLine("uint16_t auto_irq = 0;");
                writer.WriteLine("uint16_t inj1_error = 0;");
                writer.WriteLine("uint16_t inj2_error = 0;");
                writer.WriteLine("uint16_t inj3_error = 0;");
                writer.WriteLine("uint16_t inj4_error = 0;");
                writer.WriteLine("");
                writer.WriteLine("// Set by the IRQB pin interrupt handler in system.c");
                writer.WriteLine("volatile int flag_IRQB = 0;");
                writer.WriteLine("bool flag_spi = false;");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : main");
                writer.WriteLine("// Description     : Initializes the MCU, programs the MC33816 and serves its interrupts");
                writer.WriteLine("// Return type     : int");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("int main(void)");
                writer.WriteLine("{");
                writer.WriteLine("    bool device_ok = true;");
                writer.WriteLine("");
                writer.WriteLine("    init_CLOCK();");
                writer.WriteLine("    init_GPIO();");
                writer.WriteLine("    init_SPI();");
                writer.WriteLine("    init_ADC();");
                writer.WriteLine("    PWM_1MHz();                      // 1MHz clock for the MC33816");
                writer.WriteLine("");
                writer.WriteLine("    // Reset the MC33816 with its outputs disabled");
                // DRVEN is held low before and during the reset so the outputs stay off until
                // every check has passed.
                writer.WriteLine("    set_drven_pin(LOW);");
                writer.WriteLine("    set_reset_pin(LOW);");
                writer.WriteLine("    delay(1);");
                writer.WriteLine("    set_reset_pin(HIGH);");
                writer.WriteLine("    delay(1);");
                writer.WriteLine("");
                // The first check assigns device_ok, and every later check is combined with &=, so
                // a single false result keeps DRVEN low; ProgramDevice still runs whatever the
                // first two checks return.
                writer.WriteLine("    device_ok = ID_Check();          // SPI works and the device is an MC33816");
                writer.WriteLine("    device_ok &= CLK_check();        // 1MHz clock present");
                writer.WriteLine("");
                writer.WriteLine("    ProgramDevice();                 // code RAM, data RAM and registers");
                writer.WriteLine("");
                writer.WriteLine("    device_ok &= Checksum_check();   // flash enable and checksum");
                writer.WriteLine("    device_ok &= Driver_Status_Init();");
                writer.WriteLine("    device_ok &= DRVEN_check();");
                writer.WriteLine("");
                writer.WriteLine("    if (device_ok)");
                writer.WriteLine("    {");
                writer.WriteLine("        set_drven_pin(HIGH);         // enable outputs and vboost");
                writer.WriteLine("    }");
                writer.WriteLine("");
                writer.WriteLine("    for (;;)");
                writer.WriteLine("    {");
                writer.WriteLine("        if (flag_IRQB)");
                writer.WriteLine("        {");
                // The flag is cleared before the registers are read, so an IRQB edge arriving
                // while the interrupts are served is picked up on the next pass instead of being
                // lost.
                writer.WriteLine("            flag_IRQB = 0;");
                // The common page is selected first so that the read of main_Interrupt_register
                // addresses the right register.
                writer.WriteLine("            send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);");
                writer.WriteLine("            interrupt_reg = send_single_SPI_Cmd(READ, main_Interrupt_register, 0x00);");
                writer.WriteLine("            ProcessDriverInterrupts();");
                writer.WriteLine("            ProcessAutomaticInterrupts();");
                writer.WriteLine("            ProcessSoftwareInterrupts();");
                writer.WriteLine("        }");
                writer.WriteLine("");
                writer.WriteLine("        // Add application code here");
                writer.WriteLine("    }");
                writer.WriteLine("");
                writer.WriteLine("    return 0;");
                writer.WriteLine("}");
            }
        }

        /// <summary>
        /// Writes &lt;prefix&gt;_dram.h: one #define DRAMn_&lt;label&gt; per labelled DRAM word, giving its
        /// index in the &lt;prefix&gt;_data_RAM array (DRAM 1 words 0 to 63, DRAM 2 words 64 to 127).
        /// The channel prefix keeps a label used in both tables from being defined twice.
        /// </summary>
        private void WriteDramHeaderFile(string strArrayNamePrefix)
        {
            // Example: prefix "ch" gives the file "ch_dram.h" and the include guard "CH_DRAM_H_".
            string fileName = strArrayNamePrefix + "_dram";
            string guard = fileName.ToUpper() + "_H_";

            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".h")))
            {
                InsertOBSARIADisclaimer(writer);
                writer.WriteLine("//==============================================================================");
                writer.WriteLine("// This file contains the DRAM labels as indexes into " + strArrayNamePrefix + "_data_RAM.");
                writer.WriteLine("//==============================================================================");
                writer.WriteLine("");
                writer.WriteLine("#ifndef " + guard);
                writer.WriteLine("#define " + guard);
                writer.WriteLine("");

                // Both tables go into one header; the index counts on across them, so block 1
                // starts at DramSize.
                DramBlockControl[] drams = { dramBlockControl1, dramBlockControl2 };
                for (int block = 0; block < drams.Length; block++)
                {
                    writer.WriteLine("// DRAM " + (block + 1).ToString());
                    for (int line = 0; line < DramSize; line++)
                    {
                        string label = drams[block].getLabelByLine(line);
                        // Lines without a label get no #define, so the indexes in the header can
                        // have gaps.
                        if (!string.IsNullOrEmpty(label))
                            writer.WriteLine("#define " + ("DRAM" + (block + 1).ToString() + "_" + label).PadRight(32) + " " + (block * DramSize + line).ToString());
                    }
                    writer.WriteLine("");
                }

                writer.WriteLine("#endif /* " + guard + " */");
            }
        }

        #endregion

        #region Settings

        private void normalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each theme handler only picks a colour; UpdateRegisterColor applies it to the
            // register views.
            UpdateRegisterColor(SystemColors.ActiveCaption);
        }

        private void retroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateRegisterColor(Color.LimeGreen);
        }

        private void obsariaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateRegisterColor(Color.Gold);
        }

        private void purpleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateRegisterColor(Color.MediumPurple);
        }

        private void codeEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (EditorSelectionDlg dlg = new EditorSelectionDlg())
            {
                // The dialog is seeded from the channel 1 editor alone, which works because OK
                // always writes the same settings to both editors.
                dlg.SetEditorPath(m_strEditorPath);
                dlg.SetAutoIndentNewLines(microCodeTextBox1.AutoIndent);
                dlg.SetAutoIndentExistingLines(microCodeTextBox1.AutoIndentExistingLines);

                // On Cancel nothing changes, including the stored external editor path.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    m_strEditorPath = dlg.GetEditorPath();
                    microCodeTextBox1.AutoIndent = dlg.GetAutoIndentNewLines();
                    microCodeTextBox2.AutoIndent = dlg.GetAutoIndentNewLines();
                    microCodeTextBox1.AutoIndentExistingLines = dlg.GetAutoIndentExistingLines();
                    microCodeTextBox2.AutoIndentExistingLines = dlg.GetAutoIndentExistingLines();
                }
            }
        }

        #endregion

        #region Help and SPIGen

        private void about33816DeveloperStudioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.ProductVersion comes from the assembly's version attributes.
            MessageBox.Show(cstrAppTitle + Environment.NewLine + "Version " + Application.ProductVersion, "About " + cstrAppTitle);
        }

        private void btnLaunchSpigen_Click(object sender, EventArgs e)
        {
            // An empty path falls back to SPIGen.exe beside this application, and that fallback is
            // kept in the field for later clicks.
            if (m_strSpigenFileName == string.Empty)
                m_strSpigenFileName = Path.Combine(Application.StartupPath, "SPIGen.exe");

            // A missing file is reported and nothing is started.
            if (!File.Exists(m_strSpigenFileName))
            {
                MessageBox.Show("The SPIGen application was not found: " + m_strSpigenFileName, cstrAppTitle);
                return;
            }

            try
            {
                // Process.Start can still throw, for example when the file is not a runnable
                // program, so its failure is shown to the user with the exception's message.
                Process.Start(m_strSpigenFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to start the SPIGen application. " + ex.Message, cstrAppTitle);
            }
        }

        #endregion
    }
}
