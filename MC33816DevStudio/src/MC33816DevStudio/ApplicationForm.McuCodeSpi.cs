/*
 * Generates sample C sources for the microcontroller side of a built project. A menu handler first
 * checks that a project is loaded and that every build output exists. It then turns two code
 * binaries, two data RAM files and five register files into C arrays in a _LoadData.c file, and
 * writes a matching header whose extern sizes come from the counts gathered while writing that
 * file. Further writers, including the SPI pair produced here, then fill the project's sample_code
 * folder, and every generated file starts with the same license comment block.
 */
using AsicSimSuite;
using FastColoredTextBoxNS;
using MC33816DevStudio.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        /// <summary>
        /// Writes the fixed license comment block followed by one blank line, so the text that
        /// comes after it starts on a fresh line; the caller owns the writer and keeps using it
        /// afterwards.
        /// </summary>
        void InsertOBSARIADisclaimer(StreamWriter codeFileWriter)
        {
            codeFileWriter.WriteLine("/*******************************************************************************");
            codeFileWriter.WriteLine("* Example Code");
            codeFileWriter.WriteLine("*");
            // The year is taken from the local clock each time code is generated, so regenerating
            // a project stamps the current year into every file.
            codeFileWriter.WriteLine("* Copyright(C) " + DateTime.Now.Year.ToString() + " OBSARIA Semiconductors");
            codeFileWriter.WriteLine("* OBSARIA Semiconductors Confidential and Proprietary");
            codeFileWriter.WriteLine("*");
            codeFileWriter.WriteLine("* Software that is described herein is for illustrative purposes only");
            codeFileWriter.WriteLine("* which provides customers with programming information regarding the");
            codeFileWriter.WriteLine("* OBSARIA products.  This software is supplied \"AS IS\" without any warranties");
            codeFileWriter.WriteLine("* of any kind, and OBSARIA Semiconductors and its licensor disclaim any and");
            codeFileWriter.WriteLine("* all warranties, express or implied, including all implied warranties of");
            codeFileWriter.WriteLine("* merchantability, fitness for a particular purpose and non-infringement of");
            codeFileWriter.WriteLine("* intellectual property rights.  OBSARIA Semiconductors assumes no responsibility");
            codeFileWriter.WriteLine("* or liability for the use of the software, conveys no license or rights");
            codeFileWriter.WriteLine("* under any patent, copyright, mask work right, or any other intellectual");
            codeFileWriter.WriteLine("* property rights in or to any products. OBSARIA Semiconductors reserves the");
            codeFileWriter.WriteLine("* right to make changes in the software without notification. OBSARIA");
            codeFileWriter.WriteLine("* Semiconductors also makes no representation or warranty that such");
            codeFileWriter.WriteLine("* application will be suitable for the specified use without further testing");
            codeFileWriter.WriteLine("* or modification.");
            codeFileWriter.WriteLine("*");
            codeFileWriter.WriteLine("* IN NO EVENT WILL OBSARIA SEMICONDUCTORS BE LIABLE, WHETHER IN CONTRACT, ");
            codeFileWriter.WriteLine("* TORT, OR OTHERWISE, FOR ANY INCIDENTAL, SPECIAL, INDIRECT, CONSEQUENTIAL ");
            codeFileWriter.WriteLine("* OR PUNITIVE DAMAGES, INCLUDING, BUT NOT LIMITED TO, DAMAGES FOR ANY ");
            codeFileWriter.WriteLine("* LOSS OF USE, LOSS OF TIME, INCONVENIENCE, COMMERCIAL LOSS, OR LOST ");
            codeFileWriter.WriteLine("* PROFITS, SAVINGS, OR REVENUES, TO THE FULL EXTENT SUCH MAY BE DISCLAIMED  ");
            codeFileWriter.WriteLine("* BY LAW. OBSARIA SEMICONDUCTOR’S TOTAL LIABILITY FOR ALL COSTS, DAMAGES, ");
            codeFileWriter.WriteLine("* CLAIMS, OR LOSSES WHATSOEVER ARISING OUT OF OR IN CONNECTION WITH THE ");
            codeFileWriter.WriteLine("* SOFTWARE IS LIMITED TO THE AGGREGATE AMOUNT PAID BY YOU TO OBSARIA SEMICONDUCTORS");
            codeFileWriter.WriteLine("* IN CONNECTION WITH THE SOFTWARE TO WHICH LOSSES OR DAMAGES ARE CLAIMED.");
            codeFileWriter.WriteLine("*");
            codeFileWriter.WriteLine("* Permission to use, copy, modify, and distribute this software and its");
            codeFileWriter.WriteLine("* documentation is hereby granted, under OBSARIA Semiconductors' and its");
            codeFileWriter.WriteLine("* licensor's relevant copyrights in the software, without fee, provided");
            codeFileWriter.WriteLine("* that it is used in conjunction with OBSARIA Semiconductors devices.  This");
            codeFileWriter.WriteLine("* copyright, permission, and disclaimer notice must appear in all copies");
            codeFileWriter.WriteLine("* of this code.");
            codeFileWriter.WriteLine("*******************************************************************************/");
            codeFileWriter.WriteLine("");
        }

        /// <summary>
        /// Builds every sample file in a fixed order: validation, the data .c file, its header, the
        /// remaining writers, and finally the results dialog; any exception after validation is
        /// caught and shown instead of propagating.
        /// </summary>
        private void generate33816LoadDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strInputPath;
            // The trailing space matters because the keyword is concatenated directly before
            // "unsigned short" in both the array definitions and the extern declarations.
            string strDefinitionKeyword = "const ";
            // These copies of the channel source file names are only used to derive the names of
            // the built binaries.
            string strCh1BinFile = m_strCh1SourceFile;
            string strCh2BinFile = m_strCh2SourceFile;
            List<string> instructionList = new List<string>();

            // With the setting off, arrays and their extern declarations are emitted as plain
            // "unsigned short"; since the same variable feeds both the .c and .h lines, the two
            // files always agree.
            if (!Settings.Default.GenerateConstArrays)
                strDefinitionKeyword = "";

            // This guard runs before any project path is used, because m_strProjectPath is only
            // meaningful once a project is loaded.
            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must load a project before the sample code files can be generated.", cstrAppTitle);
                return;
            }

            // Despite its name, commaIndex holds the position of the last dot; for "inj.src" it is
            // 3, Remove(4) leaves "inj.", and the result is "inj.cip.bin", while "a.b.c" becomes
            // "a.b.cip.bin".
            int commaIndex = strCh1BinFile.LastIndexOf(".");
            // A source name without any dot ends the handler silently, with no message shown.
            if (commaIndex == -1)
                return;

            strCh1BinFile = strCh1BinFile.Remove(commaIndex + 1);
            strCh1BinFile += "cip.bin";

            commaIndex = strCh2BinFile.LastIndexOf(".");
            if (commaIndex == -1)
                return;
            strCh2BinFile = strCh2BinFile.Remove(commaIndex + 1);
            strCh2BinFile += "cip.bin";

            // All nine build outputs must exist before anything is written. The two binaries are
            // joined with Path.Combine, but the other paths use plain concatenation, so any
            // separator has to come from the strings themselves.
            if (!File.Exists(Path.Combine(m_strProjectPath, cstrOutputDir, strCh1BinFile)) ||
                !File.Exists(Path.Combine(m_strProjectPath, cstrOutputDir, strCh2BinFile)) ||
                !File.Exists(m_strProjectPath + cstrDram1Path) ||
                !File.Exists(m_strProjectPath + cstrDram2Path) ||
                !File.Exists(m_strProjectPath + cstrMainRegPath) ||
                !File.Exists(m_strProjectPath + cstrCh1RegPath) ||
                !File.Exists(m_strProjectPath + cstrCh2RegPath) ||
                !File.Exists(m_strProjectPath + cstrIoRegPath) ||
                !File.Exists(m_strProjectPath + cstrDiagRegPath))
            {
                MessageBox.Show("You must successfully build the current project before the sample code can be generated.", cstrAppTitle);
                return;                
            }

            try
            {
                // The counts are declared outside the using blocks so the header writer can reuse
                // them; a section that yields nothing keeps its count at 0.
                int arrCode1Count = 0;
                int arrCode2Count = 0;
                int arrDataCount = 0;
                int arrMainRegCount = 0;
                int arrCh1RegCount = 0;
                int arrCh2RegCount = 0;
                int arrIoRegCount = 0;
                int arrDiagRegCount = 0;

                // The part-number literal is the default prefix; when part-number naming is off,
                // the version string from the simulator preferences replaces it.
                string strChipName = "MC33816";
                string strAsicProjectDir = Path.Combine(m_strProjectPath, "sample_code");

                if (!m_bUsePartNumberNaming)
                    strChipName = AsicSimSuite.AsicSimulator.Preferences.Version;

                // The folder must exist before File.CreateText runs here, in WriteSpiFiles and in
                // the other writers, which build the same sample_code path on their own.
                if (!Directory.Exists(strAsicProjectDir))
                    Directory.CreateDirectory(strAsicProjectDir);

                // The name becomes part of file names, include guard macros and C identifiers, so
                // spaces are replaced; a name like "X Y 2" becomes "X_Y_2".
                strChipName = strChipName.Replace(' ', '_');

                // File.CreateText replaces any existing file, so each run regenerates the output
                // from scratch.
                using (StreamWriter codeFileWriter = File.CreateText(Path.Combine(strAsicProjectDir, strChipName + "_LoadData.c")))
                {
                    InsertOBSARIADisclaimer(codeFileWriter);
                    codeFileWriter.WriteLine("//==============================================================================");
                    codeFileWriter.WriteLine("// This file contains data arrays that are used to load the code RAM, data RAM");
                    codeFileWriter.WriteLine("// and registers on the MC33816.");
                    codeFileWriter.WriteLine("//==============================================================================");
                    codeFileWriter.WriteLine("");
                    codeFileWriter.WriteLine("// ECU: " + AsicSimSuite.AsicSimulator.Preferences.EcuName);
                    codeFileWriter.WriteLine("// Project: " + m_strProjectName);
                    codeFileWriter.WriteLine("");
                    // The .c file includes the header of the same prefix, and that header is
                    // written right after this block.
                    codeFileWriter.WriteLine("#include \"" + strChipName + "_LoadData.h\"");
                    codeFileWriter.WriteLine("");

                    strInputPath = Path.Combine(m_strProjectPath, cstrOutputDir, strCh1BinFile);
                    // Each section follows the same pattern: parse into the list, take the count,
                    // and emit an array only when the count is above zero, so an empty source
                    // produces no definition at all.
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrCode1Count = instructionList.Count;
                    /* Write CODE RAM 1 */
                    
                    if (arrCode1Count > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the Code RAM 1 memory space");
                        // The declared size is the same count as the list handed to
                        // WriteDataArray; 40 parsed entries give "[40]".
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_code_RAM1[" + arrCode1Count.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    strInputPath = Path.Combine(m_strProjectPath, cstrOutputDir, strCh2BinFile);
                    // Clearing before the parse keeps Code RAM 1 entries out of the Code RAM 2
                    // array.
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrCode2Count = instructionList.Count;

                    if (arrCode2Count > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the Code RAM 2 memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_code_RAM2[" + arrCode2Count.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    instructionList.Clear();
                    /* Write DATA RAM */
                    
                    /* DATA RAM 1 */
                    strInputPath = m_strProjectPath + cstrDram1Path;
                    // Both data RAM files are parsed into the same list with no Clear between
                    // them, so the count read afterwards covers both; 10 entries plus 6 entries
                    // give one array of 16.
                    ParseCodeOrRegisterFile(strInputPath, instructionList);

                    /* DATA RAM 2 */
                    strInputPath = m_strProjectPath + cstrDram2Path;
                    ParseCodeOrRegisterFile(strInputPath, instructionList);

                    // This single combined count sizes both the data_RAM definition and its extern
                    // declaration.
                    arrDataCount = instructionList.Count; 
                  
                    if (arrDataCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the Data RAM memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_data_RAM[" + arrDataCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }
                    
                    // The five register sections run in a fixed order (main, CH1, CH2, IO, diag),
                    // and that order sets the order of the arrays in the .c file.
                    strInputPath = m_strProjectPath + cstrMainRegPath;
                    // Without this Clear, the data RAM entries would be prepended to the main
                    // register array.
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrMainRegCount = instructionList.Count;

                    if (arrMainRegCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the Main register memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_main_config[" + arrMainRegCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    strInputPath = m_strProjectPath + cstrCh1RegPath;
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrCh1RegCount = instructionList.Count;

                    if (arrCh1RegCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the CH1 register memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_ch1_config[" + arrCh1RegCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    strInputPath = m_strProjectPath + cstrCh2RegPath;
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrCh2RegCount = instructionList.Count;

                    if (arrCh2RegCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the CH2 register memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_ch2_config[" + arrCh2RegCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    strInputPath = m_strProjectPath + cstrIoRegPath;
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrIoRegCount = instructionList.Count;

                    if (arrIoRegCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the IO register memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_io_config[" + arrIoRegCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    strInputPath = m_strProjectPath + cstrDiagRegPath;
                    instructionList.Clear();
                    ParseCodeOrRegisterFile(strInputPath, instructionList);
                    arrDiagRegCount = instructionList.Count;

                    if (arrDiagRegCount > 0)
                    {
                        codeFileWriter.WriteLine("// Data to be loaded into the Diag register memory space");
                        codeFileWriter.WriteLine(strDefinitionKeyword + "unsigned short " + strChipName + "_diag_config[" + arrDiagRegCount.ToString() + "] =");
                        WriteDataArray(codeFileWriter, instructionList);
                    }

                    codeFileWriter.Close();
                }

                // The header is written after the .c file because its array sizes come from the
                // counts collected there. It declares all eight arrays, including any whose count
                // stayed 0.
                using (StreamWriter headerFileWriter = File.CreateText(Path.Combine(strAsicProjectDir, strChipName + "_LoadData.h")))
                {
                    InsertOBSARIADisclaimer(headerFileWriter);
                    headerFileWriter.WriteLine("//==============================================================================");
                    headerFileWriter.WriteLine("// This file contains data array declarations for the code RAM, data RAM and");
                    headerFileWriter.WriteLine("// register arrays for the MC33816.");
                    headerFileWriter.WriteLine("//==============================================================================");
                    headerFileWriter.WriteLine("");
                    headerFileWriter.WriteLine("// ECU: " + AsicSimSuite.AsicSimulator.Preferences.EcuName);
                    headerFileWriter.WriteLine("// Project: " + m_strProjectName);
                    headerFileWriter.WriteLine("");
                    // The include guard name is built from the sanitized chip name, which is why
                    // the space replacement has to happen first.
                    headerFileWriter.WriteLine("#ifndef " + strChipName + "_DATA_H_");
                    headerFileWriter.WriteLine("#define " + strChipName + "_DATA_H_");
                    headerFileWriter.WriteLine("");
                    // Using the same keyword here as in the definitions keeps the const qualifier
                    // matching between declaration and definition.
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_code_RAM1[" + arrCode1Count.ToString() + "];    // CODE RAM CH 1");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_code_RAM2[" + arrCode2Count.ToString() + "];    // CODE RAM CH 2");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_data_RAM[" + arrDataCount.ToString() + "];    // DATA RAM");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_main_config[" + arrMainRegCount.ToString() + "];  // main configurations");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_ch1_config[" + arrCh1RegCount.ToString() + "];   // CH 1 configurations");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_ch2_config[" + arrCh2RegCount.ToString() + "];   // CH 2 configurations");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_io_config[" + arrIoRegCount.ToString() + "];    // IO configurations");
                    headerFileWriter.WriteLine("extern " + strDefinitionKeyword + "unsigned short " + strChipName + "_diag_config[" + arrDiagRegCount.ToString() + "];  // diag configurations");
                    headerFileWriter.WriteLine("");
                    headerFileWriter.WriteLine("#endif /* " + strChipName + "_DATA_H_ */");
                    headerFileWriter.Close();
                }

                // These writers run only after both data files are complete. An exception in any
                // of them jumps to the catch, leaving the files already written on disk.
                WriteMainFiles();
                // Only the two writers that embed the prefix receive strChipName; the others use
                // fixed names.
                WriteMC33816Files(strChipName);
                WriteMC33816IrqFiles();
                WriteSpiFiles();
                WriteSpiMapFile();
                WriteSystemFiles();
                WriteDramHeaderFile(strChipName);

                /* Give the user a way to open the generated files */
                string outputDir = strAsicProjectDir;
                // The results dialog is modal and is reached only when every writer finished
                // without throwing.
                CodeGenResultsForm form = new CodeGenResultsForm();
                form.SetFileLink(outputDir);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                // The exception message is the only feedback, so any IO or parse failure appears
                // here under a generic title.
                MessageBox.Show(ex.Message, "Sample Code Creation Error");
            }

        }

        /// <summary>
        /// Writes lpspi.h and lpspi.c into the sample_code folder under m_strProjectPath. It
        /// neither checks that a project is loaded nor creates the folder, so it depends on the
        /// caller having done both.
        /// </summary>
        void WriteSpiFiles()
        {
            string spiFilename = "lpspi";

            using (StreamWriter headerFileWriter = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", spiFilename + ".h")))
            {
                InsertOBSARIADisclaimer(headerFileWriter);
                headerFileWriter.WriteLine("/*");
                headerFileWriter.WriteLine(" * lpspi.h");
                headerFileWriter.WriteLine(" *");
                headerFileWriter.WriteLine(" *  SPI Header File");
                headerFileWriter.WriteLine(" *");
                headerFileWriter.WriteLine(" */");
                headerFileWriter.WriteLine("");
                headerFileWriter.WriteLine("#ifndef LPSPI_H_");
                headerFileWriter.WriteLine("#define LPSPI_H_");
                headerFileWriter.WriteLine("");
                headerFileWriter.WriteLine("#include \"stdbool.h\"");
                headerFileWriter.WriteLine("");
                // These macros are emitted for the user's own code; nothing else written in this
                // file refers to them.
                headerFileWriter.WriteLine("#define LPSPI_0  0");
                headerFileWriter.WriteLine("#define READ  true");
                headerFileWriter.WriteLine("#define WRITE false");
                headerFileWriter.WriteLine("");
                // SPIread is declared here like the lines below it and defined once in lpspi.c.
                headerFileWriter.WriteLine("extern unsigned short SPIread;");
                // The remaining extern lines expose the two 2-byte transfer buffers to other
                // generated sources; the buffers are defined in lpspi.c below.
                headerFileWriter.WriteLine("extern bool flag_spi;");
                headerFileWriter.WriteLine("extern unsigned char masterDataSend[2];");
                headerFileWriter.WriteLine("extern unsigned char masterDataReceive[2];");
                headerFileWriter.WriteLine("");
                // These prototypes form the interface other generated files include through
                // lpspi.h.
                headerFileWriter.WriteLine("void init_SPI(void);");
                headerFileWriter.WriteLine("void Lpspi0_Send(unsigned char spiMsg);");
                headerFileWriter.WriteLine("unsigned short send_16bit_SPI(unsigned short data16);");
                headerFileWriter.WriteLine("");
                headerFileWriter.WriteLine("");
                headerFileWriter.WriteLine("#endif /* LPSPI_H_ */");
            }

            using (StreamWriter codeFileWriter = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", spiFilename + ".c")))
            {
                InsertOBSARIADisclaimer(codeFileWriter);
                codeFileWriter.WriteLine("/*");
                codeFileWriter.WriteLine(" * lpspi.c");
                codeFileWriter.WriteLine(" *");
                codeFileWriter.WriteLine(" *  SPI Source File");
                codeFileWriter.WriteLine(" *");
                codeFileWriter.WriteLine(" */");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("#include \"stddef.h\"");
                codeFileWriter.WriteLine("#include \"lpspi.h\"");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("// SPI transfer constants");
                // transferByteCount is 2 because each 16-bit word travels as two bytes, which
                // matches the size of both buffers.
                codeFileWriter.WriteLine("const unsigned short TIMEOUT = 1000;");
                codeFileWriter.WriteLine("const size_t transferByteCount = 2U;");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("// SPI transmit and receive buffers");
                // These definitions match the extern declarations in lpspi.h, so the buffers exist
                // once and are shared through the header.
                codeFileWriter.WriteLine("unsigned char masterDataSend[2];");
                codeFileWriter.WriteLine("unsigned char masterDataReceive[2];");
                codeFileWriter.WriteLine("unsigned short SPIread;");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                codeFileWriter.WriteLine("// Function name   : init_SPI");
                codeFileWriter.WriteLine("// Description     : Initializes the SPI interface");
                codeFileWriter.WriteLine("// Return type     : void");
                codeFileWriter.WriteLine("// Argument        : void");
                codeFileWriter.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // The generated init_SPI has an empty body for the user to fill in with the
                // target's SPI setup.
                codeFileWriter.WriteLine("void init_SPI(void)");
                codeFileWriter.WriteLine("{");
                codeFileWriter.WriteLine("    // Add code to initialize the SPI interface");
                codeFileWriter.WriteLine("}");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                codeFileWriter.WriteLine("// Function name   : send_16bit_SPI");
                codeFileWriter.WriteLine("// Description     : Sends a 16 bit SPI word to the device");
                codeFileWriter.WriteLine("// Return type     : uint16_t - Data received from the device");
                codeFileWriter.WriteLine("// Argument        : unsigned short data16 - Data to send to the device");
                codeFileWriter.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                codeFileWriter.WriteLine("unsigned short send_16bit_SPI(unsigned short data16)");
                codeFileWriter.WriteLine("{");
                // rxData starts at 0 so the function returns a defined value even before the user
                // adds transfer code.
                codeFileWriter.WriteLine("    unsigned short rxData = 0;");
                codeFileWriter.WriteLine("");
                codeFileWriter.WriteLine("    // Send data from master");
                // The word is split low byte first; 0x1234 gives masterDataSend[0] = 0x34 and
                // masterDataSend[1] = 0x12.
                codeFileWriter.WriteLine("    masterDataSend[0] = data16 & 0xFF;");
                codeFileWriter.WriteLine("    masterDataSend[1] = (data16 >> 8) & 0xFF;");
                codeFileWriter.WriteLine("");
                // The transfer itself is left for the user and must sit between packing the send
                // buffer and reading the receive buffer.
                codeFileWriter.WriteLine("    // Add code to send a SPI word");
                codeFileWriter.WriteLine("");
                // The reply is rebuilt in the same byte order it was split in; receive bytes 0x34
                // and 0x12 give 0x1234, and the 0xFF00 mask keeps only the shifted high byte.
                codeFileWriter.WriteLine("    rxData = ((masterDataReceive[1] << 8) & 0xFF00) | masterDataReceive[0];");
                codeFileWriter.WriteLine("    return rxData;");
                codeFileWriter.WriteLine("}");
            }


        }

    }

}
