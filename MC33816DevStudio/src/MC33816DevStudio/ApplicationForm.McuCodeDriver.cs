/*
 * Generates a C driver for the device as a header and a source file in the project's sample_code
 * folder, writing the C text one WriteLine at a time so each quoted string becomes one line of
 * output. The header declares the RAM-target and register-group constants and the driver
 * prototypes. The source implements those functions on top of send_16bit_SPI, a 16-bit SPI
 * transfer routine it calls but does not define. The caller's prefix is spliced into the include
 * of the load-data header and into every array name the download routines read, so the generated C
 * compiles only against arrays emitted under that same prefix. A disclaimer block is written at
 * the top of both files before any other text.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using FastColoredTextBoxNS;
using QualaVio;
using System.Drawing.Printing;
using System.Media;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : System.Windows.Forms.Form
    {
        // <summary>
        // Writes files containing all MC33816 DEV STUDIO downloadable functions
        // to be used in any MC33816 application
        // </summary>
        private void WriteMC33816Files(string strArrayNamePrefix)
        {
            // name of .h file = 'MC33816.h'
            string hFilename = "MC33816";
            // name of .c file = 'MC33816.c'
            string cFilename = "MC33816";

            // Write to .h file
            using (StreamWriter sw = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", hFilename + ".h")))
            {
                // File.CreateText replaces any existing file of this name and throws if the
                // sample_code folder does not exist. The using block flushes and closes the header
                // before the source file is opened. The disclaimer is written first, so it sits
                // above the banner and outside the include guard.
                InsertOBSARIADisclaimer(sw);

                sw.WriteLine("/*");
                sw.WriteLine(" * MC33816.h");
                sw.WriteLine(" *");
                sw.WriteLine(" *  MC33816 Header File");
                sw.WriteLine(" *");
                sw.WriteLine(" */");
                sw.WriteLine("");
                // The guard stops a second include of the header in the same translation unit from
                // redefining the constants and redeclaring the prototypes.
                sw.WriteLine("#ifndef MC33816_H_");
                sw.WriteLine("#define MC33816_H_");
                sw.WriteLine("");
                sw.WriteLine("#include \"stdint.h\"");
                sw.WriteLine("#include \"stdbool.h\"");
                // With a prefix of, for example, inj this emits #include "inj_LoadData.h". The
                // same prefix forms inj_code_RAM1, inj_main_config and the other array names in
                // the source, so that header must declare every one of them.
                sw.WriteLine("#include \"" + strArrayNamePrefix + "_LoadData.h\"");
                sw.WriteLine("");
                // These are the only three targets the generated download_RAM switch handles. Any
                // other value goes to its empty default case, which leaves the size at 0.
                sw.WriteLine("#define CODE_RAM1 0");
                sw.WriteLine("#define CODE_RAM2 1");
                sw.WriteLine("#define DATA_RAM  2");
                sw.WriteLine("");
                // These select the register groups for download_register. ProgramDevice passes
                // them in the order MAIN, IO, DIAG, CH1, CH2, not in numeric order.
                sw.WriteLine("#define CH1_REG   0");
                sw.WriteLine("#define CH2_REG   1");
                sw.WriteLine("#define DIAG_REG  2");
                sw.WriteLine("#define IO_REG    3");
                sw.WriteLine("#define MAIN_REG  4");
                sw.WriteLine("");
                // Separate string literals write these prototypes and the definitions in the
                // source, so any signature change has to be made in both places.
                sw.WriteLine("uint16_t send_single_SPI_Cmd(bool bRead, uint16_t offset, uint16_t txData);");
                sw.WriteLine("bool send_SPI_Cmd(bool bRead, uint16_t start_addr, uint16_t length, uint16_t* pTxData, uint16_t* pRxData);");
                sw.WriteLine("");
                sw.WriteLine("");
                sw.WriteLine("void ProgramDevice();");
                sw.WriteLine("void download_RAM(int target);");
                sw.WriteLine("void download_register(int r_target);");
                sw.WriteLine("");
                // Each check returns true for a pass. Bootstrap_check instead returns a count,
                // where 0 means not charged.
                sw.WriteLine("bool ID_Check ();");
                sw.WriteLine("bool CLK_check();");
                sw.WriteLine("bool Driver_Status_Init ();");
                sw.WriteLine("bool DRVEN_check();");
                // Once stdbool.h is included, bool and _Bool are the same type, so mixing them
                // across these prototypes does not change the signatures.
                sw.WriteLine("bool BIST_check(_Bool BIST_run);");
                sw.WriteLine("bool OA_path_check(_Bool OA1_check, _Bool OA2_check);");
                sw.WriteLine("bool Checksum_check();");
                sw.WriteLine("uint16_t Read_VbatADC ();");
                sw.WriteLine("unsigned long Bootstrap_check();");
                sw.WriteLine("void Device_Lock_Unlock(unsigned char Lock_Unlock);");
                sw.WriteLine("void Tracer(unsigned int trace_start, unsigned int trace_stop, _Bool ucore, unsigned char channel , unsigned char post_trigger_length, _Bool trace_enable);");
                sw.WriteLine("");
                sw.WriteLine("#endif /* MC33816_H_ */");
            }

            // Write to .c file
            using (StreamWriter sw = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", cFilename + ".c")))
            {
                // The source file gets the same leading block, followed by its includes. MC33816.h
                // is the header written just above, so its constants and the prefixed load-data
                // include reach every function below.
                InsertOBSARIADisclaimer(sw);

                // Only stddef.h and MC33816.h are standard or generated here. Names used below,
                // such as selection_register, COMMON_PAGE, READ, WRITE, send_16bit_SPI, delay,
                // delay100us, read_ADC and the SET_DRVEN macros, are defined in neither generated
                // file, so they must come from the other included headers.
                sw.WriteLine("#include \"stddef.h\"");
                sw.WriteLine("#include \"system.h\"");
                sw.WriteLine("#include \"MC33816.h\"");
                sw.WriteLine("#include \"MC33816_spi_map.h\"");
                sw.WriteLine("#include \"MC33816_irq.h\"");
                sw.WriteLine("#include \"lpspi.h\"");
                sw.WriteLine("");
                // 31 is the largest count the length field of a command word can hold, because the
                // address is shifted left by 5 and leaves bits 0 to 4 for the count.
                // download_register splits longer register blocks into bursts of at most this
                // size.
                sw.WriteLine("const int MAX_SPI_MODE_A_TRANSFER_SIZE = 31;  // max size for register config transfer");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : send_SPI_Cmd");
                sw.WriteLine("// Description     : Sends a SPI command using the MC33816 SPI protocol");
                sw.WriteLine("// Return type     : bool - true = send was successful, false = send failed");
                sw.WriteLine("// Argument        : bool bRead - true for a read command, false for a write command");
                sw.WriteLine("// Argument        : uint16_t offset - Start address for sending data");
                sw.WriteLine("// Argument        : uint16_t length - Number of 16 bit words to be sent");
                sw.WriteLine("// Argument        : uint16_t* pTxData - Buffer for transmit data");
                sw.WriteLine("// Argument        : uint16_t* pRxData - Buffer for receive data");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool send_SPI_Cmd(bool bRead, uint16_t offset, uint16_t length, uint16_t* pTxData, uint16_t* pRxData)");
                sw.WriteLine("{");
                sw.WriteLine("    int i = 0;");
                sw.WriteLine("    uint16_t command = 0;");
                sw.WriteLine("");
                sw.WriteLine("    // Return false if the length is out of range");
                // A zero length would build a command with no data words, and a length over 31
                // would spill into the address bits. Both are rejected before anything is sent.
                sw.WriteLine("    if ((length < 1) || (length > 31)) { return false; }");
                sw.WriteLine("");
                sw.WriteLine("    // Return false if either of the data arrays are not allocated");
                sw.WriteLine("    if ((pTxData == NULL) || (pRxData == NULL)) { return false; }");
                sw.WriteLine("");
                sw.WriteLine("    // If the start address is out of range, return false");
                sw.WriteLine("    if (offset > 1031) { return false; }");
                sw.WriteLine("");
                sw.WriteLine("    // Set the read bit if specified");
                sw.WriteLine("    if (bRead == true)");
                sw.WriteLine("    {");
                sw.WriteLine("        command |= 0x8000;");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    // Set the command address and length");
                // In the command word, bit 15 is the read flag, the address starts at bit 5, and
                // the word count sits in bits 0 to 4. Writing 3 words at 0x100 gives (0x100 << 5)
                // | 3 = 0x2003, and the same transfer as a read gives 0xA003.
                sw.WriteLine("    command |= offset << 5;");
                sw.WriteLine("    command |= length;");
                sw.WriteLine("");
                sw.WriteLine("    // Send the command word");
                // The word received while the command goes out is discarded. Only replies to the
                // data words are stored.
                sw.WriteLine("    send_16bit_SPI(command);");
                sw.WriteLine("");
                sw.WriteLine("    // Send the data word(s)");
                sw.WriteLine("    for (i = 0; i < length; i++)");
                sw.WriteLine("    {");
                // Each data transfer is full duplex: one transmit word goes out and the word
                // received in the same transfer is stored. Both buffers must therefore hold at
                // least length words, and pRxData is filled even for a write.
                sw.WriteLine("        *(pRxData++) = send_16bit_SPI(*(pTxData++));");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    return true;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : send_single_SPI_Cmd");
                sw.WriteLine("// Description     : Sends a SPI command using the MC33816 SPI protocol");
                sw.WriteLine("// Return type     : uint16_t - Data read from the SPI interface");
                sw.WriteLine("// Argument        : bool bRead - READ for a read command, WRITE for a write command");
                sw.WriteLine("// Argument        : uint16_t offset - Start address for sending data");
                sw.WriteLine("// Argument        : uint16_t txData - Transmit data");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // This is the one-word form that every check routine below uses. It returns the
                // received word instead of a status, so a read's result comes straight back to the
                // caller.
                sw.WriteLine("uint16_t send_single_SPI_Cmd(bool bRead, uint16_t offset, uint16_t txData)");
                sw.WriteLine("{");
                sw.WriteLine("    const uint16_t length = 1;");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("    uint16_t command = 0;");
                sw.WriteLine("");
                sw.WriteLine("    // If the start address is out of range, return false");
                // An out-of-range offset returns 0 without any SPI traffic, and the caller cannot
                // tell this apart from a read that really returned 0.
                sw.WriteLine("    if (offset > 1031) { return 0; }");
                sw.WriteLine("");
                sw.WriteLine("    // Set the read bit if specified");
                sw.WriteLine("    if (bRead == true)");
                sw.WriteLine("    {");
                sw.WriteLine("        command |= 0x8000;");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    // Set the command address and length");
                sw.WriteLine("    command |= offset << 5;");
                // With length fixed at 1, reading address 0x1A8 builds (0x1A8 << 5) | 1 = 0x3501,
                // and the read flag makes it 0xB501.
                sw.WriteLine("    command |= length;");
                sw.WriteLine("");
                sw.WriteLine("    // Send the command word");
                sw.WriteLine("    send_16bit_SPI(command);");
                sw.WriteLine("");
                sw.WriteLine("    // Send the data word");
                // For a read, the device's reply arrives during this second transfer. That is why
                // the read callers below pass 0 as dummy txData.
                sw.WriteLine("    rxData = send_16bit_SPI(txData);");
                sw.WriteLine("");
                sw.WriteLine("    return rxData;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : ProgramDevice");
                sw.WriteLine("// Description     : Programs the MC33816 code RAM, data RAM and registers.");
                sw.WriteLine("// Return type     : void");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("void ProgramDevice()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxdata = 0;");
                sw.WriteLine("");
                // Main registers go first, then the two code RAMs and the data RAM, then the IO,
                // diagnostic and channel register groups. Each call selects the common page and
                // sets the watchdog timeout itself, so the calls do not depend on state left by
                // the previous one.
                sw.WriteLine("    download_register(MAIN_REG);    // download main register configurations");
                sw.WriteLine("    download_RAM(CODE_RAM1);        // transfers code RAM1");
                sw.WriteLine("    download_RAM(CODE_RAM2);        // transfers code RAM2");
                sw.WriteLine("    download_RAM(DATA_RAM);         // transfers data RAM");
                sw.WriteLine("");
                sw.WriteLine("    download_register(IO_REG);      // download IO register configurations");
                sw.WriteLine("    download_register(DIAG_REG);    // download diag register configurations");
                sw.WriteLine("    download_register(CH1_REG);     // download channel 1 register configurations");
                sw.WriteLine("    download_register(CH2_REG);     // download channel 2 register configurations");
                sw.WriteLine("");
                sw.WriteLine("");
                // CH1_REG and CH2_REG downloads start at ch1_flash_enable and ch2_flash_enable.
                // These two writes therefore run after them and replace the first word each
                // channel download wrote.
                sw.WriteLine("    rxdata = send_single_SPI_Cmd(WRITE, ch1_flash_enable, 0x001A);  // enable flash and dual sequence ch1 (address = 0x100)");
                sw.WriteLine("    rxdata = send_single_SPI_Cmd(WRITE, ch2_flash_enable, 0x001A);  // enable flash and dual sequence ch2 (address = 0x120)");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : download_RAM");
                sw.WriteLine("// Description     : Downloads code RAM or data RAM via SPI.");
                sw.WriteLine("// Return type     : void");
                sw.WriteLine("// Argument        : int target");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("void download_RAM(int target)");
                sw.WriteLine("{");
                sw.WriteLine("    unsigned short memory_area = 0;        // memory area");
                sw.WriteLine("    unsigned short start_address = 0;      // start address");
                sw.WriteLine("    unsigned short codeWidthRegAddr = 0;   // code width register address");
                sw.WriteLine("    unsigned short size = 0;               // size of RAM data");
                sw.WriteLine("    unsigned short command = 0;            // command data");
                sw.WriteLine("    unsigned short data = 0;               // RAM data");
                sw.WriteLine("    unsigned int k = 0;                    // used in loop for writing RAM data to the chip");
                sw.WriteLine("    unsigned short *RAM_ptr = NULL;        // pointer to array of data to be sent to the chip");
                sw.WriteLine("");
                sw.WriteLine("    // Select common page memory area");
                // The common page is selected first so that main_SPI_config and the code width
                // registers can be written. The selection switches to the target area only just
                // before the data stream.
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);");
                sw.WriteLine("");
                sw.WriteLine("    // Set the maximum watchdog timeout");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, main_SPI_config, 0x1F);");
                sw.WriteLine("");
                sw.WriteLine("    // Select target");
                sw.WriteLine("    switch (target)");
                sw.WriteLine("    {");
                sw.WriteLine("    case CODE_RAM1:");
                sw.WriteLine("        memory_area = 0x1;");
                sw.WriteLine("        start_address = 0;");
                sw.WriteLine("        codeWidthRegAddr = ch1_code_width;");
                // RAM_ptr walks through the prefixed array one 16-bit word per transfer, so the
                // array must hold words in the order the device RAM expects them from address 0.
                sw.WriteLine("        RAM_ptr = " + strArrayNamePrefix + "_code_RAM1;");
                // sizeof gives the array's size in bytes, and dividing by 2 gives the number of
                // 16-bit words. A 512-byte image yields 256 words. This holds only while the
                // prefixed name is a real array in scope, not a pointer.
                sw.WriteLine("        size = sizeof(" + strArrayNamePrefix + "_code_RAM1) / 2;   // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case CODE_RAM2:");
                sw.WriteLine("        memory_area = 0x2;");
                sw.WriteLine("        start_address = 0;");
                sw.WriteLine("        codeWidthRegAddr = ch2_code_width;");
                sw.WriteLine("        RAM_ptr = " + strArrayNamePrefix + "_code_RAM2;");
                sw.WriteLine("        size = sizeof(" + strArrayNamePrefix + "_code_RAM2) / 2;   // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case DATA_RAM:");
                // Data RAM is reached through the common page selection itself and sets no code
                // width register, so codeWidthRegAddr stays 0 on this path.
                sw.WriteLine("        memory_area = COMMON_PAGE;");
                sw.WriteLine("        start_address = 0;");
                sw.WriteLine("        RAM_ptr = " + strArrayNamePrefix + "_data_RAM;");
                sw.WriteLine("        size = sizeof(" + strArrayNamePrefix + "_data_RAM) / 2;    // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                // An unknown target leaves size at 0 and RAM_ptr NULL. The loop then sends no data
                // words and never dereferences the pointer, but the selection and command writes
                // below still go out.
                sw.WriteLine("    default:");
                sw.WriteLine("        break;");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    // Set the code width register only if code RAM is being downloaded");
                sw.WriteLine("    if (target != DATA_RAM)");
                sw.WriteLine("    {");
                sw.WriteLine("        // Set the code width register with the size of the download");
                // The code width register gets the word count before the code is streamed. For the
                // 512-byte example the value written is 256.
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, codeWidthRegAddr, size);");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    // Send command for memory area selection");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, memory_area);");
                sw.WriteLine("");
                // Unlike send_SPI_Cmd, this command word has 0 in its length bits, and the loop
                // then streams every word in one sequence. With start_address 0 the command word
                // itself is 0x0000.
                sw.WriteLine("    command = start_address << 5;");
                sw.WriteLine("    send_16bit_SPI(command);              // sends start address command");
                sw.WriteLine("");
                // k is an unsigned int and size is an unsigned short, so the counter covers every
                // count size can hold without wrapping.
                sw.WriteLine("    for (k = 0; k < size; k++)            // downloads RAM");
                sw.WriteLine("    {");
                sw.WriteLine("        data = *RAM_ptr;                  // retrieves data to be sent");
                sw.WriteLine("        send_16bit_SPI(data);             // sends data");
                sw.WriteLine("        RAM_ptr++;");
                sw.WriteLine("    }");
                sw.WriteLine("} //end download_RAM");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : download_register");
                sw.WriteLine("// Description     : Downloads register configurations via SPI.");
                sw.WriteLine("// Return type     : void");
                sw.WriteLine("// Argument        : int r_target");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("void download_register(int r_target)");
                sw.WriteLine("{");
                sw.WriteLine("    unsigned short r_start_address = 0;  // start address");
                sw.WriteLine("    unsigned short r_size = 0;           // size of configuration data");
                sw.WriteLine("    unsigned short r_command = 0;        // command data");
                sw.WriteLine("    unsigned short r_data = 0;           // configuration data");
                sw.WriteLine("    int n = 0;                           // used for loop for writing data to the chip");
                sw.WriteLine("    unsigned short remainder_size = 0;   // remainder size");
                sw.WriteLine("    unsigned short *reg_ptr = NULL;      // pointer to array of data to be sent to the chip");
                sw.WriteLine("");
                // Each case sets the first register address of its group and the group's array.
                // The array must hold the group's registers in consecutive address order, because
                // the loop below increments the address per word.
                sw.WriteLine("    switch (r_target)                    // selects target");
                sw.WriteLine("    {");
                sw.WriteLine("    case CH1_REG:                                 // channel 1 configurations");
                sw.WriteLine("        r_start_address = ch1_flash_enable;");
                sw.WriteLine("        reg_ptr = " + strArrayNamePrefix + "_ch1_config;");
                sw.WriteLine("        r_size = sizeof(" + strArrayNamePrefix + "_ch1_config) / 2;  // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case CH2_REG:                                 // channel 2 configurations");
                sw.WriteLine("        r_start_address = ch2_flash_enable;");
                sw.WriteLine("        reg_ptr = " + strArrayNamePrefix + "_ch2_config;");
                sw.WriteLine("        r_size = sizeof(" + strArrayNamePrefix + "_ch2_config) / 2;  // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case DIAG_REG:                                // diagnostic configurations");
                sw.WriteLine("        r_start_address = diag_ls1_diag_config1;");
                sw.WriteLine("        reg_ptr = " + strArrayNamePrefix + "_diag_config;");
                sw.WriteLine("        r_size = sizeof(" + strArrayNamePrefix + "_diag_config) / 2; // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case IO_REG:                                  // IO configurations");
                sw.WriteLine("        r_start_address = io_fbk_sens_uc0_ch1;");
                sw.WriteLine("        reg_ptr = " + strArrayNamePrefix + "_io_config;");
                sw.WriteLine("        r_size = sizeof(" + strArrayNamePrefix + "_io_config) / 2;   // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                sw.WriteLine("    case MAIN_REG:                                // main configurations");
                sw.WriteLine("        r_start_address = main_Clock_Prescaler;");
                sw.WriteLine("        reg_ptr = " + strArrayNamePrefix + "_main_config;");
                sw.WriteLine("        r_size = sizeof(" + strArrayNamePrefix + "_main_config) / 2; // gets number of words to be sent");
                sw.WriteLine("        break;");
                sw.WriteLine("");
                // An unknown r_target leaves r_size 0 and reg_ptr NULL. The do-while still runs
                // once and sends a control word with address 0 and length 0, but no data words.
                sw.WriteLine("    default:");
                sw.WriteLine("        break;");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    // Select common page memory area");
                // The same page selection and watchdog setup as in download_RAM are repeated here,
                // because ProgramDevice calls the two routines in interleaved order.
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);");
                sw.WriteLine("");
                sw.WriteLine("    // Set the maximum watchdog timeout");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, main_SPI_config, 0x1F);");
                sw.WriteLine("");
                // A do-while is used so a block of 31 words or fewer goes out in a single pass.
                // For example, 40 words from address A send (A << 5) + 31 and 31 words with 9 left
                // over, then (A + 31 << 5) + 9 and 9 words, after which the remainder of 0 ends
                // the loop.
                sw.WriteLine("    do");
                sw.WriteLine("    {");
                sw.WriteLine("        // If the size of the transfer is greater than the maximum SPI burst");
                sw.WriteLine("        // transfer size, set the size to the maximum SPI burst size and store");
                sw.WriteLine("        // the remainder size for use in the next SPI transfer");
                sw.WriteLine("        if (r_size > MAX_SPI_MODE_A_TRANSFER_SIZE)");
                sw.WriteLine("        {");
                sw.WriteLine("            remainder_size = r_size - MAX_SPI_MODE_A_TRANSFER_SIZE;");
                sw.WriteLine("            r_size = MAX_SPI_MODE_A_TRANSFER_SIZE;");
                sw.WriteLine("        }");
                sw.WriteLine("        else");
                sw.WriteLine("        {");
                sw.WriteLine("            // The size is <= MAX_SPI_MODE_A_TRANSFER_SIZE");
                sw.WriteLine("            // so there is no remaining data to be sent");
                sw.WriteLine("            remainder_size = 0;");
                sw.WriteLine("        }");
                sw.WriteLine("");
                sw.WriteLine("        // Build the control word to be sent");
                // Adding the size gives the same result as ORing it, because the shifted address
                // has its low five bits clear and r_size is at most 31 by this point.
                sw.WriteLine("        r_command = r_start_address << 5;");
                sw.WriteLine("        r_command += r_size;");
                sw.WriteLine("");
                sw.WriteLine("        // Write a control word indicating the address and the number of words to be sent");
                sw.WriteLine("        send_16bit_SPI(r_command);");
                sw.WriteLine("");
                sw.WriteLine("        for (n = 0; n < r_size; n++)");
                sw.WriteLine("        {");
                sw.WriteLine("            r_data = *reg_ptr;             // set data to be sent");
                sw.WriteLine("            send_16bit_SPI(r_data);        // send data");
                // reg_ptr is not reset between bursts, so each burst continues in the array
                // exactly where the address continues on the device.
                sw.WriteLine("            reg_ptr++;                     // update data pointer");
                sw.WriteLine("        }");
                sw.WriteLine("");
                sw.WriteLine("        r_start_address += r_size;         // update the start address");
                sw.WriteLine("        r_size = remainder_size;           // set size to the remaining amount of data");
                sw.WriteLine("");
                sw.WriteLine("    } while (remainder_size > 0);");
                sw.WriteLine("} // end download_register");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : CLK_check");
                sw.WriteLine("// Description     : Check if the 1MHz CLK is connected to PT200x");
                sw.WriteLine("// Return type     : bool: 1 if CLK is present and 0 if no CLK detected (run on backup CLK)");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool CLK_check()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t cksys_missing;");
                sw.WriteLine("    bool CLK_results = true;");
                sw.WriteLine("");
                sw.WriteLine("    // Check CLK 1MHz");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE); // Select common page");
                // Only bit 0 of the backup clock status is tested. When it is set the result
                // becomes false, and any other bits are ignored.
                sw.WriteLine("    cksys_missing = send_single_SPI_Cmd(READ, main_Backup_Clock_Status, 0x00); // Read backup_clock_status 1A8h");
                sw.WriteLine("");
                sw.WriteLine("    if ((cksys_missing & 0x1) != 0) { CLK_results = false; } // If 1MHz CLK not there set results to 0");
                sw.WriteLine("");
                sw.WriteLine("    return CLK_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : Driver_Status_Init");
                sw.WriteLine("// Description     : Read Driver status register to make sure no UV or OT present");
                sw.WriteLine("// Return type     : bool: 1 if no issue, 0 if issue");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool Driver_Status_Init ()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("    bool Driver_Status_results;");
                sw.WriteLine("");
                sw.WriteLine("    Driver_Status_results = 1;");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE); // Select common page");
                // The result of this first read is dropped. Only the second read of the same
                // register is tested, so a condition reported by the first read and gone by the
                // second does not fail the check.
                sw.WriteLine("    send_single_SPI_Cmd(READ, main_Driver_Status, 0); // Read driver status register");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, main_Driver_Status, 0); // Read driver status second time to past faults");
                sw.WriteLine("");
                // Mask 0x4F tests bits 0 to 3 and bit 6. Any of them set in the second read makes
                // the function return 0.
                sw.WriteLine("    if  ( (rxData & 0x4F) != 0)   { Driver_Status_results = 0; } // Error if different than 0");
                sw.WriteLine("");
                sw.WriteLine("    return  Driver_Status_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : DRVEN_check");
                sw.WriteLine("// Description     : Check if the DRVEN SPI monitoring works and if MCU can drive it");
                sw.WriteLine("// Return type     : bool: 1 is DRVEN test pass and 0 if it fails");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool DRVEN_check()");
                sw.WriteLine("{");
                sw.WriteLine("    //DRVEN safe state test");
                sw.WriteLine("    bool DRVEN_results;");
                sw.WriteLine("    DRVEN_results = 1;");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("");
                // Both reads always run. The check passes only if status bit 4 follows the pin:
                // clear while DRVEN is low and set while it is high.
                sw.WriteLine("    SET_DRVEN_LOW;");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE); // Select common page");
                sw.WriteLine("");
                sw.WriteLine("    // Check if DRVEN monitoring works using SPI register 1B2h");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, main_Driver_Status, 0x00);");
                sw.WriteLine("");
                sw.WriteLine("    // If bit DrvEn value is not 0, exit loop and do nothing since it will not be safe");
                sw.WriteLine("    if ((rxData & 0x10) != 0) { DRVEN_results=0; }");
                sw.WriteLine("");
                sw.WriteLine("    // Sets drive enable signal high (enables outputs and vboost)");
                sw.WriteLine("    SET_DRVEN_HIGH;");
                sw.WriteLine("");
                sw.WriteLine("    // Check if DRVEN monitoring works using SPI register 1B2h");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, main_Driver_Status, 0x00);");
                sw.WriteLine("");
                sw.WriteLine("    // If bit DrvEn value is not 1, exit loop and do nothing since it will not be safe");
                sw.WriteLine("    if ((rxData & 0x10) != 0x10) { DRVEN_results=0; }");
                sw.WriteLine("");
                // DRVEN is driven low again before returning, whether or not the check passed, so
                // the outputs are left disabled afterwards.
                sw.WriteLine("    SET_DRVEN_LOW;");
                sw.WriteLine("");
                sw.WriteLine("    return DRVEN_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : BIST_check");
                sw.WriteLine("// Description     : make sure memory and logic works properly");
                sw.WriteLine("// Return type     : bool: 1 if BIST OK and 0 if BIST failed");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool BIST_check(_Bool BIST_run)");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("    bool BIST_results=0;");
                sw.WriteLine("");
                // With BIST_run false, nothing is sent and 0 is returned, the same value as a
                // failed BIST.
                sw.WriteLine("    if(BIST_run ==1)");
                sw.WriteLine("    {");
                sw.WriteLine("        // Run BIST");
                // rxData is primed with 1 so the poll loop runs at least once. The loop keeps
                // reading while the register reads 1 and stops on any other value, and only 2
                // counts as a pass.
                sw.WriteLine("        rxData = 1;");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE); // Select common page");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, main_BIST_interface, BIST_PASSWORD);");
                sw.WriteLine("        delay100us(40); // wait 4 ms until MBIST complete");
                sw.WriteLine("");
                sw.WriteLine("        while (rxData == 0x1)");
                sw.WriteLine("        {");
                sw.WriteLine("            rxData = send_single_SPI_Cmd(READ, main_BIST_interface, 0);");
                sw.WriteLine("            delay100us(1);");
                sw.WriteLine("        }");
                sw.WriteLine("");
                sw.WriteLine("        if (rxData == 0x2)");
                sw.WriteLine("        {");
                sw.WriteLine("            BIST_results=1;");
                sw.WriteLine("        }");
                sw.WriteLine("        else");
                sw.WriteLine("        {");
                sw.WriteLine("            BIST_results=0;");
                sw.WriteLine("        }");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    return BIST_results;   // if 1 OK else failure occurred during BIST");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : OA_path_check");
                sw.WriteLine("// Description     : make sure that OA are connected to MCU");
                sw.WriteLine("// Return type     : bool: 1 if OA 1 2 3 are connected to MCU, 0 if not");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool OA_path_check(_Bool OA1_check, _Bool OA2_check)");
                sw.WriteLine("{");
                sw.WriteLine("    bool OA_results=0;");
                sw.WriteLine("    int OA_value=0;");
                // Both tests start at 1, so a channel not requested counts as passed. With both
                // flags false the result is 1 and no ADC is read.
                sw.WriteLine("    bool OA1_test=1;");
                sw.WriteLine("    bool OA2_test=1;");
                sw.WriteLine("");
                sw.WriteLine("");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE); // Select common page");
                sw.WriteLine("    ");
                sw.WriteLine("    // Check OA connection to MCU using internal 2.5V");
                sw.WriteLine("");
                sw.WriteLine("    if(OA1_check == 1)  // OA1");
                sw.WriteLine("    {");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, io_oa_out1_config, 0x2B);  // This will set the OA gain to 2.0, voltage on OA will be 5V");
                sw.WriteLine("        OA_value = read_ADC(1);");
                // The comparison is strict: a reading of 246 (0xF6) passes and exactly 245 (0xF5)
                // fails.
                sw.WriteLine("        if ( OA_value > 0xF5) OA1_test =1;        // No fault F5x19.6mV = 4.8V on OA meaning VCC2P5 > 2.4V (gain of 2)");
                sw.WriteLine("        else OA1_test =0;");
                sw.WriteLine("    }");
                sw.WriteLine("    if(OA2_check == 1)  // OA2");
                sw.WriteLine("    {");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, io_oa_out2_config, 0x2B);  // This will set the OA gain to 2.0, voltage on OA will be 5V");
                sw.WriteLine("        OA_value = read_ADC1(2);");
                sw.WriteLine("        if ( OA_value > 0xF5) OA2_test =1;");
                sw.WriteLine("        else OA2_test =0;");
                sw.WriteLine("    }");
                sw.WriteLine("");
                // The bitwise AND of two values that are each 0 or 1 gives 1 only when both
                // channel tests passed.
                sw.WriteLine("    OA_results = OA1_test  & OA2_test ;");
                sw.WriteLine("    return OA_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : Checksum_check");
                sw.WriteLine("// Description     : Check if the flash enable works properly. To be run after programming device");
                sw.WriteLine("// Return type     : bool: 1 if flash enable is OK and 0 if checksum error occurred (check key used)");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool Checksum_check()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("    bool Checksum_results = true;");
                sw.WriteLine("");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);  // Select common page");
                sw.WriteLine("");
                sw.WriteLine("    // Checksum test");
                sw.WriteLine("    // Channel 1");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, ch1_flash_enable, 0x00);");
                sw.WriteLine("    // If bit checksum failure value is not 0, exit loop and do nothing since it will not be safe");
                // A channel fails when bit 0 is set or when bits 4 and 5 are not both set. For
                // example, 0x0030 passes, while 0x0031 and 0x0020 fail. The single | evaluates
                // both comparisons but gives the same truth value as ||.
                sw.WriteLine("    if (((rxData & 0x01) == 1) | ((rxData & 0x30) != 0x30)) { Checksum_results = 0; }");
                sw.WriteLine("");
                sw.WriteLine("    // Channel 2");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, ch2_flash_enable, 0x00);");
                sw.WriteLine("    // If bit checksum failure value is not 0, exit loop and do nothing since it will not be safe");
                // Checksum_results is only ever cleared, so a channel 1 failure stands even if
                // channel 2 passes. The function returns true only when both channels pass.
                sw.WriteLine("    if (((rxData & 0x01) == 1) | ((rxData & 0x30) != 0x30)) { Checksum_results = 0; }");
                sw.WriteLine("");
                sw.WriteLine("    return Checksum_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : Device_Lock_Unlock");
                sw.WriteLine("// Description     : Lock some SPI register or unlock them. Used only for safety purpose");
                sw.WriteLine("//                   If Lock_Unlock is set to 1 then spi will be locked if set to 0 it will unlock");
                sw.WriteLine("// Return type     : void");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("void Device_Lock_Unlock (unsigned char Lock_Unlock)");
                sw.WriteLine("{");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);  // Select common page");
                sw.WriteLine("");
                // Only the value 1 locks. 0 and every other value take the unlock branch, which
                // writes the unlock password.
                sw.WriteLine("    if (Lock_Unlock ==1) // Lock device");
                sw.WriteLine("    {");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, main_Device_lock, 0x01);  // Just SPI is locked not the DRAM private");
                sw.WriteLine("    }");
                sw.WriteLine("    else   // unlock device");
                sw.WriteLine("    {");
                sw.WriteLine("        send_single_SPI_Cmd(WRITE, main_Device_unlock, DEVICE_UNLOCK_PASSWORD); // Unlock device");
                sw.WriteLine("    }");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : ID_Check");
                sw.WriteLine("// Description     : Used to check if SPI works properly and if device connected match with MCU code");
                sw.WriteLine("// Return type     : bool: 1 if OK and 0 if fails");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("bool ID_Check ()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxData = 0;");
                sw.WriteLine("    bool ID_results = true;");
                sw.WriteLine("");
                sw.WriteLine("    // Check if SPI works and that device is the good one");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);       // Set common page");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, main_Device_Identifier, 0x00);  // Read back device ID (value will be in rxData)");
                sw.WriteLine("");
                sw.WriteLine("    // If device ID is wrong, return 0");
                // The check passes if the identifier read back equals any one of the six accepted
                // constants. Any other value, including 0, makes it return false.
                sw.WriteLine("    if ((rxData != IDENTIFER_REVISION) &&");
                sw.WriteLine("        (rxData != IDENTIFER_REVISION1) &&");
                sw.WriteLine("        (rxData != IDENTIFER_REVISION2) &&");
                sw.WriteLine("        (rxData != IDENTIFER_REVISION3) &&");
                sw.WriteLine("        (rxData != IDENTIFER_REVISION4) &&");
                sw.WriteLine("        (rxData != IDENTIFER_REVISION5))");
                sw.WriteLine("        { ID_results = false; }");
                sw.WriteLine("");
                sw.WriteLine("    return ID_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : Bootstrap_check");
                sw.WriteLine("// Description     : Used to check if bootstrap capacitor are charged before starting actuation");
                sw.WriteLine("//                     make sure hsx_ls_act are set properly");
                sw.WriteLine("// Return type     : unsigned long: timer value if charged meaning >0 and 0 if not charged");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("unsigned long Bootstrap_check ()");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t rxData = 0;");
                // The result starts at 1 and is cleared only if the charge flag is still set on a
                // second read 300 ms later. If the flag is set on the first read but clear on the
                // second, 1 is returned instead of a timer value.
                sw.WriteLine("    unsigned long Bootstrap_results = 1;");
                sw.WriteLine("");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);  // Set common page");
                sw.WriteLine("    rxData = send_single_SPI_Cmd(READ, io_bootstrap_charged, 0x00);");
                sw.WriteLine("");
                sw.WriteLine("    if((rxData & BOOTSTRP_CHARGE) != 0)");
                sw.WriteLine("    {");
                sw.WriteLine("        delay(300); // wait 300ms to see if it is finally charged this timing depend on bootstrap charge strategy");
                sw.WriteLine("        rxData = send_single_SPI_Cmd(READ, io_bootstrap_charged, 0x00);");
                sw.WriteLine("");
                sw.WriteLine("        if((rxData & BOOTSTRP_CHARGE) != 0) {Bootstrap_results = 0;}  // error if still not charged");
                sw.WriteLine("");
                sw.WriteLine("    }");
                sw.WriteLine("    else");
                sw.WriteLine("    {");
                // This path reads the register a third time instead of reusing rxData. The mask
                // keeps bits 10 to 15, and the shift moves bit 10 up to bit 14.
                sw.WriteLine("        rxData = (send_single_SPI_Cmd(READ, io_bootstrap_charged, 0x00) & 0xFC00);  // Only keep timer value");
                sw.WriteLine("        Bootstrap_results = (rxData << 4);  // Shift register to get first timer bit as position 14");
                // Multiplying by 1/24000 converts to milliseconds. For example, a masked value of
                // 0xFC00 shifts to 0xFC000 = 1032192, which gives 43.008 and is stored as 43 in
                // the unsigned long.
                sw.WriteLine("        Bootstrap_results = (Bootstrap_results * 0.0000416666666666667);  // data * 2^14 * (1/24MHz) * 1000  (Convert results to ms)");
                sw.WriteLine("    }");
                sw.WriteLine("");
                sw.WriteLine("    return Bootstrap_results;");
                sw.WriteLine("}");
                sw.WriteLine("");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("// Function name   : Trace_config");
                sw.WriteLine("// Description     : Used to configure and enable the trace.");
                sw.WriteLine("//                   External tracer KITPSCDEBUGEVM to be turned ON before executing this");
                sw.WriteLine("//                   function (see IDE)");
                sw.WriteLine("// Return type     : void");
                sw.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                sw.WriteLine("void Tracer (unsigned int trace_start, unsigned int trace_stop, _Bool ucore, unsigned char channel , unsigned char post_trigger_length, _Bool trace_enable)");
                sw.WriteLine("{");
                sw.WriteLine("    uint16_t uc_select;");
                sw.WriteLine("    uint16_t trace_config;");
                sw.WriteLine("");
                // Unlike the other routines, this one writes no page selection first, so the
                // start, stop and config writes go to whatever page an earlier call left selected.
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, main_Trace_start, trace_start);  // Set trace start");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, main_Trace_stop, trace_stop);    // Set trace stop");
                // channel counts from 1. For example, channel 2 with ucore 1 gives ((2 - 1) << 1)
                // + 1 = 3.
                sw.WriteLine("    uc_select = ((channel-1) << 1) + ucore;  // 000 uc0 channel1, 001 uc1 ch1, 100 uc0 ch3...");
                // Post-trigger length goes in the low byte, the core and channel selection at bit
                // 8, and the enable flag in bit 15. For example, a length of 10 with uc_select 3
                // and tracing enabled gives 10 + 768 + 32768 = 0x830A.
                sw.WriteLine("    trace_config = post_trigger_length + (uc_select << 8) + (trace_enable << 15);");
                sw.WriteLine("    send_single_SPI_Cmd(WRITE, main_Trace_config, trace_config);  // Set trace config");
                sw.WriteLine("}");
                sw.WriteLine("");
            }
        }
    }
}
