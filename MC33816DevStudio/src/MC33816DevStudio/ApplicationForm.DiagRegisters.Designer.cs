#define NOT_CUSTOM_CODE_PROJECT

namespace MC33816DevStudio
{
    using System;
    using System.Windows.Forms;

    using FastColoredTextBoxNS;

    using MC33816DevStudio.Properties;

    using Ookii.Dialogs; // Folder Selection Dialog

    public partial class ApplicationForm : Form
    {
        #region Initialization of diag registers
        /// <summary>
        /// Gives every bit of each diagnostic register editor a caption and disables the bits that
        /// carry no field. It assigns properties on the editor controls, so it has to run after
        /// those controls exist. Every register here has sixteen bits, Bit00Label through
        /// Bit15Label, and each one is set.
        /// </summary>
        private void InitializeDiagRegisterControls()
        {
            // Each label is built as several text lines. The first line is always the bit number
            // in decimal and must match the property name, for example Bit09Label starts with "9".
            // Later lines hold the field caption, one word per line.
            string newLine = Environment.NewLine;
            // These caption strings are read once here and reused in every label below. A dash
            // label marks a bit inside a multi-bit field that is neither its first nor its last
            // bit and does not carry the field name.
            string cstrDashes = ApplicationForm.cstrDashes;
            // The right-arrow label marks the lowest bit of a multi-bit field.
            string cstrRightArrow = ApplicationForm.cstrRightArrow;
            // The left-arrow label marks the highest bit of a multi-bit field. A field therefore
            // runs from a right-arrow bit up to the next left-arrow bit. Its name sits on one of
            // the bits in between.
            string cstrLeftArrow = ApplicationForm.cstrLeftArrow;

            // Low-side output 1, diag config 1. This register has three fields: bits 0 to 6 (seven
            // bits), bits 7 to 12 (six bits) and bit 13 (one bit). Bits 14 and 15 are unused.
            diag_ls1_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls1_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            // The field name goes on an inner bit because bits 0 and 6 are taken by the arrows.
            // Moving the name to another inner bit only changes the display, as long as the arrows
            // stay on the end bits.
            diag_ls1_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls1_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            // The second field starts on the bit right after the first field's left arrow, so
            // there is no gap between fields. Widening one field means moving the other field's
            // arrow as well.
            diag_ls1_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls1_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls1_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls1_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            // A one-bit field has no arrows or dashes. Its name sits directly under the bit
            // number.
            diag_ls1_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            // The bits labelled "x" are exactly the ones passed to DisableBits below.
            diag_ls1_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls1_diag_config1.Bit15Label = "15" + newLine + "x";
            // The two arguments are the first and last bit labelled "x". If a field grows into bit
            // 14, both its label and this range have to change together.
            diag_ls1_diag_config1.DisableBits(14, 15);

            // Low-side output 1, diag config 2. It holds one four-bit field, bits 0 to 3, with its
            // name on bit 1.
            diag_ls1_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls1_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls1_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls1_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls1_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls1_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls1_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls1_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls1_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls1_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls1_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls1_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls1_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls1_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls1_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls1_diag_config2.Bit15Label = "15" + newLine + "x";
            // Twelve bits, 4 to 15, carry no field in this register.
            diag_ls1_diag_config2.DisableBits(4, 15);

            // Output config, bit 0. This is a lone bit: the field that follows starts with the
            // right arrow on bit 1, so the dash line inside this label does not join bit 0 to that
            // field. The label ends with two line breaks, so it is taller than the other labels in
            // this register.
            diag_ls1_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            // Bits 1 to 4 form one four-bit field. Its name spans several lines on bit 2.
            diag_ls1_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls1_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls1_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls1_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls1_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls1_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls1_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls1_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls1_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls1_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls1_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls1_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls1_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls1_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls1_output_config.Bit15Label = "15" + newLine + "x";
            // Bits 5 to 15 are unused. The disabled range starts right after the left arrow on bit
            // 4.
            diag_ls1_output_config.DisableBits(5, 15);

            // Low-side output 2, diag config 1. It repeats the output 1 layout bit for bit: bits 0
            // to 6, 7 to 12 and 13, with 14 and 15 unused. A change to one output's layout has to
            // be copied to every low-side output.
            diag_ls2_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls2_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls2_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_ls2_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls2_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls2_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls2_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_ls2_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_ls2_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls2_diag_config1.Bit15Label = "15" + newLine + "x";
            diag_ls2_diag_config1.DisableBits(14, 15);

            // Low-side output 2, diag config 2. Same as output 1: one field in bits 0 to 3, with 4
            // to 15 unused.
            diag_ls2_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls2_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls2_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls2_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls2_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls2_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls2_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls2_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls2_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls2_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls2_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls2_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls2_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls2_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls2_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls2_diag_config2.Bit15Label = "15" + newLine + "x";
            diag_ls2_diag_config2.DisableBits(4, 15);

            // Low-side output 2, output config. Same as output 1: lone bit 0, field 1 to 4, with 5
            // to 15 unused.
            diag_ls2_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls2_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls2_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls2_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls2_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls2_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls2_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls2_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls2_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls2_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls2_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls2_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls2_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls2_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls2_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls2_output_config.Bit15Label = "15" + newLine + "x";
            diag_ls2_output_config.DisableBits(5, 15);

            // Low-side output 3, diag config 1. Same three fields as outputs 1 and 2.
            diag_ls3_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls3_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls3_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_ls3_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls3_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls3_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls3_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_ls3_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_ls3_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls3_diag_config1.Bit15Label = "15" + newLine + "x";
            diag_ls3_diag_config1.DisableBits(14, 15);

            // Low-side output 3, diag config 2. Same single four-bit field as the other low-side
            // outputs.
            diag_ls3_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls3_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls3_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls3_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls3_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls3_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls3_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls3_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls3_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls3_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls3_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls3_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls3_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls3_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls3_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls3_diag_config2.Bit15Label = "15" + newLine + "x";
            diag_ls3_diag_config2.DisableBits(4, 15);

            // Low-side output 3, output config. Same layout as the other low-side output configs.
            diag_ls3_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls3_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls3_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls3_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls3_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls3_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls3_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls3_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls3_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls3_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls3_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls3_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls3_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls3_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls3_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls3_output_config.Bit15Label = "15" + newLine + "x";
            diag_ls3_output_config.DisableBits(5, 15);

            // Low-side output 4, diag config 1. Same three fields as the other low-side outputs.
            diag_ls4_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls4_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls4_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_ls4_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls4_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls4_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls4_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_ls4_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_ls4_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls4_diag_config1.Bit15Label = "15" + newLine + "x";
            diag_ls4_diag_config1.DisableBits(14, 15);

            // Low-side output 4, diag config 2. Same single four-bit field.
            diag_ls4_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls4_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls4_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls4_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls4_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls4_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls4_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls4_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls4_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls4_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls4_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls4_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls4_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls4_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls4_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls4_diag_config2.Bit15Label = "15" + newLine + "x";
            diag_ls4_diag_config2.DisableBits(4, 15);

            // Low-side output 4, output config. Same layout as the other low-side output configs.
            diag_ls4_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls4_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls4_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls4_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls4_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls4_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls4_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls4_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls4_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls4_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls4_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls4_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls4_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls4_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls4_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls4_output_config.Bit15Label = "15" + newLine + "x";
            diag_ls4_output_config.DisableBits(5, 15);

            // Low-side output 5, diag config 1. Same three fields as the other low-side outputs.
            diag_ls5_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls5_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls5_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_ls5_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls5_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls5_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls5_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_ls5_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_ls5_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls5_diag_config1.Bit15Label = "15" + newLine + "x";
            diag_ls5_diag_config1.DisableBits(14, 15);

            // Low-side output 5, diag config 2. Same single four-bit field.
            diag_ls5_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls5_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls5_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls5_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls5_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls5_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls5_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls5_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls5_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls5_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls5_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls5_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls5_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls5_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls5_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls5_diag_config2.Bit15Label = "15" + newLine + "x";
            diag_ls5_diag_config2.DisableBits(4, 15);

            // Low-side output 5, output config. Same layout as the other low-side output configs.
            diag_ls5_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls5_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls5_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls5_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls5_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls5_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls5_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls5_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls5_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls5_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls5_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls5_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls5_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls5_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls5_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls5_output_config.Bit15Label = "15" + newLine + "x";
            diag_ls5_output_config.DisableBits(5, 15);

            // Low-side output 6, diag config 1. Same three fields as the other low-side outputs.
            diag_ls6_diag_config1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls6_diag_config1.Bit01Label = "1" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_ls6_diag_config1.Bit04Label = "4" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit05Label = "5" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_ls6_diag_config1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_ls6_diag_config1.Bit08Label = "8" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_ls6_diag_config1.Bit10Label = "10" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit11Label = "11" + newLine + cstrDashes;
            diag_ls6_diag_config1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_ls6_diag_config1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_ls6_diag_config1.Bit14Label = "14" + newLine + "x";
            diag_ls6_diag_config1.Bit15Label = "15" + newLine + "x";
            diag_ls6_diag_config1.DisableBits(14, 15);

            // Low-side output 6, diag config 2. Same single four-bit field.
            diag_ls6_diag_config2.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_ls6_diag_config2.Bit01Label = "1" + newLine + "Error" + newLine + "table";
            diag_ls6_diag_config2.Bit02Label = "2" + newLine + cstrDashes;
            diag_ls6_diag_config2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_ls6_diag_config2.Bit04Label = "4" + newLine + "x";
            diag_ls6_diag_config2.Bit05Label = "5" + newLine + "x";
            diag_ls6_diag_config2.Bit06Label = "6" + newLine + "x";
            diag_ls6_diag_config2.Bit07Label = "7" + newLine + "x";
            diag_ls6_diag_config2.Bit08Label = "8" + newLine + "x";
            diag_ls6_diag_config2.Bit09Label = "9" + newLine + "x";
            diag_ls6_diag_config2.Bit10Label = "10" + newLine + "x";
            diag_ls6_diag_config2.Bit11Label = "11" + newLine + "x";
            diag_ls6_diag_config2.Bit12Label = "12" + newLine + "x";
            diag_ls6_diag_config2.Bit13Label = "13" + newLine + "x";
            diag_ls6_diag_config2.Bit14Label = "14" + newLine + "x";
            diag_ls6_diag_config2.Bit15Label = "15" + newLine + "x";
            diag_ls6_diag_config2.DisableBits(4, 15);

            // Low-side output 6, output config. Same layout as the other low-side output configs.
            diag_ls6_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls6_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls6_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls6_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls6_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls6_output_config.Bit05Label = "5" + newLine + "x";
            diag_ls6_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls6_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls6_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls6_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls6_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls6_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls6_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls6_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls6_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls6_output_config.Bit15Label = "15" + newLine + "x";
            diag_ls6_output_config.DisableBits(5, 15);

            // Low-side output 7 only has an output config register here, with no diag config 1 or
            // 2 editor. This matches the error tables below, where Ls7 gets a single cmd bit and
            // no Vds bit.
            diag_ls7_output_config.Bit00Label = "0" + newLine
                               + "inv" + newLine
                               + "normal" + newLine
                               + cstrDashes + newLine
                               + newLine;
            diag_ls7_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_ls7_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                   + "to" + newLine
                                   + "gauge";
            diag_ls7_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_ls7_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_ls7_output_config.Bit05Label = "5" + newLine + "x";
            // The same range, 5 to 15, as every other low-side output config.
            diag_ls7_output_config.DisableBits(5, 15);

            // Bits 6 to 15 still get their "x" labels, so all sixteen labels are set for this
            // editor as for the others.
            diag_ls7_output_config.Bit06Label = "6" + newLine + "x";
            diag_ls7_output_config.Bit07Label = "7" + newLine + "x";
            diag_ls7_output_config.Bit08Label = "8" + newLine + "x";
            diag_ls7_output_config.Bit09Label = "9" + newLine + "x";
            diag_ls7_output_config.Bit10Label = "10" + newLine + "x";
            diag_ls7_output_config.Bit11Label = "11" + newLine + "x";
            diag_ls7_output_config.Bit12Label = "12" + newLine + "x";
            diag_ls7_output_config.Bit13Label = "13" + newLine + "x";
            diag_ls7_output_config.Bit14Label = "14" + newLine + "x";
            diag_ls7_output_config.Bit15Label = "15" + newLine + "x";

            // Register DIAG_HS1_DIAG_CONFIG_1
            //--------------------------------
            diag_hs1_diag_config_1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_hs1_diag_config_1.Bit01Label = "1" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_hs1_diag_config_1.Bit04Label = "4" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit05Label = "5" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_hs1_diag_config_1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_hs1_diag_config_1.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_hs1_diag_config_1.Bit10Label = "10" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit11Label = "11" + newLine + cstrDashes;
            diag_hs1_diag_config_1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_hs1_diag_config_1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_hs1_diag_config_1.Bit14Label = "14" + newLine + "x";
            diag_hs1_diag_config_1.Bit15Label = "15" + newLine + "x";
            // High-side diag config 1 uses the same three fields as the low-side config 1
            // registers: bits 0 to 6, 7 to 12 and 13. The same two top bits are disabled.
            diag_hs1_diag_config_1.DisableBits(14, 15);

            // Register DIAG_HS1_DIAG_CONFIG_2
            //--------------------------------
            diag_hs1_diag_config_2.Bit00Label = "0" + newLine + cstrRightArrow;
            // Unlike the low side, this register holds two error-table fields, so each name
            // carries a suffix, vds here, to tell them apart.
            diag_hs1_diag_config_2.Bit01Label = "1" + newLine + "Error" + newLine + "table" + newLine + "vds";
            diag_hs1_diag_config_2.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs1_diag_config_2.Bit03Label = "3" + newLine + cstrLeftArrow;
            // The second four-bit field, bits 4 to 7, starts on the bit right after the first
            // field ends on bit 3.
            diag_hs1_diag_config_2.Bit04Label = "4" + newLine + cstrRightArrow;
            diag_hs1_diag_config_2.Bit05Label = "5" + newLine + "Error" + newLine + "table" + newLine + "src";
            diag_hs1_diag_config_2.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs1_diag_config_2.Bit07Label = "7" + newLine + cstrLeftArrow;
            diag_hs1_diag_config_2.Bit08Label = "8" + newLine + "x";
            diag_hs1_diag_config_2.Bit09Label = "9" + newLine + "x";
            diag_hs1_diag_config_2.Bit10Label = "10" + newLine + "x";
            diag_hs1_diag_config_2.Bit11Label = "11" + newLine + "x";
            diag_hs1_diag_config_2.Bit12Label = "12" + newLine + "x";
            diag_hs1_diag_config_2.Bit13Label = "13" + newLine + "x";
            diag_hs1_diag_config_2.Bit14Label = "14" + newLine + "x";
            diag_hs1_diag_config_2.Bit15Label = "15" + newLine + "x";
            // Only eight bits are unused here, compared with twelve in the low-side config 2,
            // because of the second field.
            diag_hs1_diag_config_2.DisableBits(8, 15);

            // Register DIAG_HS1_OUTPUT_CONFIG
            //--------------------------------
            diag_hs1_output_config.Bit00Label = "0" + newLine
                              + "inv" + newLine
                              + "normal" + newLine
                              + cstrDashes + newLine
                              + newLine;
            // Bits 0 to 4 match the low-side output config: lone bit 0, then a four-bit field on
            // bits 1 to 4.
            diag_hs1_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_hs1_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                  + "to" + newLine
                                  + "gauge";
            diag_hs1_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_hs1_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            // High-side output configs add a five-bit field on bits 5 to 9, with its name on bit
            // 7, the middle bit. Worked check: the right arrow on bit 5, dashes on bits 6 and 8,
            // and the left arrow on bit 9 give 5 bits.
            diag_hs1_output_config.Bit05Label = "5" + newLine + cstrRightArrow;
            diag_hs1_output_config.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs1_output_config.Bit07Label = "7" + newLine + "dead" + newLine + "time";
            diag_hs1_output_config.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs1_output_config.Bit09Label = "9" + newLine + cstrLeftArrow;
            diag_hs1_output_config.Bit10Label = "10" + newLine + "x";
            diag_hs1_output_config.Bit11Label = "11" + newLine + "x";
            diag_hs1_output_config.Bit12Label = "12" + newLine + "x";
            diag_hs1_output_config.Bit13Label = "13" + newLine + "x";
            diag_hs1_output_config.Bit14Label = "14" + newLine + "x";
            diag_hs1_output_config.Bit15Label = "15" + newLine + "x";
            // Six bits, 10 to 15, are unused. The range starts right after the dead-time field
            // ends on bit 9.
            diag_hs1_output_config.DisableBits(10, 15);

            // Register DIAG_HS2_DIAG_CONFIG_1
            //--------------------------------
            diag_hs2_diag_config_1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_hs2_diag_config_1.Bit01Label = "1" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_hs2_diag_config_1.Bit04Label = "4" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit05Label = "5" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_hs2_diag_config_1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_hs2_diag_config_1.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_hs2_diag_config_1.Bit10Label = "10" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit11Label = "11" + newLine + cstrDashes;
            diag_hs2_diag_config_1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_hs2_diag_config_1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_hs2_diag_config_1.Bit14Label = "14" + newLine + "x";
            diag_hs2_diag_config_1.Bit15Label = "15" + newLine + "x";
            // High-side output 2 keeps the same fields and disabled range as output 1 in config 1.
            diag_hs2_diag_config_1.DisableBits(14, 15);

            // Register DIAG_HS2_DIAG_CONFIG_2
            //--------------------------------
            diag_hs2_diag_config_2.Bit00Label = "0" + newLine + cstrRightArrow;
            // The same two error-table fields as output 1: vds on bits 0 to 3 and src on bits 4 to
            // 7.
            diag_hs2_diag_config_2.Bit01Label = "1" + newLine + "Error" + newLine + "table" + newLine + "vds";
            diag_hs2_diag_config_2.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs2_diag_config_2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_hs2_diag_config_2.Bit04Label = "4" + newLine + cstrRightArrow;
            diag_hs2_diag_config_2.Bit05Label = "5" + newLine + "Error" + newLine + "table" + newLine + "src";
            diag_hs2_diag_config_2.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs2_diag_config_2.Bit07Label = "7" + newLine + cstrLeftArrow;
            diag_hs2_diag_config_2.Bit08Label = "8" + newLine + "x";
            diag_hs2_diag_config_2.Bit09Label = "9" + newLine + "x";
            diag_hs2_diag_config_2.Bit10Label = "10" + newLine + "x";
            diag_hs2_diag_config_2.Bit11Label = "11" + newLine + "x";
            diag_hs2_diag_config_2.Bit12Label = "12" + newLine + "x";
            diag_hs2_diag_config_2.Bit13Label = "13" + newLine + "x";
            diag_hs2_diag_config_2.Bit14Label = "14" + newLine + "x";
            diag_hs2_diag_config_2.Bit15Label = "15" + newLine + "x";
            // Bits 8 to 15 are unused, as for every high-side config 2.
            diag_hs2_diag_config_2.DisableBits(8, 15);

            // Register DIAG_HS2_OUTPUT_CONFIG
            //--------------------------------
            diag_hs2_output_config.Bit00Label = "0" + newLine
                              + "inv" + newLine
                              + "normal" + newLine
                              + cstrDashes + newLine
                              + newLine;
            // Same output-config layout as high-side output 1, including the dead-time field on
            // bits 5 to 9.
            diag_hs2_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_hs2_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                  + "to" + newLine
                                  + "gauge";
            diag_hs2_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_hs2_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_hs2_output_config.Bit05Label = "5" + newLine + cstrRightArrow;
            diag_hs2_output_config.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs2_output_config.Bit07Label = "7" + newLine + "dead" + newLine + "time";
            diag_hs2_output_config.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs2_output_config.Bit09Label = "9" + newLine + cstrLeftArrow;
            diag_hs2_output_config.Bit10Label = "10" + newLine + "x";
            diag_hs2_output_config.Bit11Label = "11" + newLine + "x";
            diag_hs2_output_config.Bit12Label = "12" + newLine + "x";
            diag_hs2_output_config.Bit13Label = "13" + newLine + "x";
            diag_hs2_output_config.Bit14Label = "14" + newLine + "x";
            diag_hs2_output_config.Bit15Label = "15" + newLine + "x";
            // Bits 10 to 15 are unused, as for every high-side output config.
            diag_hs2_output_config.DisableBits(10, 15);

            // Register DIAG_HS3_DIAG_CONFIG_1
            //--------------------------------
            diag_hs3_diag_config_1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_hs3_diag_config_1.Bit01Label = "1" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_hs3_diag_config_1.Bit04Label = "4" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit05Label = "5" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_hs3_diag_config_1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_hs3_diag_config_1.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_hs3_diag_config_1.Bit10Label = "10" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit11Label = "11" + newLine + cstrDashes;
            diag_hs3_diag_config_1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_hs3_diag_config_1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_hs3_diag_config_1.Bit14Label = "14" + newLine + "x";
            diag_hs3_diag_config_1.Bit15Label = "15" + newLine + "x";
            // High-side output 3 keeps the shared config 1 layout and disabled range.
            diag_hs3_diag_config_1.DisableBits(14, 15);

            // Register DIAG_HS3_DIAG_CONFIG_2
            //--------------------------------
            diag_hs3_diag_config_2.Bit00Label = "0" + newLine + cstrRightArrow;
            // The same vds and src fields as the other high-side config 2 registers.
            diag_hs3_diag_config_2.Bit01Label = "1" + newLine + "Error" + newLine + "table" + newLine + "vds";
            diag_hs3_diag_config_2.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs3_diag_config_2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_hs3_diag_config_2.Bit04Label = "4" + newLine + cstrRightArrow;
            diag_hs3_diag_config_2.Bit05Label = "5" + newLine + "Error" + newLine + "table" + newLine + "src";
            diag_hs3_diag_config_2.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs3_diag_config_2.Bit07Label = "7" + newLine + cstrLeftArrow;
            diag_hs3_diag_config_2.Bit08Label = "8" + newLine + "x";
            diag_hs3_diag_config_2.Bit09Label = "9" + newLine + "x";
            diag_hs3_diag_config_2.Bit10Label = "10" + newLine + "x";
            diag_hs3_diag_config_2.Bit11Label = "11" + newLine + "x";
            diag_hs3_diag_config_2.Bit12Label = "12" + newLine + "x";
            diag_hs3_diag_config_2.Bit13Label = "13" + newLine + "x";
            diag_hs3_diag_config_2.Bit14Label = "14" + newLine + "x";
            diag_hs3_diag_config_2.Bit15Label = "15" + newLine + "x";
            // Bits 8 to 15 are unused.
            diag_hs3_diag_config_2.DisableBits(8, 15);

            // Register DIAG_HS3_OUTPUT_CONFIG
            //--------------------------------
            diag_hs3_output_config.Bit00Label = "0" + newLine
                              + "inv" + newLine
                              + "normal" + newLine
                              + cstrDashes + newLine
                              + newLine;
            // Same output-config layout as the other high-side outputs.
            diag_hs3_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_hs3_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                  + "to" + newLine
                                  + "gauge";
            diag_hs3_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_hs3_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_hs3_output_config.Bit05Label = "5" + newLine + cstrRightArrow;
            diag_hs3_output_config.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs3_output_config.Bit07Label = "7" + newLine + "dead" + newLine + "time";
            diag_hs3_output_config.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs3_output_config.Bit09Label = "9" + newLine + cstrLeftArrow;
            diag_hs3_output_config.Bit10Label = "10" + newLine + "x";
            diag_hs3_output_config.Bit11Label = "11" + newLine + "x";
            diag_hs3_output_config.Bit12Label = "12" + newLine + "x";
            diag_hs3_output_config.Bit13Label = "13" + newLine + "x";
            diag_hs3_output_config.Bit14Label = "14" + newLine + "x";
            diag_hs3_output_config.Bit15Label = "15" + newLine + "x";
            // Bits 10 to 15 are unused.
            diag_hs3_output_config.DisableBits(10, 15);

            // Register DIAG_HS4_DIAG_CONFIG_1
            //--------------------------------
            diag_hs4_diag_config_1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_hs4_diag_config_1.Bit01Label = "1" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_hs4_diag_config_1.Bit04Label = "4" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit05Label = "5" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_hs4_diag_config_1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_hs4_diag_config_1.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_hs4_diag_config_1.Bit10Label = "10" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit11Label = "11" + newLine + cstrDashes;
            diag_hs4_diag_config_1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_hs4_diag_config_1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_hs4_diag_config_1.Bit14Label = "14" + newLine + "x";
            diag_hs4_diag_config_1.Bit15Label = "15" + newLine + "x";
            // High-side output 4 keeps the shared config 1 layout and disabled range.
            diag_hs4_diag_config_1.DisableBits(14, 15);

            // Register DIAG_HS4_DIAG_CONFIG_2
            //--------------------------------
            diag_hs4_diag_config_2.Bit00Label = "0" + newLine + cstrRightArrow;
            // The same vds and src fields as the other high-side config 2 registers.
            diag_hs4_diag_config_2.Bit01Label = "1" + newLine + "Error" + newLine + "table" + newLine + "vds";
            diag_hs4_diag_config_2.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs4_diag_config_2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_hs4_diag_config_2.Bit04Label = "4" + newLine + cstrRightArrow;
            diag_hs4_diag_config_2.Bit05Label = "5" + newLine + "Error" + newLine + "table" + newLine + "src";
            diag_hs4_diag_config_2.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs4_diag_config_2.Bit07Label = "7" + newLine + cstrLeftArrow;
            diag_hs4_diag_config_2.Bit08Label = "8" + newLine + "x";
            diag_hs4_diag_config_2.Bit09Label = "9" + newLine + "x";
            diag_hs4_diag_config_2.Bit10Label = "10" + newLine + "x";
            diag_hs4_diag_config_2.Bit11Label = "11" + newLine + "x";
            diag_hs4_diag_config_2.Bit12Label = "12" + newLine + "x";
            diag_hs4_diag_config_2.Bit13Label = "13" + newLine + "x";
            diag_hs4_diag_config_2.Bit14Label = "14" + newLine + "x";
            diag_hs4_diag_config_2.Bit15Label = "15" + newLine + "x";
            // Bits 8 to 15 are unused.
            diag_hs4_diag_config_2.DisableBits(8, 15);

            // Register DIAG_HS4_OUTPUT_CONFIG
            //--------------------------------
            diag_hs4_output_config.Bit00Label = "0" + newLine
                              + "inv" + newLine
                              + "normal" + newLine
                              + cstrDashes + newLine
                              + newLine;
            // Same output-config layout as the other high-side outputs.
            diag_hs4_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_hs4_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                  + "to" + newLine
                                  + "gauge";
            diag_hs4_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_hs4_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_hs4_output_config.Bit05Label = "5" + newLine + cstrRightArrow;
            diag_hs4_output_config.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs4_output_config.Bit07Label = "7" + newLine + "dead" + newLine + "time";
            diag_hs4_output_config.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs4_output_config.Bit09Label = "9" + newLine + cstrLeftArrow;
            diag_hs4_output_config.Bit10Label = "10" + newLine + "x";
            diag_hs4_output_config.Bit11Label = "11" + newLine + "x";
            diag_hs4_output_config.Bit12Label = "12" + newLine + "x";
            diag_hs4_output_config.Bit13Label = "13" + newLine + "x";
            diag_hs4_output_config.Bit14Label = "14" + newLine + "x";
            diag_hs4_output_config.Bit15Label = "15" + newLine + "x";
            // Bits 10 to 15 are unused.
            diag_hs4_output_config.DisableBits(10, 15);

            // Register DIAG_HS5_DIAG_CONFIG_1
            //--------------------------------
            diag_hs5_diag_config_1.Bit00Label = "0" + newLine + cstrRightArrow;
            diag_hs5_diag_config_1.Bit01Label = "1" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit03Label = "3" + newLine + "Disable" + newLine + "window" + newLine + "counting";
            diag_hs5_diag_config_1.Bit04Label = "4" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit05Label = "5" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit06Label = "6" + newLine + cstrLeftArrow;
            diag_hs5_diag_config_1.Bit07Label = "7" + newLine + cstrRightArrow;
            diag_hs5_diag_config_1.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit09Label = "9" + newLine + "Filter" + newLine + "length";
            diag_hs5_diag_config_1.Bit10Label = "10" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit11Label = "11" + newLine + cstrDashes;
            diag_hs5_diag_config_1.Bit12Label = "12" + newLine + cstrLeftArrow;
            diag_hs5_diag_config_1.Bit13Label = "13" + newLine + "Filter" + newLine + "type";
            diag_hs5_diag_config_1.Bit14Label = "14" + newLine + "x";
            diag_hs5_diag_config_1.Bit15Label = "15" + newLine + "x";
            // High-side output 5 keeps the shared config 1 layout and disabled range.
            diag_hs5_diag_config_1.DisableBits(14, 15);

            // Register DIAG_HS5_DIAG_CONFIG_2
            //--------------------------------
            diag_hs5_diag_config_2.Bit00Label = "0" + newLine + cstrRightArrow;
            // The same vds and src fields as the other high-side config 2 registers.
            diag_hs5_diag_config_2.Bit01Label = "1" + newLine + "Error" + newLine + "table" + newLine + "vds";
            diag_hs5_diag_config_2.Bit02Label = "2" + newLine + cstrDashes;
            diag_hs5_diag_config_2.Bit03Label = "3" + newLine + cstrLeftArrow;
            diag_hs5_diag_config_2.Bit04Label = "4" + newLine + cstrRightArrow;
            diag_hs5_diag_config_2.Bit05Label = "5" + newLine + "Error" + newLine + "table" + newLine + "src";
            diag_hs5_diag_config_2.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs5_diag_config_2.Bit07Label = "7" + newLine + cstrLeftArrow;
            diag_hs5_diag_config_2.Bit08Label = "8" + newLine + "x";
            diag_hs5_diag_config_2.Bit09Label = "9" + newLine + "x";
            diag_hs5_diag_config_2.Bit10Label = "10" + newLine + "x";
            diag_hs5_diag_config_2.Bit11Label = "11" + newLine + "x";
            diag_hs5_diag_config_2.Bit12Label = "12" + newLine + "x";
            diag_hs5_diag_config_2.Bit13Label = "13" + newLine + "x";
            diag_hs5_diag_config_2.Bit14Label = "14" + newLine + "x";
            diag_hs5_diag_config_2.Bit15Label = "15" + newLine + "x";
            // Bits 8 to 15 are unused.
            diag_hs5_diag_config_2.DisableBits(8, 15);

            // Register DIAG_HS5_OUTPUT_CONFIG
            //--------------------------------
            diag_hs5_output_config.Bit00Label = "0" + newLine
                              + "inv" + newLine
                              + "normal" + newLine
                              + cstrDashes + newLine
                              + newLine;
            // Same output-config layout as the other high-side outputs.
            diag_hs5_output_config.Bit01Label = "1" + newLine + cstrRightArrow;
            diag_hs5_output_config.Bit02Label = "2" + newLine + "output" + newLine + "routing" + newLine
                                  + "to" + newLine
                                  + "gauge";
            diag_hs5_output_config.Bit03Label = "3" + newLine + cstrDashes;
            diag_hs5_output_config.Bit04Label = "4" + newLine + cstrLeftArrow;
            diag_hs5_output_config.Bit05Label = "5" + newLine + cstrRightArrow;
            diag_hs5_output_config.Bit06Label = "6" + newLine + cstrDashes;
            diag_hs5_output_config.Bit07Label = "7" + newLine + "dead" + newLine + "time";
            diag_hs5_output_config.Bit08Label = "8" + newLine + cstrDashes;
            diag_hs5_output_config.Bit09Label = "9" + newLine + cstrLeftArrow;
            diag_hs5_output_config.Bit10Label = "10" + newLine + "x";
            diag_hs5_output_config.Bit11Label = "11" + newLine + "x";
            diag_hs5_output_config.Bit12Label = "12" + newLine + "x";
            diag_hs5_output_config.Bit13Label = "13" + newLine + "x";
            diag_hs5_output_config.Bit14Label = "14" + newLine + "x";
            diag_hs5_output_config.Bit15Label = "15" + newLine + "x";
            // Bits 10 to 15 are unused.
            diag_hs5_output_config.DisableBits(10, 15);

            // Register DIAG_ERR_SEQ0_CH1_PART_1
            //--------------------------------
            diag_err_seq0ch1_part1.Bit00Label = "0" + newLine + "Vds" + newLine + "Hs1";
            diag_err_seq0ch1_part1.Bit01Label = "1" + newLine + "Vsrc" + newLine + "Hs1";
            diag_err_seq0ch1_part1.Bit02Label = "2" + newLine + "cmd" + newLine + "Hs1";
            diag_err_seq0ch1_part1.Bit03Label = "3" + newLine + "Vds" + newLine + "Hs2";
            diag_err_seq0ch1_part1.Bit04Label = "4" + newLine + "Vsrc" + newLine + "Hs2";
            diag_err_seq0ch1_part1.Bit05Label = "5" + newLine + "cmd" + newLine + "Hs2";
            diag_err_seq0ch1_part1.Bit06Label = "6" + newLine + "Vds" + newLine + "Hs3";
            diag_err_seq0ch1_part1.Bit07Label = "7" + newLine + "Vsrc" + newLine + "Hs3";
            diag_err_seq0ch1_part1.Bit08Label = "8" + newLine + "cmd" + newLine + "Hs3";
            diag_err_seq0ch1_part1.Bit09Label = "9" + newLine + "Vds" + newLine + "Hs4";
            diag_err_seq0ch1_part1.Bit10Label = "10" + newLine + "Vsrc" + newLine + "Hs4";
            diag_err_seq0ch1_part1.Bit11Label = "11" + newLine + "cmd" + newLine + "Hs4";
            diag_err_seq0ch1_part1.Bit12Label = "12" + newLine + "Vds" + newLine + "Hs5";
            diag_err_seq0ch1_part1.Bit13Label = "13" + newLine + "Vsrc" + newLine + "Hs5";
            diag_err_seq0ch1_part1.Bit14Label = "14" + newLine + "cmd" + newLine + "Hs5";
            // Low-side output 1 is split across the two parts: its first flag sits on bit 15 here
            // and its cmd flag on bit 0 of part 2. The two parts must therefore be read as one
            // table.
            diag_err_seq0ch1_part1.Bit15Label = "15" + newLine + "Vsds" + newLine + "Ls1";

            // Register DIAG_ERR_SEQ0_CH1_PART_2
            //--------------------------------
            diag_err_seq0ch1_part2.Bit00Label = "0" + newLine + "cmd" + newLine + "Ls1";
            diag_err_seq0ch1_part2.Bit01Label = "1" + newLine + "Vds" + newLine + "Ls2";
            diag_err_seq0ch1_part2.Bit02Label = "2" + newLine + "cmd" + newLine + "Ls2";
            diag_err_seq0ch1_part2.Bit03Label = "3" + newLine + "Vds" + newLine + "Ls3";
            diag_err_seq0ch1_part2.Bit04Label = "4" + newLine + "cmd" + newLine + "Ls3";
            diag_err_seq0ch1_part2.Bit05Label = "5" + newLine + "Vds" + newLine + "Ls4";
            diag_err_seq0ch1_part2.Bit06Label = "6" + newLine + "cmd" + newLine + "Ls4";
            diag_err_seq0ch1_part2.Bit07Label = "7" + newLine + "Vds" + newLine + "Ls5";
            diag_err_seq0ch1_part2.Bit08Label = "8" + newLine + "cmd" + newLine + "Ls5";
            diag_err_seq0ch1_part2.Bit09Label = "9" + newLine + "Vds" + newLine + "Ls6";
            diag_err_seq0ch1_part2.Bit10Label = "10" + newLine + "cmd" + newLine + "Ls6";
            // Ls7 has only a cmd flag, so it takes one bit, not two.
            diag_err_seq0ch1_part2.Bit11Label = "11" + newLine + "cmd" + newLine + "Ls7";
            // This flag is not tied to any output. It is the last used bit of the table.
            diag_err_seq0ch1_part2.Bit12Label = "12" + newLine + "chksys" + newLine + "missing";
            diag_err_seq0ch1_part2.Bit13Label = "13" + newLine + "x";
            diag_err_seq0ch1_part2.Bit14Label = "14" + newLine + "x";
            diag_err_seq0ch1_part2.Bit15Label = "15" + newLine + "x";
            // Only bits 13 to 15 are unused. Across both parts the table holds 29 flags: 15 for
            // the five high-side outputs, 12 for Ls1 to Ls6, 1 for Ls7 and 1 on bit 12.
            diag_err_seq0ch1_part2.DisableBits(13, 15);

            // Register DIAG_ERR_SEQ1_CH1_PART_1
            //--------------------------------
            diag_err_seq1ch1_part1.Bit00Label = "0" + newLine + "Vds" + newLine + "Hs1";
            diag_err_seq1ch1_part1.Bit01Label = "1" + newLine + "Vsrc" + newLine + "Hs1";
            diag_err_seq1ch1_part1.Bit02Label = "2" + newLine + "cmd" + newLine + "Hs1";
            diag_err_seq1ch1_part1.Bit03Label = "3" + newLine + "Vds" + newLine + "Hs2";
            diag_err_seq1ch1_part1.Bit04Label = "4" + newLine + "Vsrc" + newLine + "Hs2";
            diag_err_seq1ch1_part1.Bit05Label = "5" + newLine + "cmd" + newLine + "Hs2";
            diag_err_seq1ch1_part1.Bit06Label = "6" + newLine + "Vds" + newLine + "Hs3";
            diag_err_seq1ch1_part1.Bit07Label = "7" + newLine + "Vsrc" + newLine + "Hs3";
            diag_err_seq1ch1_part1.Bit08Label = "8" + newLine + "cmd" + newLine + "Hs3";
            diag_err_seq1ch1_part1.Bit09Label = "9" + newLine + "Vds" + newLine + "Hs4";
            diag_err_seq1ch1_part1.Bit10Label = "10" + newLine + "Vsrc" + newLine + "Hs4";
            diag_err_seq1ch1_part1.Bit11Label = "11" + newLine + "cmd" + newLine + "Hs4";
            diag_err_seq1ch1_part1.Bit12Label = "12" + newLine + "Vds" + newLine + "Hs5";
            diag_err_seq1ch1_part1.Bit13Label = "13" + newLine + "Vsrc" + newLine + "Hs5";
            diag_err_seq1ch1_part1.Bit14Label = "14" + newLine + "cmd" + newLine + "Hs5";
            diag_err_seq1ch1_part1.Bit15Label = "15" + newLine + "Vsds" + newLine + "Ls1";

            // Register DIAG_ERR_SEQ1_CH1_PART_2
            //--------------------------------
            diag_err_seq1ch1_part2.Bit00Label = "0" + newLine + "cmd" + newLine + "Ls1";
            diag_err_seq1ch1_part2.Bit01Label = "1" + newLine + "Vds" + newLine + "Ls2";
            diag_err_seq1ch1_part2.Bit02Label = "2" + newLine + "cmd" + newLine + "Ls2";
            diag_err_seq1ch1_part2.Bit03Label = "3" + newLine + "Vds" + newLine + "Ls3";
            diag_err_seq1ch1_part2.Bit04Label = "4" + newLine + "cmd" + newLine + "Ls3";
            diag_err_seq1ch1_part2.Bit05Label = "5" + newLine + "Vds" + newLine + "Ls4";
            diag_err_seq1ch1_part2.Bit06Label = "6" + newLine + "cmd" + newLine + "Ls4";
            diag_err_seq1ch1_part2.Bit07Label = "7" + newLine + "Vds" + newLine + "Ls5";
            diag_err_seq1ch1_part2.Bit08Label = "8" + newLine + "cmd" + newLine + "Ls5";
            diag_err_seq1ch1_part2.Bit09Label = "9" + newLine + "Vds" + newLine + "Ls6";
            diag_err_seq1ch1_part2.Bit10Label = "10" + newLine + "cmd" + newLine + "Ls6";
            diag_err_seq1ch1_part2.Bit11Label = "11" + newLine + "cmd" + newLine + "Ls7";
            diag_err_seq1ch1_part2.Bit12Label = "12" + newLine + "chksys" + newLine + "missing";
            diag_err_seq1ch1_part2.Bit13Label = "13" + newLine + "x";
            diag_err_seq1ch1_part2.Bit14Label = "14" + newLine + "x";
            diag_err_seq1ch1_part2.Bit15Label = "15" + newLine + "x";
            // Bits 13 to 15 are unused, as in every part 2.
            diag_err_seq1ch1_part2.DisableBits(13, 15);

            // Register DIAG_ERR_SEQ0_CH2_PART_1
            //--------------------------------
            diag_err_seq0ch2_part1.Bit00Label = "0" + newLine + "Vds" + newLine + "Hs1";
            diag_err_seq0ch2_part1.Bit01Label = "1" + newLine + "Vsrc" + newLine + "Hs1";
            diag_err_seq0ch2_part1.Bit02Label = "2" + newLine + "cmd" + newLine + "Hs1";
            diag_err_seq0ch2_part1.Bit03Label = "3" + newLine + "Vds" + newLine + "Hs2";
            diag_err_seq0ch2_part1.Bit04Label = "4" + newLine + "Vsrc" + newLine + "Hs2";
            diag_err_seq0ch2_part1.Bit05Label = "5" + newLine + "cmd" + newLine + "Hs2";
            diag_err_seq0ch2_part1.Bit06Label = "6" + newLine + "Vds" + newLine + "Hs3";
            diag_err_seq0ch2_part1.Bit07Label = "7" + newLine + "Vsrc" + newLine + "Hs3";
            diag_err_seq0ch2_part1.Bit08Label = "8" + newLine + "cmd" + newLine + "Hs3";
            diag_err_seq0ch2_part1.Bit09Label = "9" + newLine + "Vds" + newLine + "Hs4";
            diag_err_seq0ch2_part1.Bit10Label = "10" + newLine + "Vsrc" + newLine + "Hs4";
            diag_err_seq0ch2_part1.Bit11Label = "11" + newLine + "cmd" + newLine + "Hs4";
            diag_err_seq0ch2_part1.Bit12Label = "12" + newLine + "Vds" + newLine + "Hs5";
            diag_err_seq0ch2_part1.Bit13Label = "13" + newLine + "Vsrc" + newLine + "Hs5";
            diag_err_seq0ch2_part1.Bit14Label = "14" + newLine + "cmd" + newLine + "Hs5";
            diag_err_seq0ch2_part1.Bit15Label = "15" + newLine + "Vsds" + newLine + "Ls1";

            // Register DIAG_ERR_SEQ0_CH2_PART_2
            //--------------------------------
            diag_err_seq0ch2_part2.Bit00Label = "0" + newLine + "cmd" + newLine + "Ls1";
            diag_err_seq0ch2_part2.Bit01Label = "1" + newLine + "Vds" + newLine + "Ls2";
            diag_err_seq0ch2_part2.Bit02Label = "2" + newLine + "cmd" + newLine + "Ls2";
            diag_err_seq0ch2_part2.Bit03Label = "3" + newLine + "Vds" + newLine + "Ls3";
            diag_err_seq0ch2_part2.Bit04Label = "4" + newLine + "cmd" + newLine + "Ls3";
            diag_err_seq0ch2_part2.Bit05Label = "5" + newLine + "Vds" + newLine + "Ls4";
            diag_err_seq0ch2_part2.Bit06Label = "6" + newLine + "cmd" + newLine + "Ls4";
            diag_err_seq0ch2_part2.Bit07Label = "7" + newLine + "Vds" + newLine + "Ls5";
            diag_err_seq0ch2_part2.Bit08Label = "8" + newLine + "cmd" + newLine + "Ls5";
            diag_err_seq0ch2_part2.Bit09Label = "9" + newLine + "Vds" + newLine + "Ls6";
            diag_err_seq0ch2_part2.Bit10Label = "10" + newLine + "cmd" + newLine + "Ls6";
            diag_err_seq0ch2_part2.Bit11Label = "11" + newLine + "cmd" + newLine + "Ls7";
            diag_err_seq0ch2_part2.Bit12Label = "12" + newLine + "chksys" + newLine + "missing";
            diag_err_seq0ch2_part2.Bit13Label = "13" + newLine + "x";
            diag_err_seq0ch2_part2.Bit14Label = "14" + newLine + "x";
            diag_err_seq0ch2_part2.Bit15Label = "15" + newLine + "x";
            // Bits 13 to 15 are unused.
            diag_err_seq0ch2_part2.DisableBits(13, 15);

            // Register DIAG_ERR_SEQ1_CH2_PART_1
            //--------------------------------
            diag_err_seq1ch2_part1.Bit00Label = "0" + newLine + "Vds" + newLine + "Hs1";
            diag_err_seq1ch2_part1.Bit01Label = "1" + newLine + "Vsrc" + newLine + "Hs1";
            diag_err_seq1ch2_part1.Bit02Label = "2" + newLine + "cmd" + newLine + "Hs1";
            diag_err_seq1ch2_part1.Bit03Label = "3" + newLine + "Vds" + newLine + "Hs2";
            diag_err_seq1ch2_part1.Bit04Label = "4" + newLine + "Vsrc" + newLine + "Hs2";
            diag_err_seq1ch2_part1.Bit05Label = "5" + newLine + "cmd" + newLine + "Hs2";
            diag_err_seq1ch2_part1.Bit06Label = "6" + newLine + "Vds" + newLine + "Hs3";
            diag_err_seq1ch2_part1.Bit07Label = "7" + newLine + "Vsrc" + newLine + "Hs3";
            diag_err_seq1ch2_part1.Bit08Label = "8" + newLine + "cmd" + newLine + "Hs3";
            diag_err_seq1ch2_part1.Bit09Label = "9" + newLine + "Vds" + newLine + "Hs4";
            diag_err_seq1ch2_part1.Bit10Label = "10" + newLine + "Vsrc" + newLine + "Hs4";
            diag_err_seq1ch2_part1.Bit11Label = "11" + newLine + "cmd" + newLine + "Hs4";
            diag_err_seq1ch2_part1.Bit12Label = "12" + newLine + "Vds" + newLine + "Hs5";
            diag_err_seq1ch2_part1.Bit13Label = "13" + newLine + "Vsrc" + newLine + "Hs5";
            diag_err_seq1ch2_part1.Bit14Label = "14" + newLine + "cmd" + newLine + "Hs5";
            diag_err_seq1ch2_part1.Bit15Label = "15" + newLine + "Vsds" + newLine + "Ls1";

            // Register DIAG_ERR_SEQ1_CH2_PART_2
            //--------------------------------
            diag_err_seq1ch2_part2.Bit00Label = "0" + newLine + "cmd" + newLine + "Ls1";
            diag_err_seq1ch2_part2.Bit01Label = "1" + newLine + "Vds" + newLine + "Ls2";
            diag_err_seq1ch2_part2.Bit02Label = "2" + newLine + "cmd" + newLine + "Ls2";
            diag_err_seq1ch2_part2.Bit03Label = "3" + newLine + "Vds" + newLine + "Ls3";
            diag_err_seq1ch2_part2.Bit04Label = "4" + newLine + "cmd" + newLine + "Ls3";
            diag_err_seq1ch2_part2.Bit05Label = "5" + newLine + "Vds" + newLine + "Ls4";
            diag_err_seq1ch2_part2.Bit06Label = "6" + newLine + "cmd" + newLine + "Ls4";
            diag_err_seq1ch2_part2.Bit07Label = "7" + newLine + "Vds" + newLine + "Ls5";
            diag_err_seq1ch2_part2.Bit08Label = "8" + newLine + "cmd" + newLine + "Ls5";
            diag_err_seq1ch2_part2.Bit09Label = "9" + newLine + "Vds" + newLine + "Ls6";
            diag_err_seq1ch2_part2.Bit10Label = "10" + newLine + "cmd" + newLine + "Ls6";
            diag_err_seq1ch2_part2.Bit11Label = "11" + newLine + "cmd" + newLine + "Ls7";
            diag_err_seq1ch2_part2.Bit12Label = "12" + newLine + "chksys" + newLine + "missing";
            diag_err_seq1ch2_part2.Bit13Label = "13" + newLine + "x";
            diag_err_seq1ch2_part2.Bit14Label = "14" + newLine + "x";
            diag_err_seq1ch2_part2.Bit15Label = "15" + newLine + "x";
            // Bits 13 to 15 are unused.
            diag_err_seq1ch2_part2.DisableBits(13, 15);

            // Register DIAG_FW_EXTERNAL_REQUEST
            //--------------------------------
            diag_fw_external_request.Bit00Label = "0" + newLine + "Ls5" + newLine + "fw" + newLine + "en";
            diag_fw_external_request.Bit01Label = "1" + newLine + "Ls6" + newLine + "fw" + newLine + "en";
            diag_fw_external_request.Bit02Label = "2" + newLine + "Ls7" + newLine + "fw" + newLine + "en";
            diag_fw_external_request.Bit03Label = "3" + newLine + "Hs5" + newLine + "fw" + newLine + "en";
            diag_fw_external_request.Bit04Label = "4" + newLine + "Ls4" + newLine + "fw" + newLine + "en";
            diag_fw_external_request.Bit05Label = "5" + newLine + "x";
            diag_fw_external_request.Bit06Label = "6" + newLine + "x";
            diag_fw_external_request.Bit07Label = "7" + newLine + "x";
            diag_fw_external_request.Bit08Label = "8" + newLine + "x";
            diag_fw_external_request.Bit09Label = "9" + newLine + "x";
            diag_fw_external_request.Bit10Label = "10" + newLine + "x";
            diag_fw_external_request.Bit11Label = "11" + newLine + "x";
            diag_fw_external_request.Bit12Label = "12" + newLine + "x";
            diag_fw_external_request.Bit13Label = "13" + newLine + "x";
            diag_fw_external_request.Bit14Label = "14" + newLine + "x";
            diag_fw_external_request.Bit15Label = "15" + newLine + "x";
            // Bits 5 to 15 carry no request bit.
            diag_fw_external_request.DisableBits(5, 15);

            // Register DIAG_DIAGNOSIS_OPTION
            //--------------------------------
            diag_diagnosis_option.Bit00Label = "0" + newLine + "Diag" + newLine + "option" + newLine;
            diag_diagnosis_option.Bit01Label = "1" + newLine + "x";
            diag_diagnosis_option.Bit02Label = "2" + newLine + "x";
            diag_diagnosis_option.Bit03Label = "3" + newLine + "x";
            diag_diagnosis_option.Bit04Label = "4" + newLine + "x";
            diag_diagnosis_option.Bit05Label = "5" + newLine + "x";
            diag_diagnosis_option.Bit06Label = "6" + newLine + "x";
            diag_diagnosis_option.Bit07Label = "7" + newLine + "x";
            diag_diagnosis_option.Bit08Label = "8" + newLine + "x";
            diag_diagnosis_option.Bit09Label = "9" + newLine + "x";
            diag_diagnosis_option.Bit10Label = "10" + newLine + "x";
            diag_diagnosis_option.Bit11Label = "11" + newLine + "x";
            diag_diagnosis_option.Bit12Label = "12" + newLine + "x";
            diag_diagnosis_option.Bit13Label = "13" + newLine + "x";
            diag_diagnosis_option.Bit14Label = "14" + newLine + "x";
            diag_diagnosis_option.Bit15Label = "15" + newLine + "x";
            // All bits above bit 0, 1 to 15, are unused and disabled.
            diag_diagnosis_option.DisableBits(1, 15);
        }
        #endregion
    }
}
