namespace MC33816DevStudio
{
	public partial class ApplicationForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Labels each bit of channel 1's register controls and greys out the bits that carry no
		/// field. Each label is the bit number followed by up to three short text lines, joined by
		/// newLine. A field wider than one bit is drawn as a span: cstrRightArrow on its lowest
		/// bit, cstrLeftArrow on its highest, cstrDashes on the bits between, and the field name on
		/// one bit inside the span. Moving a field boundary means moving both arrows, the dashes
		/// and the DisableBits range together.
		/// </summary>
		private void InitializeChannel1RegisterControls()
		{
			string newLine = System.Environment.NewLine;

			// Some labels end with a trailing newLine. This keeps every label at the same number
			// of lines as labels with three text words, so bit numbers stay aligned across the
			// row.
			ch1FlashEnable.Bit00Label = "0" + newLine + "chksum" + newLine + "failure" + newLine;
			ch1FlashEnable.Bit01Label = "1" + newLine + "chksum" + newLine + "irq" + newLine + "en";
			ch1FlashEnable.Bit02Label = "2" + newLine + "dual" + newLine + "uc" + newLine + "failure";
			ch1FlashEnable.Bit03Label = "3" + newLine + "enable" + newLine + "dual" + newLine + "uc";
			ch1FlashEnable.Bit04Label = "4" + newLine + "pre" + newLine + "flash" + newLine + "enable";
			ch1FlashEnable.Bit05Label = "5" + newLine + "flash" + newLine + "enable" + newLine;
			ch1FlashEnable.Bit06Label = "6" + newLine + "check" + newLine + "sum" + newLine + "disable";
			ch1FlashEnable.Bit07Label = "7" + newLine + "x";
			ch1FlashEnable.Bit08Label = "8" + newLine + "x";
			ch1FlashEnable.Bit09Label = "9" + newLine + "x";
			ch1FlashEnable.Bit10Label = "10" + newLine + "x";
			ch1FlashEnable.Bit11Label = "11" + newLine + "x";
			ch1FlashEnable.Bit12Label = "12" + newLine + "x";
			ch1FlashEnable.Bit13Label = "13" + newLine + "x";
			ch1FlashEnable.Bit14Label = "14" + newLine + "x";
			ch1FlashEnable.Bit15Label = "15" + newLine + "x";
			// The range passed here is the first and last bit labelled "x" above. If a new flag is
			// added at bit 7, this lower bound has to move with it, or the new bit stays greyed
			// out.
			ch1FlashEnable.DisableBits(7, 15);
			// Two 8-bit fields share this register: bits 0 to 7 and bits 8 to 15. The upper byte
			// is labelled "shared". Each arrow pair closes at a byte boundary, so the two halves
			// must stay exactly 8 bits wide.
			ch1CtrlRegSeq0.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1CtrlRegSeq0.Bit01Label = "1" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit02Label = "2" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit03Label = "3" + newLine + "Control" + newLine + "register" + newLine;
			ch1CtrlRegSeq0.Bit04Label = "4" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit05Label = "5" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit06Label = "6" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit07Label = "7" + newLine + cstrLeftArrow;
			ch1CtrlRegSeq0.Bit08Label = "8" + newLine + cstrRightArrow;
			ch1CtrlRegSeq0.Bit09Label = "9" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit10Label = "10" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit11Label = "11" + newLine + "Control" + newLine + "register" + newLine + "shared";
			ch1CtrlRegSeq0.Bit12Label = "12" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit13Label = "13" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit14Label = "14" + newLine + cstrDashes;
			ch1CtrlRegSeq0.Bit15Label = "15" + newLine + cstrLeftArrow;
			// This has the same layout as ch1CtrlRegSeq0 for the second sequencer. Keep the two in
			// step when either changes.
			ch1CtrlRegSeq1.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1CtrlRegSeq1.Bit01Label = "1" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit02Label = "2" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit03Label = "3" + newLine + "Control" + newLine + "register" + newLine;
			ch1CtrlRegSeq1.Bit04Label = "4" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit05Label = "5" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit06Label = "6" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit07Label = "7" + newLine + cstrLeftArrow;
			ch1CtrlRegSeq1.Bit08Label = "8" + newLine + cstrRightArrow;
			ch1CtrlRegSeq1.Bit09Label = "9" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit10Label = "10" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit11Label = "11" + newLine + "Control" + newLine + "register" + newLine + "shared";
			ch1CtrlRegSeq1.Bit12Label = "12" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit13Label = "13" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit14Label = "14" + newLine + cstrDashes;
			ch1CtrlRegSeq1.Bit15Label = "15" + newLine + cstrLeftArrow;
			// The unlock word spans all 16 bits as one field, so no bit is disabled.
			ch1UnlockWord.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1UnlockWord.Bit01Label = "1" + newLine + cstrDashes;
			ch1UnlockWord.Bit02Label = "2" + newLine + cstrDashes;
			ch1UnlockWord.Bit03Label = "3" + newLine + cstrDashes;
			ch1UnlockWord.Bit04Label = "4" + newLine + cstrDashes;
			ch1UnlockWord.Bit05Label = "5" + newLine + cstrDashes;
			ch1UnlockWord.Bit06Label = "6" + newLine + cstrDashes;
			ch1UnlockWord.Bit07Label = "7" + newLine + "Unlock" + newLine + "word" + newLine;
			ch1UnlockWord.Bit08Label = "8" + newLine + cstrDashes;
			ch1UnlockWord.Bit09Label = "9" + newLine + cstrDashes;
			ch1UnlockWord.Bit10Label = "10" + newLine + cstrDashes;
			ch1UnlockWord.Bit11Label = "11" + newLine + cstrDashes;
			ch1UnlockWord.Bit12Label = "12" + newLine + cstrDashes;
			ch1UnlockWord.Bit13Label = "13" + newLine + cstrDashes;
			ch1UnlockWord.Bit14Label = "14" + newLine + cstrDashes;
			ch1UnlockWord.Bit15Label = "15" + newLine + cstrLeftArrow;
			// Bits 0 to 5 are the six start inputs for uc0 and bits 6 to 11 are the same six for
			// uc1. The start number is the bit index modulo 6 plus 1; for example, bit 9 gives 9
			// mod 6 + 1 = 4, which is start4 for uc1. Bits 12 and 13 are single-bit smart-start
			// flags, one per core.
			ch1StartConfigReg.Bit00Label = "0" + newLine + "start1" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit01Label = "1" + newLine + "start2" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit02Label = "2" + newLine + "start3" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit03Label = "3" + newLine + "start4" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit04Label = "4" + newLine + "start5" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit05Label = "5" + newLine + "start6" + newLine + "sens" + newLine + "uc0";
			ch1StartConfigReg.Bit06Label = "6" + newLine + "start1" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit07Label = "7" + newLine + "start2" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit08Label = "8" + newLine + "start3" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit09Label = "9" + newLine + "start4" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit10Label = "10" + newLine + "start5" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit11Label = "11" + newLine + "start6" + newLine + "sens" + newLine + "uc1";
			ch1StartConfigReg.Bit12Label = "12" + newLine + "smart" + newLine + "start" + newLine + "uc0";
			ch1StartConfigReg.Bit13Label = "13" + newLine + "smart" + newLine + "start" + newLine + "uc1";
			ch1StartConfigReg.Bit14Label = "14" + newLine + "x";
			ch1StartConfigReg.Bit15Label = "15" + newLine + "x";
			// Only bits 14 and 15 are unused here. Every bit below them carries a flag.
			ch1StartConfigReg.DisableBits(14, 15);
			// The status register for each sequencer is one full 16-bit field, like the unlock
			// word.
			ch1StatusRegSeq0.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1StatusRegSeq0.Bit01Label = "1" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit02Label = "2" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit03Label = "3" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit04Label = "4" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit05Label = "5" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit06Label = "6" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit07Label = "7" + newLine + "status" + newLine + "register" + newLine;
			ch1StatusRegSeq0.Bit08Label = "8" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit09Label = "9" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit10Label = "10" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit11Label = "11" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit12Label = "12" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit13Label = "13" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit14Label = "14" + newLine + cstrDashes;
			ch1StatusRegSeq0.Bit15Label = "15" + newLine + cstrLeftArrow;
			ch1StatusRegSeq1.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1StatusRegSeq1.Bit01Label = "1" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit02Label = "2" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit03Label = "3" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit04Label = "4" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit05Label = "5" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit06Label = "6" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit07Label = "7" + newLine + "status" + newLine + "register" + newLine;
			ch1StatusRegSeq1.Bit08Label = "8" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit09Label = "9" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit10Label = "10" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit11Label = "11" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit12Label = "12" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit13Label = "13" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit14Label = "14" + newLine + cstrDashes;
			ch1StatusRegSeq1.Bit15Label = "15" + newLine + cstrLeftArrow;
			// The code width field covers bits 0 to 9. That is 10 bits, so its values run from 0
			// to 1023. Bits 10 to 15 are outside the field and disabled below.
			ch1CodeWidth.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1CodeWidth.Bit01Label = "1" + newLine + cstrDashes;
			ch1CodeWidth.Bit02Label = "2" + newLine + cstrDashes;
			ch1CodeWidth.Bit03Label = "3" + newLine + cstrDashes;
			ch1CodeWidth.Bit04Label = "4" + newLine + "code" + newLine + "width" + newLine;
			ch1CodeWidth.Bit05Label = "5" + newLine + cstrDashes;
			ch1CodeWidth.Bit06Label = "6" + newLine + cstrDashes;
			ch1CodeWidth.Bit07Label = "7" + newLine + cstrDashes;
			ch1CodeWidth.Bit08Label = "8" + newLine + cstrDashes;
			ch1CodeWidth.Bit09Label = "9" + newLine + cstrLeftArrow;
			ch1CodeWidth.Bit10Label = "10" + newLine + "x";
			ch1CodeWidth.Bit11Label = "11" + newLine + "x";
			ch1CodeWidth.Bit12Label = "12" + newLine + "x";
			ch1CodeWidth.Bit13Label = "13" + newLine + "x";
			ch1CodeWidth.Bit14Label = "14" + newLine + "x";
			ch1CodeWidth.Bit15Label = "15" + newLine + "x";
			ch1CodeWidth.DisableBits(10, 15);
			// The checksum is split across two 16-bit registers, high and low. Together they form
			// a 32-bit value, with this register holding the upper 16 bits.
			ch1ChecksumH.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1ChecksumH.Bit01Label = "1" + newLine + cstrDashes;
			ch1ChecksumH.Bit02Label = "2" + newLine + cstrDashes;
			ch1ChecksumH.Bit03Label = "3" + newLine + cstrDashes;
			ch1ChecksumH.Bit04Label = "4" + newLine + cstrDashes;
			ch1ChecksumH.Bit05Label = "5" + newLine + cstrDashes;
			ch1ChecksumH.Bit06Label = "6" + newLine + cstrDashes;
			ch1ChecksumH.Bit07Label = "7" + newLine + "check" + newLine + "sum" + newLine + "high";
			ch1ChecksumH.Bit08Label = "8" + newLine + cstrDashes;
			ch1ChecksumH.Bit09Label = "9" + newLine + cstrDashes;
			ch1ChecksumH.Bit10Label = "10" + newLine + cstrDashes;
			ch1ChecksumH.Bit11Label = "11" + newLine + cstrDashes;
			ch1ChecksumH.Bit12Label = "12" + newLine + cstrDashes;
			ch1ChecksumH.Bit13Label = "13" + newLine + cstrDashes;
			ch1ChecksumH.Bit14Label = "14" + newLine + cstrDashes;
			ch1ChecksumH.Bit15Label = "15" + newLine + cstrLeftArrow;
			ch1ChecksumL.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1ChecksumL.Bit01Label = "1" + newLine + cstrDashes;
			ch1ChecksumL.Bit02Label = "2" + newLine + cstrDashes;
			ch1ChecksumL.Bit03Label = "3" + newLine + cstrDashes;
			ch1ChecksumL.Bit04Label = "4" + newLine + cstrDashes;
			ch1ChecksumL.Bit05Label = "5" + newLine + cstrDashes;
			ch1ChecksumL.Bit06Label = "6" + newLine + cstrDashes;
			ch1ChecksumL.Bit07Label = "7" + newLine + "check" + newLine + "sum" + newLine + "low";
			ch1ChecksumL.Bit08Label = "8" + newLine + cstrDashes;
			ch1ChecksumL.Bit09Label = "9" + newLine + cstrDashes;
			ch1ChecksumL.Bit10Label = "10" + newLine + cstrDashes;
			ch1ChecksumL.Bit11Label = "11" + newLine + cstrDashes;
			ch1ChecksumL.Bit12Label = "12" + newLine + cstrDashes;
			ch1ChecksumL.Bit13Label = "13" + newLine + cstrDashes;
			ch1ChecksumL.Bit14Label = "14" + newLine + cstrDashes;
			ch1ChecksumL.Bit15Label = "15" + newLine + cstrLeftArrow;
			// The entry point address uses the same 10-bit span as the code width (bits 0 to 9,
			// values 0 to 1023), so an entry point can be expressed across the full code width
			// range.
			ch1Seq0EntryPoint.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1Seq0EntryPoint.Bit01Label = "1" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit02Label = "2" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit03Label = "3" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit04Label = "4" + newLine + "entry" + newLine + "point" + newLine + "address";
			ch1Seq0EntryPoint.Bit05Label = "5" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit06Label = "6" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit07Label = "7" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit08Label = "8" + newLine + cstrDashes;
			ch1Seq0EntryPoint.Bit09Label = "9" + newLine + cstrLeftArrow;
			ch1Seq0EntryPoint.Bit10Label = "10" + newLine + "x";
			ch1Seq0EntryPoint.Bit11Label = "11" + newLine + "x";
			ch1Seq0EntryPoint.Bit12Label = "12" + newLine + "x";
			ch1Seq0EntryPoint.Bit13Label = "13" + newLine + "x";
			ch1Seq0EntryPoint.Bit14Label = "14" + newLine + "x";
			ch1Seq0EntryPoint.Bit15Label = "15" + newLine + "x";
			// The disabled range must start exactly one bit above the left arrow on bit 9.
			ch1Seq0EntryPoint.DisableBits(10, 15);
			ch1Seq1EntryPoint.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1Seq1EntryPoint.Bit01Label = "1" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit02Label = "2" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit03Label = "3" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit04Label = "4" + newLine + "entry" + newLine + "point" + newLine + "address";
			ch1Seq1EntryPoint.Bit05Label = "5" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit06Label = "6" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit07Label = "7" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit08Label = "8" + newLine + cstrDashes;
			ch1Seq1EntryPoint.Bit09Label = "9" + newLine + cstrLeftArrow;
			ch1Seq1EntryPoint.Bit10Label = "10" + newLine + "x";
			ch1Seq1EntryPoint.Bit11Label = "11" + newLine + "x";
			ch1Seq1EntryPoint.Bit12Label = "12" + newLine + "x";
			ch1Seq1EntryPoint.Bit13Label = "13" + newLine + "x";
			ch1Seq1EntryPoint.Bit14Label = "14" + newLine + "x";
			ch1Seq1EntryPoint.Bit15Label = "15" + newLine + "x";
			ch1Seq1EntryPoint.DisableBits(10, 15);
			// This register holds one 6-bit address per core: bits 0 to 5 for uc0 and bits 6 to 11
			// for uc1. Each address ranges from 0 to 63. Bits 12 to 15 are unused.
			ch1DiagRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1DiagRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit02Label = "2" + newLine + "diag" + newLine + "address" + newLine + "uc0";
			ch1DiagRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
			ch1DiagRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
			ch1DiagRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit08Label = "8" + newLine + "diag" + newLine + "address" + newLine + "uc1";
			ch1DiagRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
			ch1DiagRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
			ch1DiagRoutineAddr.Bit12Label = "12" + newLine + "x";
			ch1DiagRoutineAddr.Bit13Label = "13" + newLine + "x";
			ch1DiagRoutineAddr.Bit14Label = "14" + newLine + "x";
			ch1DiagRoutineAddr.Bit15Label = "15" + newLine + "x";
			ch1DiagRoutineAddr.DisableBits(12, 15);
			// The driver-disabled routine addresses use the same two 6-bit fields per core as the
			// diag routine addresses.
			ch1DriverDisabledRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1DriverDisabledRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit02Label = "2" + newLine + "drv dis" + newLine + "address" + newLine + "uc0";
			ch1DriverDisabledRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
			ch1DriverDisabledRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
			ch1DriverDisabledRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit08Label = "8" + newLine + "drv dis" + newLine + "address" + newLine + "uc1";
			ch1DriverDisabledRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
			ch1DriverDisabledRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
			ch1DriverDisabledRoutineAddr.Bit12Label = "12" + newLine + "x";
			ch1DriverDisabledRoutineAddr.Bit13Label = "13" + newLine + "x";
			ch1DriverDisabledRoutineAddr.Bit14Label = "14" + newLine + "x";
			ch1DriverDisabledRoutineAddr.Bit15Label = "15" + newLine + "x";
			ch1DriverDisabledRoutineAddr.DisableBits(12, 15);
			// The lower 12 bits hold the same pair of 6-bit addresses as the diag and
			// driver-disabled registers. Bits 12 to 15 here are four single-bit edge-start flags:
			// rising and falling edge for uc0, then for uc1. Because every bit is in use, this
			// register makes no DisableBits call.
			ch1SwInterruptRoutineAddr.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1SwInterruptRoutineAddr.Bit01Label = "1" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit02Label = "2" + newLine + "sw int" + newLine + "address" + newLine + "uc0";
			ch1SwInterruptRoutineAddr.Bit03Label = "3" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit04Label = "4" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit05Label = "5" + newLine + cstrLeftArrow;
			ch1SwInterruptRoutineAddr.Bit06Label = "6" + newLine + cstrRightArrow;
			ch1SwInterruptRoutineAddr.Bit07Label = "7" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit08Label = "8" + newLine + "sw int" + newLine + "address" + newLine + "uc1";
			ch1SwInterruptRoutineAddr.Bit09Label = "9" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit10Label = "10" + newLine + cstrDashes;
			ch1SwInterruptRoutineAddr.Bit11Label = "11" + newLine + cstrLeftArrow;
			ch1SwInterruptRoutineAddr.Bit12Label = "12" + newLine + "r-edge" + newLine + "start" + newLine + "uc0";
			ch1SwInterruptRoutineAddr.Bit13Label = "13" + newLine + "f-edge" + newLine + "start" + newLine + "uc0";
			ch1SwInterruptRoutineAddr.Bit14Label = "14" + newLine + "r-edge" + newLine + "start" + newLine + "uc1";
			ch1SwInterruptRoutineAddr.Bit15Label = "15" + newLine + "f-edge" + newLine + "start" + newLine + "uc1";
			// This register packs three fields. Bits 0 to 9 hold a 10-bit return address, matching
			// the entry point width. Bits 10 to 12 hold a 3-bit irq source field with 8 possible
			// values. Bit 13 is a single in-progress flag. Only bits 14 and 15 are unused.
			ch1Seq0IrqStatus.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1Seq0IrqStatus.Bit01Label = "1" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit02Label = "2" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit03Label = "3" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit04Label = "4" + newLine + "iret" + newLine + "address" + newLine;
			ch1Seq0IrqStatus.Bit05Label = "5" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit06Label = "6" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit07Label = "7" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit08Label = "8" + newLine + cstrDashes;
			ch1Seq0IrqStatus.Bit09Label = "9" + newLine + cstrLeftArrow;
			ch1Seq0IrqStatus.Bit10Label = "10" + newLine + cstrRightArrow;
			// The field name sits on the middle bit of the three-bit span. Because the span is
			// only three bits wide, it has no dash bits.
			ch1Seq0IrqStatus.Bit11Label = "11" + newLine + "irq" + newLine + cstrSourceDir + newLine;
			ch1Seq0IrqStatus.Bit12Label = "12" + newLine + cstrLeftArrow;
			ch1Seq0IrqStatus.Bit13Label = "13" + newLine + "interrupt" + newLine + "routine" + newLine + "in prog";
			ch1Seq0IrqStatus.Bit14Label = "14" + newLine + "x";
			ch1Seq0IrqStatus.Bit15Label = "15" + newLine + "x";
			ch1Seq0IrqStatus.DisableBits(14, 15);
			// This has the same layout as ch1Seq0IrqStatus for sequencer 1.
			ch1Seq1IrqStatus.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1Seq1IrqStatus.Bit01Label = "1" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit02Label = "2" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit03Label = "3" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit04Label = "4" + newLine + "iret" + newLine + "address" + newLine;
			ch1Seq1IrqStatus.Bit05Label = "5" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit06Label = "6" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit07Label = "7" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit08Label = "8" + newLine + cstrDashes;
			ch1Seq1IrqStatus.Bit09Label = "9" + newLine + cstrLeftArrow;
			ch1Seq1IrqStatus.Bit10Label = "10" + newLine + cstrRightArrow;
			ch1Seq1IrqStatus.Bit11Label = "11" + newLine + "irq" + newLine + cstrSourceDir + newLine;
			ch1Seq1IrqStatus.Bit12Label = "12" + newLine + cstrLeftArrow;
			ch1Seq1IrqStatus.Bit13Label = "13" + newLine + "interrupt" + newLine + "routine" + newLine + "in prog";
			ch1Seq1IrqStatus.Bit14Label = "14" + newLine + "x";
			ch1Seq1IrqStatus.Bit15Label = "15" + newLine + "x";
			ch1Seq1IrqStatus.DisableBits(14, 15);
			// This register holds four 4-bit prescaler fields, one per nibble: counter 3 for uc0
			// (bits 0 to 3), counter 4 for uc0 (bits 4 to 7), counter 3 for uc1 (bits 8 to 11) and
			// counter 4 for uc1 (bits 12 to 15). Each field takes values from 0 to 15. All 16 bits
			// are used, so nothing is disabled.
			ch1Counter34Prescaler.Bit00Label = "0" + newLine + cstrRightArrow;
			ch1Counter34Prescaler.Bit01Label = "1" + newLine + "counter" + newLine + "3 per" + newLine + "uc0";
			ch1Counter34Prescaler.Bit02Label = "2" + newLine + cstrDashes;
			ch1Counter34Prescaler.Bit03Label = "3" + newLine + cstrLeftArrow;
			ch1Counter34Prescaler.Bit04Label = "4" + newLine + cstrRightArrow;
			ch1Counter34Prescaler.Bit05Label = "5" + newLine + "counter" + newLine + "4 per" + newLine + "uc0";
			ch1Counter34Prescaler.Bit06Label = "6" + newLine + cstrDashes;
			ch1Counter34Prescaler.Bit07Label = "7" + newLine + cstrLeftArrow;
			ch1Counter34Prescaler.Bit08Label = "8" + newLine + cstrRightArrow;
			ch1Counter34Prescaler.Bit09Label = "9" + newLine + "counter" + newLine + "3 per" + newLine + "uc1";
			ch1Counter34Prescaler.Bit10Label = "10" + newLine + cstrDashes;
			ch1Counter34Prescaler.Bit11Label = "11" + newLine + cstrLeftArrow;
			ch1Counter34Prescaler.Bit12Label = "12" + newLine + cstrRightArrow;
			ch1Counter34Prescaler.Bit13Label = "13" + newLine + "counter" + newLine + "4 per" + newLine + "uc1";
			ch1Counter34Prescaler.Bit14Label = "14" + newLine + cstrDashes;
			ch1Counter34Prescaler.Bit15Label = "15" + newLine + cstrLeftArrow;
			// Bits 0 and 1 are per-core "CR shared" flags, one for uc0 and one for uc1. These
			// relate to the shared byte shown in the control register layout above. The remaining
			// 14 bits carry no field.
			ch1CtrlRegSplit.Bit00Label = "0" + newLine + "CR" + newLine + "shared" + newLine + "uc0";
			ch1CtrlRegSplit.Bit01Label = "1" + newLine + "CR" + newLine + "shared" + newLine + "uc1";
			ch1CtrlRegSplit.Bit02Label = "2" + newLine + "x";
			ch1CtrlRegSplit.Bit03Label = "3" + newLine + "x";
			ch1CtrlRegSplit.Bit04Label = "4" + newLine + "x";
			ch1CtrlRegSplit.Bit05Label = "5" + newLine + "x";
			ch1CtrlRegSplit.Bit06Label = "6" + newLine + "x";
			ch1CtrlRegSplit.Bit07Label = "7" + newLine + "x";
			ch1CtrlRegSplit.Bit08Label = "8" + newLine + "x";
			ch1CtrlRegSplit.Bit09Label = "9" + newLine + "x";
			ch1CtrlRegSplit.Bit10Label = "10" + newLine + "x";
			ch1CtrlRegSplit.Bit11Label = "11" + newLine + "x";
			ch1CtrlRegSplit.Bit12Label = "12" + newLine + "x";
			ch1CtrlRegSplit.Bit13Label = "13" + newLine + "x";
			ch1CtrlRegSplit.Bit14Label = "14" + newLine + "x";
			ch1CtrlRegSplit.Bit15Label = "15" + newLine + "x";
			// The range starts at 2 because only the two per-core flags are live in this register.
			ch1CtrlRegSplit.DisableBits(2, 15);
		}
	}
}
