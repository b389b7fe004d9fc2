/*
 * Writes two C source files into the project's sample_code folder: an interrupt header and an
 * interrupt handling module for MC33816 driver firmware. WriteMC33816IrqFiles emits each file line
 * by line through a StreamWriter, header first and then the .c file, and starts each with the
 * disclaimer text. The generated C code depends on SPI helpers, register names and shared counters
 * that it declares extern, so another translation unit must define them before the firmware links.
 * The generated handlers share the per-injector error counters, the start-fail flags and
 * AutoErrStatus, and stop an injector's start pulse once its counter passes a retry limit.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        /********************************************************************
          * \brief Creates the header and c file for interrupt management
          * 
          * This Function creates the header and c file code needed for irq management
          * 
          * \param None
          * \retval None
          * \version V2.3.5
          * \date 21/01/2019
          *********************************************************************/
        private void WriteMC33816IrqFiles()
        {

            // Both output names come from this root, so the header guard, the include written into
            // the .c file and the two file names must all change together if it is renamed.
            string fileNameRoot = "MC33816_irq";

            // File.CreateText creates the file or overwrites an existing one, and throws if
            // m_strProjectPath has no sample_code subfolder. The using block flushes and closes
            // the header even if a write throws; in that case the .c file below is never written.
            using (StreamWriter stream = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileNameRoot + ".h")))
            {
                // The disclaimer is written before anything else, so it heads the generated header
                // ahead of the include guard.
                InsertOBSARIADisclaimer(stream);  // Insert the OBSARIA Software disclaimer .rtf

                stream.WriteLine("/*");
                stream.WriteLine(" * MC33816_irq.h");
                stream.WriteLine(" *");
                stream.WriteLine(" *  MC33816 Interrupt Header File");
                stream.WriteLine(" *");
                stream.WriteLine(" */");
                stream.WriteLine(" ");
                // The guard macro name must stay unique across the generated headers, or a second
                // include of this file would be skipped silently.
                stream.WriteLine("#ifndef MC33816_IRQ_H_");
                stream.WriteLine("#define MC33816_IRQ_H_");
                stream.WriteLine(" ");
                stream.WriteLine("#include \"stdint.h\"");
                stream.WriteLine(" ");
                //-------------------------------------------------------------
                // extern Function prototypes
                //-------------------------------------------------------------
                stream.WriteLine("//========================================================================================");
                stream.WriteLine("// extern Function Declarations");
                stream.WriteLine("//========================================================================================");
                // These three prototypes are the entry points the firmware calls after it reads
                // the interrupt register; AutoErr is exposed as well so callers can decode a fault
                // themselves.
                stream.WriteLine("extern void ProcessDriverInterrupts();");   // Process driver faults or SPI fail
                stream.WriteLine("extern void ProcessAutomaticInterrupts();");   // Process Autonmatic diagnostic fault
                stream.WriteLine("extern void ProcessSoftwareInterrupts();");   // Process software diagnostic fault
                // AutoErr takes an unsigned char, so callers pass an INJ enumerator value (1 to
                // 7), not a 0-based index.
                stream.WriteLine("uint16_t AutoErr(unsigned char INJ);");

                // Declare Inj enum
                stream.WriteLine("");
                // Numbering starts at 1, so INJ2 through FP become 2 through 7. The switch in the
                // generated AutoErr matches these exact values, so reordering this list changes
                // which registers each case reads.
                stream.WriteLine("const typedef enum {");
                stream.WriteLine("    INJ1 =  1,");
                stream.WriteLine("    INJ2,");
                stream.WriteLine("    INJ3,");
                stream.WriteLine("    INJ4,");
                stream.WriteLine("    INJ5,");
                stream.WriteLine("    INJ6,");
                stream.WriteLine("    FP,");
                stream.WriteLine("}INJ;");

                stream.WriteLine("");
                // Each fault code is a separate bit (1, 2, 4, 8), but AutoErr assigns one code at
                // a time rather than combining them, so its result carries exactly one of these
                // values in the signature field.
                stream.WriteLine("#define NOFAULT   0");
                stream.WriteLine("#define GND_SHORT 1");
                stream.WriteLine("#define BAT_SHORT 2");
                stream.WriteLine("#define INJ_OPEN  4");
                stream.WriteLine("#define MOS_OPEN  8");
                stream.WriteLine("");
                stream.WriteLine("");
                stream.WriteLine("");
                stream.WriteLine("#endif /* MC33816_IRQ_H_ */");
            }

            // The .c file is written in a second using block after the header has been closed, so
            // both files exist only when both blocks finish without an exception.
            using (StreamWriter stream = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileNameRoot + ".c")))
            {
                InsertOBSARIADisclaimer(stream);  // Insert the OBSARIA Software disclaimer .rtf
                // MC33816_irq.h is included after MC33816.h and before the SPI map, so the INJ
                // enum and fault defines are visible to every function below.
                stream.WriteLine("#include \"lpspi.h\"");
                stream.WriteLine("#include \"system.h\"");
                stream.WriteLine("#include \"MC33816.h\"");
                stream.WriteLine("#include \"MC33816_irq.h\"");
                stream.WriteLine("#include \"MC33816_spi_map.h\"");
                //-------------------------------------------------------------
                // local variables
                //-------------------------------------------------------------
                stream.WriteLine("");

                // These extern lines only declare the shared counters, retry limits and scratch
                // registers; being extern in C, each must be defined exactly once in another
                // source file, or the link fails.
                stream.WriteLine("extern int drv_int_counter;");
                stream.WriteLine("extern const int sw_retry;");
                stream.WriteLine("extern const int auto_retry;");
                stream.WriteLine("extern uint16_t rxData;");
                stream.WriteLine("extern uint16_t cksys_missing_error;");
                stream.WriteLine("extern uint16_t cksys_missing;");
                stream.WriteLine("extern uint16_t interrupt_reg;");
                stream.WriteLine("extern uint16_t drv_irq;");
                stream.WriteLine("extern uint16_t checksum_irq;");
                stream.WriteLine("extern uint16_t drv_status;");
                stream.WriteLine("extern uint16_t spi_irq;");
                stream.WriteLine("extern uint16_t auto_irq;");
                stream.WriteLine("extern uint16_t inj1_error;");
                stream.WriteLine("extern uint16_t inj2_error;");
                stream.WriteLine("extern uint16_t inj3_error;");
                stream.WriteLine("extern uint16_t inj4_error;");
                stream.WriteLine("");
                // Unlike the externs above, these four flags and AutoErrStatus are defined in this
                // generated file. The flags are volatile because they are set from interrupt
                // handling and read elsewhere, so the compiler must not cache them.
                stream.WriteLine("volatile bool flag_start1_fail;");
                stream.WriteLine("volatile bool flag_start2_fail;");
                stream.WriteLine("volatile bool flag_start3_fail;");
                stream.WriteLine("volatile bool flag_start4_fail;");
                // AutoErrStatus is written both inside AutoErr and by its callers, so it always
                // holds the most recent decoded fault.
                stream.WriteLine("uint16_t AutoErrStatus;");
                //-------------------------------------------------------------
                // Process Driver Interupts
                //-------------------------------------------------------------                
                stream.WriteLine("");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                stream.WriteLine("// Function name   : ProcessDriverInterrupts");
                stream.WriteLine("// Description     :");
                stream.WriteLine("// Return type     : void");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // Each interrupt source is tested independently against the interrupt_reg value
                // the caller stored before the call, so several sources latched together are all
                // handled in one call, in the order driver, SPI, clock, checksum.
                stream.WriteLine("void ProcessDriverInterrupts()");
                stream.WriteLine("{");
                stream.WriteLine("    // DRV IRQ");
                // 0x0100 keeps only bit 8, so any nonzero result means the driver status interrupt
                // is pending.
                stream.WriteLine("    drv_irq = interrupt_reg & 0x0100;  // only select b8");
                stream.WriteLine("    if (drv_irq != 0)");
                stream.WriteLine("    {");
                stream.WriteLine("        // drv interrupt occurred need to check which one");
                // The low four bits of the driver status word are tested; writing 0xF back next
                // tries to clear all four at once.
                stream.WriteLine("        drv_status = send_single_SPI_Cmd(READ, main_Driver_Status, 0x00);  // Read driver_status");
                stream.WriteLine("        if ((drv_status & 0xF) != 0) // only select OT, and 3 UV");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, main_Driver_Status, 0xF);  // Try to clear the fault by writing a 1");
                stream.WriteLine("            // Check if fault is still there");
                stream.WriteLine("            drv_status = send_single_SPI_Cmd(READ, main_Driver_Status, 0x00);  // Read driver_status");
                stream.WriteLine("");
                // The status is read again after the clear write. A fault that reappears at once
                // is treated as persistent, and only a fault that cleared is counted.
                stream.WriteLine("            if ((drv_status & 0xF) != 0)");
                stream.WriteLine("            {");
                stream.WriteLine("                // Error is still there. Add code to perform a full reset");
                stream.WriteLine("");
                stream.WriteLine("            }");
                stream.WriteLine("            else");
                stream.WriteLine("            {");
                // drv_int_counter counts only faults that cleared successfully, so persistent
                // faults never raise it.
                stream.WriteLine("                drv_int_counter++;");
                stream.WriteLine("            }");
                stream.WriteLine("        } // End of OT UV loop");
                stream.WriteLine("    } // End driver status interrupt");
                stream.WriteLine("");
                stream.WriteLine("    // SPI error IRQ");
                // 0x0200 is bit 9, so this branch runs only when the SPI error flag is latched.
                stream.WriteLine("    spi_irq = interrupt_reg & 0x0200;  // only select b9 SPI IRQ");
                stream.WriteLine("    if (spi_irq != 0)");
                stream.WriteLine("    {");
                // The result of this first read is discarded. The page selection and the second
                // read that follow must stay in this order, because rxData is taken only from the
                // read after COMMON_PAGE is selected.
                stream.WriteLine("        send_single_SPI_Cmd(READ, main_SPI_error_code, 0x00);           // Read driver_status 1B3h, ONLY word accepted if SPI error occurred");
                stream.WriteLine("        send_single_SPI_Cmd(WRITE, selection_register, COMMON_PAGE);    // Select common page");
                stream.WriteLine("        rxData = send_single_SPI_Cmd(READ, main_SPI_error_code, 0x00);  // Check and clear error");
                stream.WriteLine("");
                stream.WriteLine("        // Add code to do a full restart of the MCU using SW reset");
                stream.WriteLine("");
                stream.WriteLine("    } // End of IRQB SPI");
                stream.WriteLine("");
                stream.WriteLine("    // cksys missing case IRQB");
                // 0x0400 is bit 10. The same variable is then reused to hold the backup clock
                // status read, so after this block its value is a status word, not the interrupt
                // mask.
                stream.WriteLine("    cksys_missing = interrupt_reg & 0x0400;  // only select b10 CLK missing");
                stream.WriteLine("    if (cksys_missing != 0)");
                stream.WriteLine("    {");
                stream.WriteLine("        cksys_missing = send_single_SPI_Cmd(READ, main_Backup_Clock_Status, 0x00);  // Read backup_clock_status, IRQB goes High again");
                // Only bit 0 of the backup clock status triggers recovery; other bits in the word
                // are ignored.
                stream.WriteLine("        if ((cksys_missing & 0x1) != 0)  // Keep only bit 0");
                stream.WriteLine("        {");
                stream.WriteLine("            PWM_1MHz();   // Reinitialize the 1MHz PWM");
                stream.WriteLine("            cksys_missing_error++;");
                // The counter is tested after it is incremented, so the full reset runs on the
                // 101st missing-clock event, and the counter then returns to 0 to start a new
                // count.
                stream.WriteLine("            if (cksys_missing_error > 100)");
                stream.WriteLine("            {");
                stream.WriteLine("                // Error is still there a full reset is tried");
                // DRVEN is driven low before RESETB is pulsed and raised only after ProgramDevice
                // and the second delay, so the outputs stay disabled while the device is reset and
                // reprogrammed.
                stream.WriteLine("                SET_DRVEN_LOW;");
                stream.WriteLine("                SET_RESETB_LOW;");
                stream.WriteLine("                delay(1);");
                stream.WriteLine("                SET_RESETB_HIGH;");
                stream.WriteLine("                ProgramDevice();");
                stream.WriteLine("                delay(1);");
                stream.WriteLine("                SET_DRVEN_HIGH;");
                stream.WriteLine("                cksys_missing_error = 0;");
                stream.WriteLine("            }");
                // The switch back to the clock pin runs after every missing-clock event, whether
                // or not the full reset above took place.
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, main_Backup_Clock_Status, 0x7);  // Switch to CLK pin, in this case IRQB will be low again another interrupt will occurred");
                stream.WriteLine("            delay(1);  // Need this delay to let PLL relock properly");
                stream.WriteLine("        }");
                stream.WriteLine("    } // END OF IRQ CLK");
                stream.WriteLine("");
                stream.WriteLine("    // Checksum case");
                // 0x1800 covers bits 11 and 12. The two tests below split it into 0x0800 for
                // channel 1 and 0x1000 for channel 2, so both channels are reloaded when both bits
                // are set.
                stream.WriteLine("    checksum_irq = interrupt_reg & 0x1800;  // only select b11 to b13 checksum error");
                stream.WriteLine("    if (checksum_irq != 0)");
                stream.WriteLine("    {");
                // For each failing channel the code RAM is downloaded first, then the channel
                // registers, then the flash enable write, so the enable runs only after the new
                // code and settings are in place.
                stream.WriteLine("        if ((checksum_irq & 0x0800) == 0x0800)  // Error on Channel 1");
                stream.WriteLine("        {");
                stream.WriteLine("            download_RAM(CODE_RAM1);     // transfers code RAM1");
                stream.WriteLine("            download_register(CH1_REG);  // send channel registers");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_flash_enable, 0x001A);  // enable flash and dual sequence ch1 (address = 0x100)");
                stream.WriteLine("        }");
                stream.WriteLine("        if ((checksum_irq & 0x1000) == 0x1000)  // Error on Channel 2");
                stream.WriteLine("        {");
                stream.WriteLine("            download_RAM(CODE_RAM2);     // transfers code RAM1");
                stream.WriteLine("            download_register(CH2_REG);  // send channel registers");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch2_flash_enable, 0x001A);  // enable flash and dual sequence ch1 (address = 0x100)");
                stream.WriteLine("        }");
                // Checksum_check runs once after any reload, whichever channel failed; a zero
                // result leads to the empty reset block.
                stream.WriteLine("        if (Checksum_check() == 0){ /* Add code to do a full MCU reset */ }  // if checksum fails again reset MCU");
                stream.WriteLine("    }");
                stream.WriteLine("}");
                //-------------------------------------------------------------
                // Process Automatic Diag Interupts
                //-------------------------------------------------------------   
                stream.WriteLine("");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                stream.WriteLine("// Function name   : ProcessAutomaticInterrupts");
                stream.WriteLine("// Description     :");
                stream.WriteLine("// Return type     : void");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // The uc0ch1 bank maps to INJ1 and INJ2 and the uc1ch1 bank to INJ3 and INJ4. For
                // each one, the latched interrupt bit is checked, the bank status register is read
                // to find the injector, the fault is decoded with AutoErr, and the control
                // register is written to clear it.
                stream.WriteLine("void ProcessAutomaticInterrupts()");
                stream.WriteLine("{");
                // status is reused for both banks and overwritten by each status read, so it never
                // carries one bank's value into the other.
                stream.WriteLine("    uint16_t status = 0;");
                // Masking with 0x000F keeps bits 0 to 3. This function tests only bit 0 (uc0ch1)
                // and bit 1 (uc1ch1).
                stream.WriteLine("    auto_irq = send_single_SPI_Cmd(READ, main_Interrupt_register, 0x00) & 0x000F;  // Since this register is latched on first IRQ need to check if other occured");
                stream.WriteLine("");
                stream.WriteLine("    // ERROR uc0ch1");
                // Bit 0 of the status register points to the first injector of the bank and bit 1
                // to the second. Both are checked, so two injectors failing together are both
                // counted and cleared.
                stream.WriteLine("    if ((auto_irq & 0x1) == 1)  // Error occurred on uc0ch1");
                stream.WriteLine("    {");
                stream.WriteLine("        status = send_single_SPI_Cmd(READ, ch1_status_reg_uc0, 0x00);  // Read Status register 105h uc0ch1 to check which injector failed");
                stream.WriteLine("        if ((status & 0x1) == 1)   // INJ1 fails b0 at 1");
                stream.WriteLine("        {");
                stream.WriteLine("            inj1_error++;");
                // The counter is raised before the limit is tested. With auto_retry set to 3,
                // faults one to three only clear, and the fourth also sets flag_start1_fail. Both
                // branches send the same clear write; only the flag is different.
                stream.WriteLine("            AutoErrStatus = AutoErr(INJ1);  // Check which fault happened");
                stream.WriteLine("            if (inj1_error > auto_retry)    // Shutdown INJ1");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("                flag_start1_fail = 1;  // Put start1 flag high in order to stop Start1 pulse");
                stream.WriteLine("            }");
                stream.WriteLine("            else");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                // INJ2 shares the uc0 control register with INJ1, so one clear write acknowledges
                // the bank even when both injectors failed in the same call.
                stream.WriteLine("        if ((status & 0x2) == 2)  // INJ2 fails b0 at 1");
                stream.WriteLine("        {");
                stream.WriteLine("            inj2_error++;");
                stream.WriteLine("            AutoErrStatus = AutoErr(INJ2);  // Check which fault happened");
                stream.WriteLine("            if (inj2_error > auto_retry)    // Shutdown INJ1");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("                flag_start2_fail = 1;  // Put start1 flag high in order to stop Start2 pulse");
                stream.WriteLine("            }");
                stream.WriteLine("            else");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                stream.WriteLine("    // ERROR uc1ch1");
                // The interrupt register is read a second time, so a uc1ch1 fault latched while
                // uc0ch1 was being handled is still seen in this call.
                stream.WriteLine("    auto_irq = send_single_SPI_Cmd(READ, main_Interrupt_register, 0x00) & 0x000F;  // since this register is latched on first IRQ need to check if other occured");
                stream.WriteLine("    if ((auto_irq & 0x2) == 2)  // Error occurred on uc1ch1");
                stream.WriteLine("    {");
                // The uc1 status register uses the same bit layout as uc0: bit 0 stands for INJ3
                // and bit 1 for INJ4.
                stream.WriteLine("        status = send_single_SPI_Cmd(READ, ch1_status_reg_uc1, 0x00);  // Read Status register 1 to check which injector failed");
                stream.WriteLine("        if ((status & 0x1) == 1)  // INJ3 fails b0 at 1");
                stream.WriteLine("        {");
                stream.WriteLine("            inj3_error++;");
                stream.WriteLine("            AutoErrStatus = AutoErr(INJ3);  // Check which fault happened");
                stream.WriteLine("            if (inj3_error > auto_retry)    // Shutdown INJ1");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x40);  // Clear the fault by writing the control register");
                stream.WriteLine("                flag_start3_fail = 1;  // Put start1 flag high in order to stop Start3 pulse");
                stream.WriteLine("            }");
                stream.WriteLine("            else");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                stream.WriteLine("        if ((status & 0x2) == 2)  // INJ4 fails b0 at 1");
                stream.WriteLine("        {");
                stream.WriteLine("            inj4_error++;");
                stream.WriteLine("            AutoErrStatus = AutoErr(INJ4);  // Check which fault happened");
                stream.WriteLine("            if (inj4_error > auto_retry)    // Shutdown INJ1");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x40);  // Clear the fault by writing the control register");
                stream.WriteLine("                flag_start4_fail = 1;  // Put start1 flag high in order to stop Start4 pulse");
                stream.WriteLine("            }");
                stream.WriteLine("            else");
                stream.WriteLine("            {");
                stream.WriteLine("                send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x40);  // Clear the fault by writing the control register b6");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("}");
                //-------------------------------------------------------------
                // Process Software Diag Interupts
                //-------------------------------------------------------------    
                stream.WriteLine("");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                stream.WriteLine("// Function name   : ProcessSoftwareInterrupts");
                stream.WriteLine("// Description     : REad interrupt reg to detect whihc ucore fails. This reg is latch so need read it after clearing each");
                stream.WriteLine("//                     to make sure that none of them are in the queue. This behavior also depends on how microcode is written");
                stream.WriteLine("// Return type     : void");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // Unlike the automatic handler, this function does not check the interrupt
                // register. It reads both status registers every time and acts on whatever bits
                // are set. It also skips AutoErr and clears with 0x1A0 rather than 0x40.
                stream.WriteLine("void ProcessSoftwareInterrupts()");
                stream.WriteLine("{");
                stream.WriteLine("    uint16_t status = 0;");
                stream.WriteLine("");
                stream.WriteLine("    //Channel 1 uc0");
                // A status word with both low bits clear causes no SPI writes for this bank; only
                // the read takes place.
                stream.WriteLine("    status = send_single_SPI_Cmd(READ, ch1_status_reg_uc0, 0x00); // Read Status register uc0ch1 to check which injector failed");
                stream.WriteLine("");
                stream.WriteLine("    if ((status & 0x1) == 1)  // INJ1 fails b0 at 1");
                stream.WriteLine("    {");
                stream.WriteLine("        inj1_error++;");
                // The inj*_error counters are the same ones the automatic handler increments.
                // Software and automatic faults therefore add to one total, each compared against
                // its own limit (sw_retry here, auto_retry there).
                stream.WriteLine("        if (inj1_error > sw_retry)  // Shutdown INJ1");
                stream.WriteLine("        {");
                // The clear value 0x1A0 sets bits 5, 7 and 8 of the control register. The same
                // value is written in the shutdown branch and in the retry branch.
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x1A0);  // Clear the fault by writing the control register");
                stream.WriteLine("            flag_start1_fail = 1;  // Put start1 flag high in order to stop Start1 pulse");
                stream.WriteLine("        }");
                stream.WriteLine("        else");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x1A0);  // Clear the fault by writing the control register b578");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("    if ((status & 0x2) == 0x2)  // INJ2 fails b1 at 1");
                stream.WriteLine("    {");
                stream.WriteLine("        inj2_error++;");
                stream.WriteLine("        if (inj2_error > sw_retry)  // Shutdown INJ2");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x1A0);  // Clear the fault by writing the control register");
                stream.WriteLine("            flag_start2_fail = 1;  // Put start1 flag high in order to stop Start2 pulse");
                stream.WriteLine("        }");
                stream.WriteLine("        else");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc0, 0x1A0);  // Clear the fault by writing the control register b578");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                stream.WriteLine("");
                stream.WriteLine("    // Channel1 uc1");
                // The uc1 status is read only after both uc0 injectors are handled, so the uc0
                // clear writes always come before the uc1 read.
                stream.WriteLine("    status = send_single_SPI_Cmd(READ, ch1_status_reg_uc1, 0x00);  // Read Status register to check which injector failed");
                stream.WriteLine("");
                stream.WriteLine("    if ((status & 0x1) == 1)  // INJ3 fails b0 at 1");
                stream.WriteLine("    {");
                stream.WriteLine("        inj3_error++;");
                stream.WriteLine("        if (inj3_error > sw_retry)  // Shutdown INJ3");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x1A0);  // Clear the fault by writing the control register");
                stream.WriteLine("            flag_start3_fail = 1;  // Put start1 flag high in order to stop Start3 pulse");
                stream.WriteLine("        }");
                stream.WriteLine("        else");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x1A0);  // Clear the fault by writing the control register");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("    if ((status & 0x2) == 0x2)  // INJ4 fails b1 at 1");
                stream.WriteLine("    {");
                stream.WriteLine("        inj4_error++;");
                stream.WriteLine("        if (inj4_error > sw_retry)  // Shutdown INJ4");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x1A0);  // Clear the fault by writing the control register");
                stream.WriteLine("            flag_start4_fail = 1;  // Put start1 flag high in order to stop Start4 pulse");
                stream.WriteLine("        }");
                stream.WriteLine("        else");
                stream.WriteLine("        {");
                stream.WriteLine("            send_single_SPI_Cmd(WRITE, ch1_ctrl_reg_uc1, 0x1A0);  // Clear the fault by writing the control register b578");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                // Only channel 1 status registers are read, so faults flagged only on channel 2
                // status are not counted by this function.
                stream.WriteLine("    // Channel2 diag could also be added. In this example we only use diagnostics on channel1");
                stream.WriteLine("}");
                //-------------------------------------------------------------
                // Automatic diagnostic determination function
                //-------------------------------------------------------------   
                stream.WriteLine("");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                stream.WriteLine("// Function name   : AutoErr");
                stream.WriteLine("// Description     : Will determine what kind of error happened and which HS LS failed");
                stream.WriteLine("// Return type     : HS number failed (0 means no fail), LS number failed (0 means no fail), type of error");
                stream.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // AutoErr reads the two diagnostic words for the injector's bank, shifts them so
                // the same masks fit every injector, and runs three independent checks: battery
                // high side, boost high side and low side. It packs the result as boost error in
                // bit 0, battery error in bit 1, low-side error in bit 2 and the fault code from
                // bit 3 upward.
                stream.WriteLine("uint16_t AutoErr(unsigned char INJ)");
                stream.WriteLine("{");
                stream.WriteLine("    unsigned char HS_Boost_error = 0;");
                stream.WriteLine("    unsigned char HS_Bat_error = 0;");
                stream.WriteLine("    unsigned char LS_error = 0;");
                stream.WriteLine("    unsigned int Fault_signature = 0;  // 0 no fault, 1 Short to GND, 2 Short to Bat, 4 INJ Open, 8 MOSFET Open");
                stream.WriteLine("    unsigned int HSxData = 0;");
                stream.WriteLine("    unsigned int LSxData = 0;");
                stream.WriteLine("    _Bool FuelPump = 0;");
                stream.WriteLine("");
                // Only INJ1 to INJ4 have cases here. For any other value both data words keep
                // their starting value of 0 before the checks below.
                stream.WriteLine("    switch (INJ)");
                stream.WriteLine("    {");
                stream.WriteLine("        case INJ1:  // HS1 HS2 LS1 uc0ch1");
                stream.WriteLine("        {");
                // rxData is a shared extern, so each read overwrites it. The value is copied into
                // HSxData or LSxData at once, before the next read can replace it.
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc0ch1_part1, 0x00);");
                stream.WriteLine("            HSxData = rxData;");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc0ch1_part2, 0x00);");
                stream.WriteLine("            LSxData = rxData;");
                stream.WriteLine("            break;");
                stream.WriteLine("        }");
                stream.WriteLine("");
                stream.WriteLine("        case INJ2:  // HS1 HS2 LS2 uc0ch1");
                stream.WriteLine("        {");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc0ch1_part1, 0x00);");
                stream.WriteLine("            HSxData = rxData;");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc0ch1_part2, 0x00);");
                // INJ2 reads the same part2 word as INJ1, shifted right by 2, so the LS2 bits land
                // in positions 0 and 1, where the LS checks look.
                stream.WriteLine("            LSxData = rxData >> 2;");
                stream.WriteLine("            break;");
                stream.WriteLine("        }");
                stream.WriteLine("");
                stream.WriteLine("        case INJ3:  // HS3 HS4 LS3 uc1ch1");
                stream.WriteLine("        {");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc1ch1_part1, 0x00);");
                // Shifting the uc1ch1 part1 word right by 6 puts the HS3 and HS4 fields in the
                // same positions (masks 0x1 to 0x20) that INJ1 and INJ2 use without a shift.
                stream.WriteLine("            HSxData = rxData >> 6;");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc1ch1_part2, 0x00);");
                stream.WriteLine("            LSxData = rxData >> 4;");
                stream.WriteLine("            break;");
                stream.WriteLine("        }");
                stream.WriteLine("");
                stream.WriteLine("        case INJ4:  // HS3 HS4 LS4 uc1ch1");
                stream.WriteLine("        {");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc1ch1_part1, 0x00);");
                stream.WriteLine("            HSxData = rxData >> 6;");
                stream.WriteLine("            rxData = send_single_SPI_Cmd(READ, diag_err_uc1ch1_part2, 0x00);");
                // INJ3 and INJ4 both read part2 of uc1ch1 and differ only in the shift (4 against
                // 6), which selects the low-side pair for that injector.
                stream.WriteLine("            LSxData = rxData >> 6;");
                stream.WriteLine("            break;");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                stream.WriteLine("    // The following example is a simplified way to check which error occurred");
                stream.WriteLine("");
                stream.WriteLine("    // HS Bat error");
                // Bit 2 records whether the battery high side was on. Bit 0 is the VDS reading,
                // expected 0 when on and 1 when off, so a reading that does not match the switch
                // state is flagged.
                stream.WriteLine("    if ((HSxData & 0x4) == 0x4)    // HSx was ON when fault occurred");
                stream.WriteLine("    {");
                // When the switch was on and VDS is high, bit 1 picks between MOS_OPEN and
                // GND_SHORT. For example, HSxData 0x25 gives GND_SHORT here, and since bit 5 is
                // set and bit 3 is clear, the boost check below reports no error.
                stream.WriteLine("        if ((HSxData & 0x1) != 0)  // VDS should be 0 if no error");
                stream.WriteLine("        {");
                stream.WriteLine("            HS_Bat_error = 1;");
                stream.WriteLine("            if ((HSxData & 0x2) != 0) Fault_signature = MOS_OPEN;  // HS gate open or HS disconnected");
                stream.WriteLine("            else Fault_signature = GND_SHORT;                      // HS shorted to GND");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("    else  // HSx was OFF when fault occurred");
                stream.WriteLine("    {");
                // With the switch off and VDS low, INJ_OPEN is recorded without consulting bit 1.
                stream.WriteLine("        if ((HSxData & 0x1) == 0)  // VDS should be 1 if no error");
                stream.WriteLine("        {");
                stream.WriteLine("            HS_Bat_error = 1;");
                stream.WriteLine("            Fault_signature = INJ_OPEN;");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                stream.WriteLine("    // HS Boost error");
                // FuelPump is set to 0 when declared and is not changed before this test, so the
                // boost check runs for every injector this function decodes.
                stream.WriteLine("    if (FuelPump==0)        // No Boost FET on the fuel pump");
                stream.WriteLine("    {");
                // The boost side uses bit 5 for the switch state, bit 3 for VDS and bit 4 for the
                // kind of fault, the same pattern the battery check uses in bits 2, 0 and 1.
                stream.WriteLine("        if ((HSxData & 0x20) == 0x20)  // HSx was ON when fault occurred");
                stream.WriteLine("        {");
                stream.WriteLine("            if ((HSxData & 0x8) != 0)  // VDS should be 0 if no error");
                stream.WriteLine("            {");
                stream.WriteLine("                HS_Boost_error = 1;");
                stream.WriteLine("                if ((HSxData & 0x10) != 0) Fault_signature = MOS_OPEN;  // MOSOPEN or shorted to VBAT(but this should be detected in idle)");
                stream.WriteLine("                else Fault_signature = GND_SHORT;                       // HS shorted to GND");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                stream.WriteLine("        else  // HSx was OFF when fault occurred");
                stream.WriteLine("        {");
                stream.WriteLine("            if ((HSxData & 0x8) == 0)  // VDS should be 1 if no error");
                stream.WriteLine("            {");
                stream.WriteLine("                HS_Boost_error = 1;");
                stream.WriteLine("                Fault_signature = INJ_OPEN;  // This can also be gate HS Boost open");
                stream.WriteLine("            }");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                stream.WriteLine("    // LS error");
                // Fault_signature is assigned, not combined. When more than one stage finds a
                // fault, the last one wins: low side over boost over battery. The three error
                // flags still show every stage that failed.
                stream.WriteLine("    if ((LSxData & 0x2) == 0x2)  // LSx was ON when fault occurred");
                stream.WriteLine("    {");
                stream.WriteLine("        if ((LSxData & 0x1) != 0)");
                stream.WriteLine("        {");
                stream.WriteLine("            LS_error = 1;  // LSx failed short to Bat or Low side open");
                stream.WriteLine("            Fault_signature = MOS_OPEN;");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("    else  // LSx was OFF when fault occurred");
                stream.WriteLine("    {");
                // An off low side with VDS reading 0 is reported as GND_SHORT, so a clean low-side
                // word must have bit 0 set when bit 1 is clear.
                stream.WriteLine("        if ((LSxData & 0x1) == 0)");
                stream.WriteLine("        {");
                stream.WriteLine("            LS_error = 1;  // LSx failed Low side shorted to GND");
                stream.WriteLine("            Fault_signature = GND_SHORT;");
                stream.WriteLine("        }");
                stream.WriteLine("    }");
                stream.WriteLine("");
                // FuelPump is a local reset here. Nothing in the function reads it after this
                // point.
                stream.WriteLine("    FuelPump=0;");
                // Example: HSxData 0x25 with LSxData 0x2 gives boost 0, battery 1 << 1 = 2, low
                // side 0 and GND_SHORT 1 << 3 = 8, so the function returns 10. A healthy reading
                // returns 0.
                stream.WriteLine("    AutoErrStatus = (HS_Boost_error) + (HS_Bat_error << 1) + (LS_error << 2) + (Fault_signature <<3) ;");
                stream.WriteLine("    return (AutoErrStatus);");
                stream.WriteLine("}");
            }
        }
    }
}
