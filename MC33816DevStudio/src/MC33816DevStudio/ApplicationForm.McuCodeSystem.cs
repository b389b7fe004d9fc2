/*
 * Generates C source files for an MCU project that talks to the MC33816 over SPI, and writes them
 * into the sample_code folder under the project path the user chose. WriteSpiMapFile writes one
 * header of register address macros. WriteSystemFiles writes a header and a matching source file
 * of board-level templates for GPIO, ADC, clock, delays, PWM and an interrupt handler. Both
 * methods need m_strProjectPath to be set and the sample_code folder to exist already. Each method
 * writes every file it creates through its own StreamWriter and calls InsertOBSARIADisclaimer on
 * that writer before writing anything else. The class also declares 16-bit register fields whose
 * names match macros in the address map.
 */
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace MC33816DevStudio
{
    /// <summary>
    /// This application runs the main MC33816DevStudio form.
    /// </summary>
    public partial class ApplicationForm : Form
    {
        /// <summary>
        /// These are all the 16-bit registers with partial bit definitions.
        /// </summary>
        #region Registers
        private QualaVio.Psc16BitRegister io_vds_thresholds_hs;
        /// <summary>
        /// Each of these fields has a name that also appears as a #define in the header written by
        /// WriteSpiMapFile, so that map gives its SPI address. For example, io_ls_slewrate is
        /// emitted there at 0x18F. The fields are not listed in address order, so use the map
        /// rather than this list to see where a register sits.
        /// </summary>
        private QualaVio.Psc16BitRegister io_ls_slewrate;
        /// <summary>
        /// io_hs_slewrate is written one address below io_ls_slewrate in the map, at 0x18E, even
        /// though the two fields appear here in the opposite order.
        /// </summary>
        private QualaVio.Psc16BitRegister io_hs_slewrate;
        private QualaVio.Psc16BitRegister io_vsrc_thresholds_hs;
        private QualaVio.Psc16BitRegister io_current_filter34l;
        private QualaVio.Psc16BitRegister io_current_filter12;
        /// <summary>
        /// These fields match io_adc1_result to io_adc4_result in the map, at 0x194 through 0x197.
        /// io_adc4_result is declared separately at the end of this region rather than next to the
        /// other three.
        /// </summary>
        private QualaVio.Psc16BitRegister io_adc3_result;
        private QualaVio.Psc16BitRegister io_adc2_result;
        private QualaVio.Psc16BitRegister io_adc1_result;
        /// <summary>
        /// The offset compensation fields match 0x190, 0x191 and 0x192 in the map.
        /// io_offset_compensation4, at 0x193, is declared at the end of the region.
        /// </summary>
        private QualaVio.Psc16BitRegister io_offset_compensation3;
        private QualaVio.Psc16BitRegister io_offset_compensation2;
        private QualaVio.Psc16BitRegister io_offset_compensation1;
        private QualaVio.Psc16BitRegister io_boost_filter;
        private QualaVio.Psc16BitRegister io_boost_dac_access;
        private QualaVio.Psc16BitRegister io_boost_dac;
        /// <summary>
        /// io_current_filter4h4neg is emitted at 0x19A, right after io_current_filter12 at 0x198
        /// and io_current_filter34l at 0x199.
        /// </summary>
        private QualaVio.Psc16BitRegister io_current_filter4h4neg;
        private QualaVio.Psc16BitRegister io_bias_config;
        /// <summary>
        /// The DAC value fields match a consecutive run in the header, from io_dac1_value at 0x19E
        /// to io_dac4neg_value at 0x1A3. The run crosses from 0x19F to 0x1A0 between dac2 and dac3.
        /// </summary>
        private QualaVio.Psc16BitRegister io_dac4neg_value;
        private QualaVio.Psc16BitRegister io_dac4h_value;
        private QualaVio.Psc16BitRegister io_dac4l_value;
        private QualaVio.Psc16BitRegister io_dac3_value;
        private QualaVio.Psc16BitRegister io_dac2_value;
        private QualaVio.Psc16BitRegister io_dac1_value;
        /// <summary>
        /// The three act fields match 0x1A6, 0x1A7 and 0x1A8 in the map, in the order hs12, hs34,
        /// hs5, which is the reverse of their order here.
        /// </summary>
        private QualaVio.Psc16BitRegister io_hs5_ls_act;
        private QualaVio.Psc16BitRegister io_hs34_ls_act;
        private QualaVio.Psc16BitRegister io_hs12_ls_act;
        private QualaVio.Psc16BitRegister io_bootstrap_charged;
        private QualaVio.Psc16BitRegister io_oa_out2_config;
        private QualaVio.Psc16BitRegister io_oa_out1_config;
        private QualaVio.Psc16BitRegister io_dac_settling_time;
        /// <summary>
        /// diag_ls1_diag_config1 is the first entry of the diagnostic block in the map, at 0x140.
        /// Each low-side group there takes three addresses in the order diag config1, diag config2,
        /// output config, so ls2 starts at 0x143 and ls3 at 0x146.
        /// </summary>
        private QualaVio.Psc16BitRegister diag_ls1_diag_config1;
        private QualaVio.Psc16BitRegister diag_ls3_output_config;
        private QualaVio.Psc16BitRegister diag_ls3_diag_config2;
        private QualaVio.Psc16BitRegister diag_ls3_diag_config1;
        private QualaVio.Psc16BitRegister diag_ls2_output_config;
        private QualaVio.Psc16BitRegister diag_ls2_diag_config2;
        private QualaVio.Psc16BitRegister diag_ls2_diag_config1;
        private QualaVio.Psc16BitRegister diag_ls1_output_config;
        private QualaVio.Psc16BitRegister diag_ls1_diag_config2;
        /// <summary>
        /// Low-side names use config1 and config2 with no underscore, while high-side names use
        /// config_1 and config_2. The emitted map uses the same spelling, so a name copied from one
        /// group to the other has to keep its own form to match.
        /// </summary>
        private QualaVio.Psc16BitRegister diag_ls4_diag_config1;
        private QualaVio.Psc16BitRegister diag_ls4_diag_config2;
        private QualaVio.Psc16BitRegister diag_ls4_output_config;
        private QualaVio.Psc16BitRegister diag_ls6_output_config;
        private QualaVio.Psc16BitRegister diag_ls6_diag_config2;
        private QualaVio.Psc16BitRegister diag_ls6_diag_config1;
        private QualaVio.Psc16BitRegister diag_ls5_output_config;
        private QualaVio.Psc16BitRegister diag_ls5_diag_config2;
        private QualaVio.Psc16BitRegister diag_ls5_diag_config1;
        /// <summary>
        /// The high-side groups follow the low-side ones in the map, three addresses per channel.
        /// They start with diag_hs1_diag_config_1 at 0x153 and end with diag_hs5_output_config at
        /// 0x161.
        /// </summary>
        private QualaVio.Psc16BitRegister diag_hs5_output_config;
        private QualaVio.Psc16BitRegister diag_hs5_diag_config_2;
        private QualaVio.Psc16BitRegister diag_hs5_diag_config_1;
        private QualaVio.Psc16BitRegister diag_hs4_output_config;
        private QualaVio.Psc16BitRegister diag_hs4_diag_config_2;
        private QualaVio.Psc16BitRegister diag_hs4_diag_config_1;
        private QualaVio.Psc16BitRegister diag_hs3_output_config;
        private QualaVio.Psc16BitRegister diag_hs3_diag_config_2;
        private QualaVio.Psc16BitRegister diag_hs3_diag_config_1;
        private QualaVio.Psc16BitRegister diag_hs2_output_config;
        private QualaVio.Psc16BitRegister diag_hs2_diag_config_2;
        private QualaVio.Psc16BitRegister diag_hs2_diag_config_1;
        private QualaVio.Psc16BitRegister diag_hs1_output_config;
        private QualaVio.Psc16BitRegister diag_hs1_diag_config_2;
        private QualaVio.Psc16BitRegister diag_hs1_diag_config_1;
        /// <summary>
        /// diag_ls7_output_config is the only ls7 field. It matches the map, where ls7 has a single
        /// entry at 0x152 between the ls6 group and the hs1 group.
        /// </summary>
        private QualaVio.Psc16BitRegister diag_ls7_output_config;
        private QualaVio.Psc16BitRegister io_offset_compensation4;
        private QualaVio.Psc16BitRegister io_adc4_result;
        #endregion

        /// <summary>
        /// These are the member functions related to the firmware generator.
        /// </summary>
        #region Firmware Generator Member Functions

        /// <summary>
        /// The project path as selected by the user via the File Menu/Open Project Dialog.
        /// </summary>
	    public string m_strProjectPath { get; set; }

        /// <summary>
        /// This is the function which writes out the MC33816_spi_map.h file containing
        /// the SPI register addresses.
        /// </summary>
        private void WriteSpiMapFile()
        {

            // The base name is used both to build the output path and in the banner lines below,
            // so changing it renames the file and its banner together. The include guard macro
            // written further down is fixed text and does not follow this name. m_strProjectPath
            // must be set before this call, because Path.Combine throws ArgumentNullException on a
            // null segment.
            string fileName = "MC33816_spi_map";
            
            // The path is joined with Path.Combine under m_strProjectPath. File.CreateText
            // overwrites any existing file of this name, and it throws if the sample_code folder
            // does not exist.
            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".h")))
            {
                // The disclaimer goes through the same open writer before anything else, so
                // whatever it emits sits at the very top of the header, ahead of the include
                // guard.
                InsertOBSARIADisclaimer(writer);

                writer.WriteLine("//");
                writer.WriteLine("// " + fileName + ".h");
                writer.WriteLine("//");
                writer.WriteLine("//  MC33816 SPI Register Addresses");
                writer.WriteLine("//");
                writer.WriteLine("//");
                writer.WriteLine("");
                // This #ifndef and #define pair and the #endif at the end of the file form an
                // include guard, so a C file that includes this header twice gets its definitions
                // only once. The #ifndef and #define lines must use the same macro name.
                writer.WriteLine("#ifndef MC33816_SPI_MAP_H_");
                writer.WriteLine("#define MC33816_SPI_MAP_H_");  
                writer.WriteLine("");          
                // Channel 1 registers run from 0x100 to 0x112, and channel 2 repeats the same
                // names in the same order starting at 0x120. So each channel 2 address is its
                // channel 1 address plus 0x20: ch1_unlock_word at 0x103 becomes ch2_unlock_word at
                // 0x123. Adding a register to one channel block without the matching entry in the
                // other breaks that pairing.
                writer.WriteLine("// Channel 1 Register Addresses");
                writer.WriteLine("#define ch1_flash_enable                 0x100");
                writer.WriteLine("#define ch1_ctrl_reg_uc0                 0x101");
                writer.WriteLine("#define ch1_ctrl_reg_uc1                 0x102");
                writer.WriteLine("#define ch1_unlock_word                  0x103");
                writer.WriteLine("#define ch1_start_config_reg             0x104");
                writer.WriteLine("#define ch1_status_reg_uc0               0x105");
                writer.WriteLine("#define ch1_status_reg_uc1               0x106");
                writer.WriteLine("#define ch1_code_width                   0x107");
                writer.WriteLine("#define ch1_checksum_h                   0x108");
                writer.WriteLine("#define ch1_checksum_l                   0x109");
                writer.WriteLine("#define ch1_uc0_entry_point              0x10A");
                writer.WriteLine("#define ch1_uc1_entry_point              0x10B");
                writer.WriteLine("#define ch1_diag_routine_addr            0x10C");
                writer.WriteLine("#define ch1_driver_disabled_routine_addr 0x10D");
                writer.WriteLine("#define ch1_sw_interrupt_routine_addr    0x10E");
                writer.WriteLine("#define ch1_uc0_irq_status               0x10F");
                writer.WriteLine("#define ch1_uc1_irq_status               0x110");
                writer.WriteLine("#define ch1_counter34_prescaler          0x111");
                writer.WriteLine("#define ch1_dac_rxtx_cr_config           0x112");
                writer.WriteLine("");
                writer.WriteLine("// Channel 2 Register Addresses");
                writer.WriteLine("#define ch2_flash_enable                 0x120");
                writer.WriteLine("#define ch2_ctrl_reg_uc0                 0x121");
                writer.WriteLine("#define ch2_ctrl_reg_uc1                 0x122");
                writer.WriteLine("#define ch2_unlock_word                  0x123");
                writer.WriteLine("#define ch2_start_config_reg             0x124");
                writer.WriteLine("#define ch2_status_reg_uc0               0x125");
                writer.WriteLine("#define ch2_status_reg_uc1               0x126");
                writer.WriteLine("#define ch2_code_width                   0x127");
                writer.WriteLine("#define ch2_checksum_h                   0x128");
                writer.WriteLine("#define ch2_checksum_l                   0x129");
                writer.WriteLine("#define ch2_uc0_entry_point              0x12A");
                writer.WriteLine("#define ch2_uc1_entry_point              0x12B");
                writer.WriteLine("#define ch2_diag_routine_addr            0x12C");
                writer.WriteLine("#define ch2_driver_disabled_routine_addr 0x12D");
                writer.WriteLine("#define ch2_sw_interrupt_routine_addr    0x12E");
                writer.WriteLine("#define ch2_uc0_irq_status               0x12F");
                writer.WriteLine("#define ch2_uc1_irq_status               0x130");
                writer.WriteLine("#define ch2_counter34_prescaler          0x131");
                writer.WriteLine("#define ch2_dac_rxtx_cr_config           0x132");
                writer.WriteLine("");
                // The diagnostic block runs without gaps from 0x140 to 0x16B. It holds six
                // low-side groups of three, a single ls7 entry, five high-side groups of three,
                // eight error words and two more registers. Counting it through, 18 + 1 + 15 + 8 +
                // 2 gives 44 addresses, and 0x140 plus 43 (0x2B) ends at 0x16B.
                writer.WriteLine("// Diag Register Addresses");
                writer.WriteLine("#define diag_ls1_diag_config1            0x140");
                writer.WriteLine("#define diag_ls1_diag_config2            0x141");
                writer.WriteLine("#define diag_ls1_output_config           0x142");
                writer.WriteLine("#define diag_ls2_diag_config1            0x143");
                writer.WriteLine("#define diag_ls2_diag_config2            0x144");
                writer.WriteLine("#define diag_ls2_output_config           0x145");
                writer.WriteLine("#define diag_ls3_diag_config1            0x146");
                writer.WriteLine("#define diag_ls3_diag_config2            0x147");
                writer.WriteLine("#define diag_ls3_output_config           0x148");
                writer.WriteLine("#define diag_ls4_diag_config1            0x149");
                writer.WriteLine("#define diag_ls4_diag_config2            0x14A");
                writer.WriteLine("#define diag_ls4_output_config           0x14B");
                writer.WriteLine("#define diag_ls5_diag_config1            0x14C");
                writer.WriteLine("#define diag_ls5_diag_config2            0x14D");
                writer.WriteLine("#define diag_ls5_output_config           0x14E");
                writer.WriteLine("#define diag_ls6_diag_config1            0x14F");
                writer.WriteLine("#define diag_ls6_diag_config2            0x150");
                writer.WriteLine("#define diag_ls6_output_config           0x151");
                writer.WriteLine("#define diag_ls7_output_config           0x152");
                writer.WriteLine("#define diag_hs1_diag_config_1           0x153");
                writer.WriteLine("#define diag_hs1_diag_config_2           0x154");
                writer.WriteLine("#define diag_hs1_output_config           0x155");
                writer.WriteLine("#define diag_hs2_diag_config_1           0x156");
                writer.WriteLine("#define diag_hs2_diag_config_2           0x157");
                writer.WriteLine("#define diag_hs2_output_config           0x158");
                writer.WriteLine("#define diag_hs3_diag_config_1           0x159");
                writer.WriteLine("#define diag_hs3_diag_config_2           0x15A");
                writer.WriteLine("#define diag_hs3_output_config           0x15B");
                writer.WriteLine("#define diag_hs4_diag_config_1           0x15C");
                writer.WriteLine("#define diag_hs4_diag_config_2           0x15D");
                writer.WriteLine("#define diag_hs4_output_config           0x15E");
                writer.WriteLine("#define diag_hs5_diag_config_1           0x15F");
                writer.WriteLine("#define diag_hs5_diag_config_2           0x160");
                writer.WriteLine("#define diag_hs5_output_config           0x161");
                // The error registers come in part1 and part2 pairs for each combination of uc0 or
                // uc1 with ch1 or ch2. They take 0x162 through 0x169 in the order written here.
                writer.WriteLine("#define diag_err_uc0ch1_part1            0x162");
                writer.WriteLine("#define diag_err_uc0ch1_part2            0x163");
                writer.WriteLine("#define diag_err_uc1ch1_part1            0x164");
                writer.WriteLine("#define diag_err_uc1ch1_part2            0x165");
                writer.WriteLine("#define diag_err_uc0ch2_part1            0x166");
                writer.WriteLine("#define diag_err_uc0ch2_part2            0x167");
                writer.WriteLine("#define diag_err_uc1ch2_part1            0x168");
                writer.WriteLine("#define diag_err_uc1ch2_part2            0x169");
                writer.WriteLine("#define diag_fw_ext_req                  0x16A");
                writer.WriteLine("#define diag_diagnosis_option            0x16B");
                writer.WriteLine("");
                // The IO block also runs without gaps, from 0x180 to 0x1AB. Many of the io_
                // register fields declared at the top of the class share their names with entries
                // in this block.
                writer.WriteLine("// IO Register Addresses");
                writer.WriteLine("#define io_fbk_sens_uc0_ch1              0x180");
                writer.WriteLine("#define io_fbk_sens_uc1_ch1              0x181");
                writer.WriteLine("#define io_fbk_sens_uc0_ch2              0x182");
                writer.WriteLine("#define io_fbk_sens_uc1_ch2              0x183");
                writer.WriteLine("#define io_out_acc_uc0_ch1               0x184");
                writer.WriteLine("#define io_out_acc_uc1_ch1               0x185");
                writer.WriteLine("#define io_out_acc_uc0_ch2               0x186");
                writer.WriteLine("#define io_out_acc_uc1_ch2               0x187");
                writer.WriteLine("#define io_cur_block_access_part1        0x188");
                writer.WriteLine("#define io_cur_block_access_part2        0x189");
                writer.WriteLine("#define io_vds_thresholds_hs             0x18A");
                writer.WriteLine("#define io_vsrc_thresholds_hs            0x18B");
                // The two _orig entries keep that suffix in the emitted macro names, so C code
                // that uses them must spell them the same way.
                writer.WriteLine("#define io_vds_thresholds_ls_part1_orig  0x18C");
                writer.WriteLine("#define io_vds_thresholds_ls_part2_orig  0x18D");
                writer.WriteLine("#define io_hs_slewrate                   0x18E");
                writer.WriteLine("#define io_ls_slewrate                   0x18F");
                writer.WriteLine("#define io_offset_compensation1          0x190");
                writer.WriteLine("#define io_offset_compensation2          0x191");
                writer.WriteLine("#define io_offset_compensation3          0x192");
                writer.WriteLine("#define io_offset_compensation4          0x193");
                writer.WriteLine("#define io_adc1_result                   0x194");
                writer.WriteLine("#define io_adc2_result                   0x195");
                writer.WriteLine("#define io_adc3_result                   0x196");
                writer.WriteLine("#define io_adc4_result                   0x197");
                writer.WriteLine("#define io_current_filter12              0x198");
                writer.WriteLine("#define io_current_filter34l             0x199");
                writer.WriteLine("#define io_current_filter4h4neg          0x19A");
                writer.WriteLine("#define io_boost_dac                     0x19B");
                writer.WriteLine("#define io_boost_dac_access              0x19C");
                writer.WriteLine("#define io_boost_filter                  0x19D");
                writer.WriteLine("#define io_dac1_value                    0x19E");
                writer.WriteLine("#define io_dac2_value                    0x19F");
                writer.WriteLine("#define io_dac3_value                    0x1A0");
                writer.WriteLine("#define io_dac4l_value                   0x1A1");
                writer.WriteLine("#define io_dac4h_value                   0x1A2");
                writer.WriteLine("#define io_dac4neg_value                 0x1A3");
                writer.WriteLine("#define io_bias_config                   0x1A4");
                writer.WriteLine("#define io_bootstrap_charged             0x1A5");
                writer.WriteLine("#define io_hs12_ls_act                   0x1A6");
                writer.WriteLine("#define io_hs34_ls_act                   0x1A7");
                writer.WriteLine("#define io_hs5_ls_act                    0x1A8");
                writer.WriteLine("#define io_dac_settling_time             0x1A9");
                writer.WriteLine("#define io_oa_out1_config                0x1AA");
                writer.WriteLine("#define io_oa_out2_config                0x1AB");
                writer.WriteLine("");
                // The main block runs from 0x1C0 to 0x1D6 without gaps, then main_BIST_interface
                // jumps to 0x1DC. So the addresses 0x1D7 to 0x1DB get no macro in this header.
                writer.WriteLine("// Main Register Addresses");
                writer.WriteLine("#define main_Clock_Prescaler             0x1C0");
                writer.WriteLine("#define main_Flags_Direction             0x1C1");
                writer.WriteLine("#define main_Flags_Polarity              0x1C2");
                writer.WriteLine("#define main_Flags_source                0x1C3");
                writer.WriteLine("#define main_compensation_prescaler      0x1C4");
                writer.WriteLine("#define main_Driver_Config               0x1C5");
                writer.WriteLine("#define main_PLL_config                  0x1C6");
                writer.WriteLine("#define main_Backup_Clock_Status         0x1C7");
                writer.WriteLine("#define main_SPI_config                  0x1C8");
                writer.WriteLine("#define main_Cipher_config               0x1C9");
                writer.WriteLine("#define main_Trace_start                 0x1CA");
                writer.WriteLine("#define main_Trace_stop                  0x1CB");
                writer.WriteLine("#define main_Trace_config                0x1CC");
                writer.WriteLine("#define main_Device_lock                 0x1CD");
                writer.WriteLine("#define main_Reset_behavior              0x1CE");
                writer.WriteLine("#define main_Device_unlock               0x1CF");
                writer.WriteLine("#define main_Global_reset_code_part1     0x1D0");
                writer.WriteLine("#define main_Global_reset_code_part2     0x1D1");
                writer.WriteLine("#define main_Driver_Status               0x1D2");
                writer.WriteLine("#define main_SPI_error_code              0x1D3");
                writer.WriteLine("#define main_Interrupt_register          0x1D4");
                writer.WriteLine("#define main_Device_Identifier           0x1D5");
                writer.WriteLine("#define main_Reset_source                0x1D6");
                writer.WriteLine("#define main_BIST_interface              0x1DC");
                writer.WriteLine("");
                // selection_register sits apart from the four address blocks at 0x3FF, the only
                // address in the header above 0x1DC.
                writer.WriteLine("#define selection_register               0x3FF");
                writer.WriteLine("");
                // The remaining macros are written as literal numbers. The generator does not
                // compute or check any of them, so editing a value here changes only the text of
                // the emitted header.
                writer.WriteLine("#define COMMON_PAGE                      0x04");
                writer.WriteLine("#define IDENTIFER_REVISION               0x9C43");
                // Text after the value on these lines becomes a C comment in the generated header.
                // The preprocessor strips it, so the macro still expands to the bare number.
                writer.WriteLine("#define IDENTIFER_REVISION1              0x9CB4  // C3-Si");
                writer.WriteLine("#define IDENTIFER_REVISION2              0x9CC4  // C4-Si");
                writer.WriteLine("#define IDENTIFER_REVISION3              0x9CD4");
                writer.WriteLine("#define IDENTIFER_REVISION4              0x9DC4");
                writer.WriteLine("#define IDENTIFER_REVISION5              0x9DD4");
                writer.WriteLine("#define BIST_PASSWORD                    0xB157");
                writer.WriteLine("#define DEVICE_UNLOCK_PASSWORD           0x1337");
                writer.WriteLine("#define BOOTSTRP_CHARGE                  0x1F");
                writer.WriteLine("");
                writer.WriteLine("");
                // This closes the include guard opened near the top of the file. Leaving the using
                // block then disposes the writer, which flushes the buffered text to disk and
                // releases the file.
                writer.WriteLine("#endif // MC33816_SPI_MAP_H_");			
            }
        }

        /// <summary>
        /// This is the function which writes out the system.h and system.c files containing
        /// system initialization routines, plus several ADC/IO basic functions.
        /// </summary>
        private void WriteSystemFiles()
        {
            // One variable serves both outputs, so the header and the source file always share a
            // base name. The generated source, though, includes system.h as literal text. Changing
            // the name here without changing that include leaves the source pointing at a header
            // this method no longer writes.
            string fileName;
            
            fileName = "system";            
            // The header is written and closed before the source file is opened. If creating the
            // source file then throws, the new header stays on disk next to whatever source was
            // there before. Like the map writer, this needs m_strProjectPath set and the
            // sample_code folder present.
            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".h")))
            {
                // Each of the two files gets the disclaimer as its first text, written through
                // that file's own writer.
                InsertOBSARIADisclaimer(writer);

                // The guard macro SYSTEM_H_ is fixed text. The closing #endif at the end of the
                // header repeats it only inside a comment, so only the #ifndef and #define lines
                // need to agree.
                writer.WriteLine("#ifndef SYSTEM_H_");
                writer.WriteLine("#define SYSTEM_H_");
                writer.WriteLine("");
                // HIGH and LOW are the only values that set_reset_pin and set_drven_pin in the
                // generated source test for. Callers therefore pass one of these macros as the
                // state argument.
                writer.WriteLine("#define LOW       0");
                writer.WriteLine("#define HIGH      1");
                writer.WriteLine("");
                writer.WriteLine("extern void init_GPIO(void);");
                writer.WriteLine("extern void set_reset_pin(int state);");		
                writer.WriteLine("extern void set_drven_pin(int state);");		
                writer.WriteLine("");
                // Each of these macros has a C comment as its whole body, and the preprocessor
                // removes comments before expansion. So each macro expands to nothing, and a use
                // such as SET_RESETB_HIGH; compiles to an empty statement until pin code is
                // written into the macro body.
                writer.WriteLine("#define SET_RESETB_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_RESETB_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_DRVEN_HIGH   // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_DRVEN_LOW    // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START1_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START1_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START2_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START2_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START3_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START3_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START4_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START4_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START5_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START5_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START6_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START6_LOW   // Add code to set GPIO pin");
                writer.WriteLine("#define SET_START7_HIGH  // Add code to set GPIO pin");		
                writer.WriteLine("#define SET_START7_LOW   // Add code to set GPIO pin");
                writer.WriteLine("");
                // These constants are emitted as given. In the generated source, PTA3 is the value
                // the interrupt handler compares its status against.
                writer.WriteLine("#define PTC12  0x1000");
                writer.WriteLine("#define PTC13  0x2000");
                writer.WriteLine("#define PTA3   0x8");
                writer.WriteLine("#define Flag1  0x100");
                writer.WriteLine("");
                // The prototypes here match the function definitions written into system.c below.
                // A signature changed in one writer block must be changed in the other, or the
                // generated C files disagree.
                writer.WriteLine("void init_ADC(void);");
                writer.WriteLine("unsigned short read_ADC(unsigned char channel);");
                writer.WriteLine("unsigned short read_ADC1(unsigned char channel);");
                writer.WriteLine("");
                writer.WriteLine("void init_CLOCK(void);");
                writer.WriteLine("");
                writer.WriteLine("void delay(unsigned long msDelay);");
                writer.WriteLine("void delay100us(unsigned long delay);");
                writer.WriteLine("");
                writer.WriteLine("extern void PWM_1MHz (void);");
                writer.WriteLine("extern void InputCaptureTimer_init(void);");
                writer.WriteLine("");
                writer.WriteLine("#endif /* SYSTEM_H_ */");
            }
            
            // The source file reuses fileName, so it lands next to the header as system.c in the
            // same sample_code folder. File.CreateText replaces any existing system.c there.
            using (StreamWriter writer = File.CreateText(Path.Combine(m_strProjectPath, "sample_code", fileName + ".c")))
            {
                InsertOBSARIADisclaimer(writer);

                // The HIGH, LOW and SET_ macros used by the generated functions below reach this
                // file only through this include.
                writer.WriteLine("#include \"system.h\"");
                writer.WriteLine("");
                // The delay functions below spin through a count of empty loop iterations equal to
                // their argument times one of these factors. The factors carry no time unit of
                // their own, so the real delay depends on how fast the target runs that loop.
                writer.WriteLine("const unsigned long  DELAY_FACTOR = 1599;   // This needs to be set for the specific MCU being used");
                writer.WriteLine("const unsigned long  DELAY_FACTOR2 = 159;");
                // flag_IRQB is only declared extern here, so the project that links this file must
                // define it in another C file. Being volatile makes code outside the handler
                // reread it after the interrupt handler below sets it.
                writer.WriteLine("extern volatile int flag_IRQB;");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : init_ADC");
                writer.WriteLine("// Description     : Initializes the ADC subsystem.");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // init_ADC, init_CLOCK, init_GPIO and PWM_1MHz are emitted with bodies that hold
                // only a placeholder comment. Calling them from the generated code does nothing
                // until MCU code is written into them.
                writer.WriteLine("void init_ADC(void)");
                writer.WriteLine("{");
                writer.WriteLine("    // Add MCU specific ADC initialization code here");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : read_ADC");
                writer.WriteLine("// Description     : Read from ADC module 0");
                writer.WriteLine("// Return type     : uint16_t");
                writer.WriteLine("// Argument        : unsigned char channel");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("unsigned short read_ADC(unsigned char channel)");
                writer.WriteLine("{");
                // Initializing result to 0 gives the generated read functions a defined return
                // value even while only the placeholder comment sits between the declaration and
                // the return.
                writer.WriteLine("    unsigned short result = 0;");
                writer.WriteLine("");
                writer.WriteLine("    // Add MCU specific ADC read code here");
                writer.WriteLine("");
                writer.WriteLine("    return result;");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : read_ADC1");
                writer.WriteLine("// Description     : Read from ADC module 1");
                writer.WriteLine("// Return type     : uint16_t");
                writer.WriteLine("// Argument        : unsigned char channel");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("unsigned short read_ADC1(unsigned char channel)");
                writer.WriteLine("{");
                writer.WriteLine("    unsigned short result = 0;");
                writer.WriteLine("");
                writer.WriteLine("    // Add MCU specific ADC read code here");
                writer.WriteLine("");
                writer.WriteLine("    return result;");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : init_CLOCK");
                writer.WriteLine("// Description     : Initializes the system clock");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void init_CLOCK(void)");
                writer.WriteLine("{");
                writer.WriteLine("    // Add code here to initialize the system clock");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : delay");
                writer.WriteLine("// Description     : Delays for the specified number of milliseconds.");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : unsigned long msDelay");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void delay(unsigned long msDelay)");
                writer.WriteLine("{");
                writer.WriteLine("    unsigned int i = 0;");
                writer.WriteLine("");
                // The loop body is empty, so the time spent is just the iteration count. delay(10)
                // runs 10 × 1599 = 15990 iterations, and delay(0) runs none and returns at once.
                // The bound is a product computed in unsigned long.
                writer.WriteLine("    for (i = 0; i < (msDelay * DELAY_FACTOR); i++);");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : delay100us");
                writer.WriteLine("// Description     : Delays for the specified number of 100us increments.");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : unsigned long delay");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void delay100us(unsigned long delay)");
                writer.WriteLine("{");
                writer.WriteLine("    unsigned int i = 0;");
                writer.WriteLine("");
                // This follows the same pattern with the smaller factor: delay100us(5) runs 5 ×
                // 159 = 795 iterations, and a zero argument returns immediately.
                writer.WriteLine("    for (i = 0; i < (delay * DELAY_FACTOR2); i++);");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : init_GPIO");
                writer.WriteLine("// Description     : Initializes the GPIO pins");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void init_GPIO(void)");
                writer.WriteLine("{");
                writer.WriteLine("    // Add GPIO initialization code here");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : set_reset_pin");
                writer.WriteLine("// Description     : Sets the state of the MC33816 reset pin (HIGH or LOW)");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : int state");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void set_reset_pin(int state)");
                writer.WriteLine("{");
                // Only HIGH (1) and LOW (0) take a branch. Any other state, such as 2, leaves the
                // pin untouched because neither the if nor the else if matches.
                writer.WriteLine("    if (state == HIGH)");
                writer.WriteLine("    {");
                writer.WriteLine("        // Set the reset GPIO pin high");
                writer.WriteLine("        SET_RESETB_HIGH;");
                writer.WriteLine("    }");
                writer.WriteLine("    else if (state == LOW)");
                writer.WriteLine("    {");
                writer.WriteLine("        // Set the reset GPIO pin low");
                writer.WriteLine("        SET_RESETB_LOW;");
                writer.WriteLine("    }");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : set_drven_pin");
                writer.WriteLine("// Description     : Sets the state of the Drive Enable pin (HIGH or LOW)");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : int state");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void set_drven_pin(int state)");
                writer.WriteLine("{");
                // As in set_reset_pin, a state other than HIGH or LOW falls through both tests and
                // does nothing to the drive enable pin.
                writer.WriteLine("    if (state == HIGH)");
                writer.WriteLine("    {");
                writer.WriteLine("        // Set the drive enable GPIO pin high");
                writer.WriteLine("        SET_DRVEN_HIGH;");
                writer.WriteLine("    }");
                writer.WriteLine("    else if (state == LOW)");
                writer.WriteLine("    {");
                writer.WriteLine("        // Set the drive enable GPIO pin low");
                writer.WriteLine("        SET_DRVEN_LOW;");
                writer.WriteLine("    }");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : PWM_1MHz");
                writer.WriteLine("// Description     : Initialize the 1MHz PWM signal");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("void PWM_1MHz(void)");
                writer.WriteLine("{");
                writer.WriteLine("    // Add code to initialize the 1MHz PWM signal");
                writer.WriteLine("}");
                writer.WriteLine("");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                writer.WriteLine("// Function name   : PORTA_IRQHandler");
                writer.WriteLine("// Description     : This interrupt is enabled when MC33816 IRQB pin is low");
                writer.WriteLine("// Return type     : void");
                writer.WriteLine("// Argument        : void");
                writer.WriteLine("///////////////////////////////////////////////////////////////////////////////////////////////////////////");
                // The handler name and its trailing IRQB comment are emitted as literal text. The
                // template sets flag_IRQB to 1 only when the status value equals PTA3.
                writer.WriteLine("void PORTA_IRQHandler(void) //IRQB");
                writer.WriteLine("{");
                writer.WriteLine("    char ISF_status = 0; // Add code to get interrupt status");
                writer.WriteLine("");
                writer.WriteLine("    // Off_sequence(); Optional since MC33816 will shutdown output by itself");
                writer.WriteLine("");
                // The test is an exact equality, so a status that holds PTA3 together with other
                // bits does not match, and flag_IRQB is left unchanged.
                writer.WriteLine("    if (ISF_status == PTA3)");
                writer.WriteLine("    {");
                writer.WriteLine("        flag_IRQB = 1;");
                writer.WriteLine("");
                writer.WriteLine("        // Add code to clear interrupt");
                writer.WriteLine("    }");
                writer.WriteLine("}");
            }
        }

        #endregion
    }
}
