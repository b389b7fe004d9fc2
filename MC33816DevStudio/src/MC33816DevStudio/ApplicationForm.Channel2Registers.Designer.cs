using System.Windows.Forms;
using QualaVio;

namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        #region Initialization Methods
        /// <summary>
        /// Fills the bit captions of every channel 2 register control and greys out the bits the
        /// chip does not use. Each caption starts with the bit number, then up to three lines of
        /// text joined with newLine. A field wider than one bit is drawn as cstrRightArrow on its
        /// lowest bit, cstrDashes on the bits between, the field name on one bit inside the range,
        /// and cstrLeftArrow on its highest bit. When a field's width changes, move both arrows and
        /// the DisableBits range together, or the captions will no longer match the greyed bits.
        /// </summary>
        void InitializeChannel2RegisterControls()
        {
            string newLine = System.Environment.NewLine;

            // Captions that end in newLine leave an empty last line. This keeps the text aligned
            // with the four line captions.
            ch2FlashEnable.Bit00Label = "0" + newLine +
                "chksum" + newLine +
                "failure" + newLine;
            ch2FlashEnable.Bit01Label = "1" + newLine +
                "chksum" + newLine +
                "irq" + newLine +
                "en";
            ch2FlashEnable.Bit02Label = "2" + newLine +
                "dual" + newLine +
                "uc" + newLine +
                "failure";
            ch2FlashEnable.Bit03Label = "3" + newLine +
                "enable" + newLine +
                "dual" + newLine +
                "uc";
            ch2FlashEnable.Bit04Label = "4" + newLine +
                "pre" + newLine +
                "flash" + newLine +
                "enable";
            ch2FlashEnable.Bit05Label = "5" + newLine +
                "flash" + newLine +
                "enable" + newLine;
            ch2FlashEnable.Bit06Label = "6" + newLine +
                "check" + newLine +
                "sum" + newLine +
                "disable";
            ch2FlashEnable.Bit07Label = "7" + newLine +
                "x";
            ch2FlashEnable.Bit08Label = "8" + newLine +
                "x";
            ch2FlashEnable.Bit09Label = "9" + newLine +
                "x";
            ch2FlashEnable.Bit10Label = "10" + newLine +
                "x";
            ch2FlashEnable.Bit11Label = "11" + newLine +
                "x";
            ch2FlashEnable.Bit12Label = "12" + newLine +
                "x";
            ch2FlashEnable.Bit13Label = "13" + newLine +
                "x";
            ch2FlashEnable.Bit14Label = "14" + newLine +
                "x";
            ch2FlashEnable.Bit15Label = "15" + newLine +
                "x";
            // Greys bits 7 to 15, exactly the bits captioned "x". Bit 6, checksum disable, is the
            // highest live bit, so the range must begin at 7. Starting at 6 would lock that flag.
            ch2FlashEnable.DisableBits(7, 15);

            // Two 8 bit fields share this register. Bits 0 to 7 are the control register and bits
            // 8 to 15 are the shared control register. The left arrow on bit 7 and the right arrow
            // on bit 8 mark the boundary between them.
            ch2CtrlRegSeq0.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2CtrlRegSeq0.Bit01Label = "1" + newLine + cstrDashes;
            ch2CtrlRegSeq0.Bit02Label = "2" + newLine + cstrDashes;
            ch2CtrlRegSeq0.Bit03Label = "3" + newLine +
                "Control" + newLine +
                "register" + newLine;
            ch2CtrlRegSeq0.Bit04Label = "4" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit05Label = "5" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit06Label = "6" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit07Label = "7" + newLine
                + cstrLeftArrow;
            ch2CtrlRegSeq0.Bit08Label = "8" + newLine +
                cstrRightArrow;
            ch2CtrlRegSeq0.Bit09Label = "9" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit10Label = "10" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit11Label = "11" + newLine +
                "Control" + newLine +
                "register" + newLine +
                "shared";
            ch2CtrlRegSeq0.Bit12Label = "12" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit13Label = "13" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit14Label = "14" + newLine +
                cstrDashes;
            ch2CtrlRegSeq0.Bit15Label = "15" + newLine +
                 cstrLeftArrow;

            // Same two 8 bit halves as the sequencer 0 control register above.
            ch2CtrlRegSeq1.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2CtrlRegSeq1.Bit01Label = "1" + newLine + cstrDashes;
            ch2CtrlRegSeq1.Bit02Label = "2" + newLine + cstrDashes;
            ch2CtrlRegSeq1.Bit03Label = "3" + newLine +
                "Control" + newLine +
                "register" + newLine;
            ch2CtrlRegSeq1.Bit04Label = "4" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit05Label = "5" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit06Label = "6" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit07Label = "7" + newLine + cstrLeftArrow;
            ch2CtrlRegSeq1.Bit08Label = "8" + newLine +
                cstrRightArrow;
            ch2CtrlRegSeq1.Bit09Label = "9" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit10Label = "10" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit11Label = "11" + newLine +
                "Control" + newLine +
                "register" + newLine +
                "shared";
            ch2CtrlRegSeq1.Bit12Label = "12" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit13Label = "13" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit14Label = "14" + newLine +
                cstrDashes;
            ch2CtrlRegSeq1.Bit15Label = "15" + newLine +
                cstrLeftArrow;

            // One field spans all 16 bits, so there is no greyed range.
            ch2UnlockWord.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2UnlockWord.Bit01Label = "1" + newLine + cstrDashes;
            ch2UnlockWord.Bit02Label = "2" + newLine + cstrDashes;
            ch2UnlockWord.Bit03Label = "3" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit04Label = "4" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit05Label = "5" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit06Label = "6" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit07Label = "7" + newLine +
                "Unlock" + newLine +
                "word" + newLine;
            ch2UnlockWord.Bit08Label = "8" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit09Label = "9" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit10Label = "10" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit11Label = "11" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit12Label = "12" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit13Label = "13" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit14Label = "14" + newLine +
                cstrDashes;
            ch2UnlockWord.Bit15Label = "15" + newLine +
                cstrLeftArrow;

            // Bits 0 to 5 are start1 to start6 for uc0 and bits 6 to 11 are the same six starts
            // for uc1. The start number therefore repeats with an offset of 6.
            ch2StartConfigReg.Bit00Label = "0" + newLine +
                "start1" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit01Label = "1" + newLine +
                "start2" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit02Label = "2" + newLine +
                "start3" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit03Label = "3" + newLine +
                "start4" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit04Label = "4" + newLine +
                "start5" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit05Label = "5" + newLine +
                "start6" + newLine +
                "sens" + newLine +
                "uc0";
            ch2StartConfigReg.Bit06Label = "6" + newLine +
                "start1" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit07Label = "7" + newLine +
                "start2" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit08Label = "8" + newLine +
                "start3" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit09Label = "9" + newLine +
                "start4" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit10Label = "10" + newLine +
                "start5" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit11Label = "11" + newLine +
                "start6" + newLine +
                "sens" + newLine +
                "uc1";
            ch2StartConfigReg.Bit12Label = "12" + newLine +
                "smart" + newLine +
                "start" + newLine +
                "uc0";
            ch2StartConfigReg.Bit13Label = "13" + newLine +
                "smart" + newLine +
                "start" + newLine +
                "uc1";
            ch2StartConfigReg.Bit14Label = "14" + newLine +
                "x";
            ch2StartConfigReg.Bit15Label = "15" + newLine +
                "x";
            // Bits 12 and 13 hold the smart start flags, so only bits 14 and 15 are greyed.
            ch2StartConfigReg.DisableBits(14, 15);

            // The whole 16 bit register is a single status field.
            ch2StatusRegSeq0.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2StatusRegSeq0.Bit01Label = "1" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit02Label = "2" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit03Label = "3" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit04Label = "4" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit05Label = "5" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit06Label = "6" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit07Label = "7" + newLine +
                "status" + newLine +
                "register" + newLine;
            ch2StatusRegSeq0.Bit08Label = "8" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit09Label = "9" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit10Label = "10" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit11Label = "11" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit12Label = "12" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit13Label = "13" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit14Label = "14" + newLine + cstrDashes;
            ch2StatusRegSeq0.Bit15Label = "15" + newLine + cstrLeftArrow;

            ch2StatusRegSeq1.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2StatusRegSeq1.Bit01Label = "1" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit02Label = "2" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit03Label = "3" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit04Label = "4" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit05Label = "5" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit06Label = "6" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit07Label = "7" + newLine +
                "status" + newLine +
                "register" + newLine;
            ch2StatusRegSeq1.Bit08Label = "8" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit09Label = "9" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit10Label = "10" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit11Label = "11" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit12Label = "12" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit13Label = "13" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit14Label = "14" + newLine + cstrDashes;
            ch2StatusRegSeq1.Bit15Label = "15" + newLine + cstrLeftArrow;

            ch2CodeWidth.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2CodeWidth.Bit01Label = "1" + newLine + cstrDashes;
            ch2CodeWidth.Bit02Label = "2" + newLine + cstrDashes;
            ch2CodeWidth.Bit03Label = "3" + newLine + cstrDashes;
            ch2CodeWidth.Bit04Label = "4" + newLine +
                "code" + newLine +
                "width" + newLine;
            ch2CodeWidth.Bit05Label = "5" + newLine + cstrDashes;
            ch2CodeWidth.Bit06Label = "6" + newLine + cstrDashes;
            ch2CodeWidth.Bit07Label = "7" + newLine + cstrDashes;
            ch2CodeWidth.Bit08Label = "8" + newLine + cstrDashes;
            ch2CodeWidth.Bit09Label = "9" + newLine + cstrLeftArrow;
            ch2CodeWidth.Bit10Label = "10" + newLine + "x";
            ch2CodeWidth.Bit11Label = "11" + newLine + "x";
            ch2CodeWidth.Bit12Label = "12" + newLine + "x";
            ch2CodeWidth.Bit13Label = "13" + newLine + "x";
            ch2CodeWidth.Bit14Label = "14" + newLine + "x";
            ch2CodeWidth.Bit15Label = "15" + newLine + "x";
            // The code width field runs from bit 0 to bit 9, a 10 bit value from 0 to 1023. The
            // greyed range therefore starts at 10, just above the left arrow on bit 9.
            ch2CodeWidth.DisableBits(10, 15);

            // Checksum high and checksum low each fill a full 16 bit register, giving 32 checksum
            // bits in total.
            ch2ChecksumH.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2ChecksumH.Bit01Label = "1" + newLine + cstrDashes;
            ch2ChecksumH.Bit02Label = "2" + newLine + cstrDashes;
            ch2ChecksumH.Bit03Label = "3" + newLine + cstrDashes;
            ch2ChecksumH.Bit04Label = "4" + newLine + cstrDashes;
            ch2ChecksumH.Bit05Label = "5" + newLine + cstrDashes;
            ch2ChecksumH.Bit06Label = "6" + newLine + cstrDashes;
            ch2ChecksumH.Bit07Label = "7" + newLine +
                "check" + newLine + 
                "sum" + newLine +
                "high";
            ch2ChecksumH.Bit08Label = "8" + newLine + cstrDashes;
            ch2ChecksumH.Bit09Label = "9" + newLine + cstrDashes;
            ch2ChecksumH.Bit10Label = "10" + newLine + cstrDashes;
            ch2ChecksumH.Bit11Label = "11" + newLine + cstrDashes;
            ch2ChecksumH.Bit12Label = "12" + newLine + cstrDashes;
            ch2ChecksumH.Bit13Label = "13" + newLine + cstrDashes;
            ch2ChecksumH.Bit14Label = "14" + newLine + cstrDashes;
            ch2ChecksumH.Bit15Label = "15" + newLine + cstrLeftArrow;

            ch2ChecksumL.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2ChecksumL.Bit01Label = "1" + newLine + cstrDashes;
            ch2ChecksumL.Bit02Label = "2" + newLine + cstrDashes;
            ch2ChecksumL.Bit03Label = "3" + newLine + cstrDashes;
            ch2ChecksumL.Bit04Label = "4" + newLine + cstrDashes;
            ch2ChecksumL.Bit05Label = "5" + newLine + cstrDashes;
            ch2ChecksumL.Bit06Label = "6" + newLine + cstrDashes;
            ch2ChecksumL.Bit07Label = "7" + newLine +
                "check" + newLine +
                "sum" + newLine +
                "low";
            ch2ChecksumL.Bit08Label = "8" + newLine + cstrDashes;
            ch2ChecksumL.Bit09Label = "9" + newLine +  cstrDashes;
            ch2ChecksumL.Bit10Label = "10" + newLine + cstrDashes;
            ch2ChecksumL.Bit11Label = "11" + newLine + cstrDashes;
            ch2ChecksumL.Bit12Label = "12" + newLine + cstrDashes;
            ch2ChecksumL.Bit13Label = "13" + newLine + cstrDashes;
            ch2ChecksumL.Bit14Label = "14" + newLine + cstrDashes;
            ch2ChecksumL.Bit15Label = "15" + newLine + cstrLeftArrow;            

            ch2Seq0EntryPoint.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2Seq0EntryPoint.Bit01Label = "1" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit02Label = "2" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit03Label = "3" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit04Label = "4" + newLine +
                "entry" + newLine +
                "point" + newLine +
                "address";
            ch2Seq0EntryPoint.Bit05Label = "5" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit06Label = "6" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit07Label = "7" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit08Label = "8" + newLine + cstrDashes;
            ch2Seq0EntryPoint.Bit09Label = "9" + newLine + cstrLeftArrow;
            ch2Seq0EntryPoint.Bit10Label = "10" + newLine + "x";
            ch2Seq0EntryPoint.Bit11Label = "11" + newLine + "x";
            ch2Seq0EntryPoint.Bit12Label = "12" + newLine + "x";
            ch2Seq0EntryPoint.Bit13Label = "13" + newLine + "x";
            ch2Seq0EntryPoint.Bit14Label = "14" + newLine + "x";
            ch2Seq0EntryPoint.Bit15Label = "15" + newLine + "x";
            // Same 10 bit layout as the code width register. The entry point address fills bits 0
            // to 9, and bits 10 to 15 are greyed.
            ch2Seq0EntryPoint.DisableBits(10, 15);

            ch2Seq1EntryPoint.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2Seq1EntryPoint.Bit01Label = "1" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit02Label = "2" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit03Label = "3" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit04Label = "4" + newLine +
                "entry" + newLine +
                "point" + newLine +
                "address";
            ch2Seq1EntryPoint.Bit05Label = "5" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit06Label = "6" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit07Label = "7" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit08Label = "8" + newLine + cstrDashes;
            ch2Seq1EntryPoint.Bit09Label = "9" + newLine + cstrLeftArrow;
            ch2Seq1EntryPoint.Bit10Label = "10" + newLine + "x";
            ch2Seq1EntryPoint.Bit11Label = "11" + newLine + "x";
            ch2Seq1EntryPoint.Bit12Label = "12" + newLine + "x";
            ch2Seq1EntryPoint.Bit13Label = "13" + newLine + "x";
            ch2Seq1EntryPoint.Bit14Label = "14" + newLine + "x";
            ch2Seq1EntryPoint.Bit15Label = "15" + newLine + "x";
            // Matches the sequencer 0 entry point register. Keep both ranges the same if the
            // address width changes.
            ch2Seq1EntryPoint.DisableBits(10, 15);

            ch2DiagRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2DiagRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit02Label = "2" + newLine +
                "diag" + newLine +
                "address" + newLine +
                "uc0";
            ch2DiagRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
            ch2DiagRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
            ch2DiagRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit08Label = "8" + newLine +
                "diag" + newLine +
                "address" + newLine +
                "uc1";
            ch2DiagRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
            ch2DiagRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
            ch2DiagRoutineAddr.Bit12Label = "12" + newLine + "x";
            ch2DiagRoutineAddr.Bit13Label = "13" + newLine + "x";
            ch2DiagRoutineAddr.Bit14Label = "14" + newLine + "x";
            ch2DiagRoutineAddr.Bit15Label = "15" + newLine + "x";
            // Two 6 bit addresses share this register: uc0 uses bits 0 to 5 and uc1 uses bits 6 to
            // 11. Each runs from 0 to 63. Only bits 12 to 15 are unused.
            ch2DiagRoutineAddr.DisableBits(12, 15);

            ch2DriverDisabledRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2DriverDisabledRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit02Label = "2" + newLine +
                "drv dis" + newLine +
                "address" + newLine +
                "uc0";
            ch2DriverDisabledRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
            ch2DriverDisabledRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
            ch2DriverDisabledRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit08Label = "8" + newLine +
                "drv dis" + newLine +
                "address" + newLine +
                "uc1";
            ch2DriverDisabledRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
            ch2DriverDisabledRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
            ch2DriverDisabledRoutineAddr.Bit12Label = "12" + newLine + "x";
            ch2DriverDisabledRoutineAddr.Bit13Label = "13" + newLine + "x";
            ch2DriverDisabledRoutineAddr.Bit14Label = "14" + newLine + "x";
            ch2DriverDisabledRoutineAddr.Bit15Label = "15" + newLine + "x";
            // Same split as the diag routine register: uc0 in bits 0 to 5, uc1 in bits 6 to 11,
            // and bits 12 to 15 greyed.
            ch2DriverDisabledRoutineAddr.DisableBits(12, 15);

            // Uses the same two 6 bit address fields as the diag and driver disabled registers.
            // Bits 12 to 15 here are live edge start flags, not "x", so this register has no
            // DisableBits call. Adding one with the range 12 to 15 would hide the r-edge and
            // f-edge flags.
            ch2SwInterruptRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2SwInterruptRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit02Label = "2" + newLine +
                "sw int" + newLine +
                "address" + newLine +
                "uc0";
            ch2SwInterruptRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
            ch2SwInterruptRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
            ch2SwInterruptRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit08Label = "8" + newLine +
                "sw int" + newLine +
                "address" + newLine +
                "uc1";
            ch2SwInterruptRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
            ch2SwInterruptRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
            ch2SwInterruptRoutineAddr.Bit12Label = "12" + newLine +
                "r-edge" + newLine +
                "start" + newLine +
                "uc0";
            ch2SwInterruptRoutineAddr.Bit13Label = "13" + newLine +
                "f-edge" + newLine +
                "start" + newLine +
                "uc0";
            ch2SwInterruptRoutineAddr.Bit14Label = "14" + newLine +
                "r-edge" + newLine +
                "start" + newLine +
                "uc1";
            ch2SwInterruptRoutineAddr.Bit15Label = "15" + newLine +
                "f-edge" + newLine +
                "start" + newLine +
                "uc1";

            // Three fields share this register: the iret address in bits 0 to 9, the irq source in
            // bits 10 to 12, and the in-progress flag in bit 13. The arrow on bit 12 closes the 3
            // bit source field, so bit 13 must remain a single bit caption.
            ch2Seq0IrqStatus.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2Seq0IrqStatus.Bit01Label = "1" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit02Label = "2" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit03Label = "3" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit04Label = "4" + newLine +
                "iret" + newLine +
                "address" + newLine;
            ch2Seq0IrqStatus.Bit05Label = "5" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit06Label = "6" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit07Label = "7" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit08Label = "8" + newLine + cstrDashes;
            ch2Seq0IrqStatus.Bit09Label = "9" + newLine + cstrLeftArrow;
            ch2Seq0IrqStatus.Bit10Label = "10" + newLine + cstrRightArrow;
            // The middle caption line comes from cstrSourceDir rather than from a literal.
            ch2Seq0IrqStatus.Bit11Label = "11" + newLine +
                "irq" + newLine + cstrSourceDir + newLine;
            ch2Seq0IrqStatus.Bit12Label = "12" +  newLine + cstrLeftArrow;
            ch2Seq0IrqStatus.Bit13Label = "13" + newLine +
                "interrupt" + newLine +
                "routine" + newLine +
                "in prog";
            ch2Seq0IrqStatus.Bit14Label = "14" + newLine + "x";
            ch2Seq0IrqStatus.Bit15Label = "15" + newLine + "x";
            // Bit 13 is the last live bit, so only bits 14 and 15 are greyed.
            ch2Seq0IrqStatus.DisableBits(14, 15);

            // Same layout as the sequencer 0 IRQ status register. Keep the two in step.
            ch2Seq1IrqStatus.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2Seq1IrqStatus.Bit01Label = "1" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit02Label = "2" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit03Label = "3" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit04Label = "4" + newLine +
                "iret" + newLine +
                "address" + newLine;
            ch2Seq1IrqStatus.Bit05Label = "5" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit06Label = "6" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit07Label = "7" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit08Label = "8" + newLine + cstrDashes;
            ch2Seq1IrqStatus.Bit09Label = "9" + newLine + cstrLeftArrow;
            ch2Seq1IrqStatus.Bit10Label = "10" + newLine + cstrRightArrow;
            ch2Seq1IrqStatus.Bit11Label = "11" + newLine +
                "irq" + newLine + cstrSourceDir + newLine;
            ch2Seq1IrqStatus.Bit12Label = "12" +  newLine + cstrLeftArrow;
            ch2Seq1IrqStatus.Bit13Label = "13" + newLine +
                "interrupt" + newLine +
                "routine" + newLine +
                "in prog";
            ch2Seq1IrqStatus.Bit14Label = "14" + newLine + "x";
            ch2Seq1IrqStatus.Bit15Label = "15" + newLine + "x";
            ch2Seq1IrqStatus.DisableBits(14, 15);

            // Four 4 bit fields, each running from 0 to 15: counter 3 for uc0 in bits 0 to 3,
            // counter 4 for uc0 in bits 4 to 7, counter 3 for uc1 in bits 8 to 11, and counter 4
            // for uc1 in bits 12 to 15. All 16 bits are used, so nothing is disabled.
            ch2Counter34Prescaler.Bit00Label = "0" + newLine + cstrRightArrow;
            ch2Counter34Prescaler.Bit01Label = "1" + newLine +
                "counter" + newLine +
                "3 per" + newLine +
                "uc0";
            ch2Counter34Prescaler.Bit02Label = "2" + newLine + cstrDashes;
            ch2Counter34Prescaler.Bit03Label = "3" + newLine + cstrLeftArrow;
            ch2Counter34Prescaler.Bit04Label = "4" + newLine + cstrRightArrow;
            ch2Counter34Prescaler.Bit05Label = "5" + newLine +
                "counter" + newLine +
                "4 per" + newLine +
                "uc0";
            ch2Counter34Prescaler.Bit06Label = "6" + newLine + cstrDashes;
            ch2Counter34Prescaler.Bit07Label = "7" + newLine + cstrLeftArrow;
            ch2Counter34Prescaler.Bit08Label = "8" + newLine + cstrRightArrow;
            ch2Counter34Prescaler.Bit09Label = "9" + newLine +
                "counter" + newLine +
                "3 per" + newLine +
                "uc1";
            ch2Counter34Prescaler.Bit10Label = "10" + newLine + cstrDashes;
            ch2Counter34Prescaler.Bit11Label = "11" + newLine + cstrLeftArrow;
            ch2Counter34Prescaler.Bit12Label = "12" + newLine + cstrRightArrow;
            ch2Counter34Prescaler.Bit13Label = "13" + newLine +
                "counter" + newLine +
                "4 per" + newLine +
                "uc1";
            ch2Counter34Prescaler.Bit14Label = "14" + newLine + cstrDashes;
            ch2Counter34Prescaler.Bit15Label = "15" + newLine + cstrLeftArrow;

            // Only bits 0 and 1 carry meaning here, one flag per microcore (uc0 and uc1). Bits 2
            // to 15 are captioned "x" and disabled together in a single call below.
            ch2CtrlRegSplit.Bit00Label = "0" + newLine + 
                "CR" + newLine +
                "shared" + newLine +
                "uc0";
            ch2CtrlRegSplit.Bit01Label = "1" + newLine +
                "CR" + newLine +
                "shared" + newLine +
                "uc1";
            ch2CtrlRegSplit.Bit02Label = "2" + newLine + "x";
            ch2CtrlRegSplit.Bit03Label = "3" + newLine + "x";
            ch2CtrlRegSplit.Bit04Label = "4" + newLine + "x";
            ch2CtrlRegSplit.Bit05Label = "5" + newLine + "x";
            ch2CtrlRegSplit.Bit06Label = "6" + newLine + "x";
            ch2CtrlRegSplit.Bit07Label = "7" + newLine + "x";
            ch2CtrlRegSplit.Bit08Label = "8" + newLine + "x";
            ch2CtrlRegSplit.Bit09Label = "9" + newLine + "x";
            ch2CtrlRegSplit.Bit10Label = "10" + newLine + "x";
            ch2CtrlRegSplit.Bit11Label = "11" + newLine + "x";
            ch2CtrlRegSplit.Bit12Label = "12" + newLine + "x";
            ch2CtrlRegSplit.Bit13Label = "13" + newLine + "x";
            ch2CtrlRegSplit.Bit14Label = "14" + newLine + "x";
            ch2CtrlRegSplit.Bit15Label = "15" + newLine + "x";
            // The range 2 to 15 covers exactly the bits captioned "x" above. Lowering the start
            // value would grey out the CR shared flags.
            ch2CtrlRegSplit.DisableBits(2, 15);
        }
        #endregion
    }
}
