/*
 * Collects injection pulse and boost converter settings in a dialog and turns them into data RAM
 * counts for two channels. The OK handler checks the inputs in a fixed order and converts currents
 * with CalculateCurrentSenseDacValue and times with CalculateTimerValue. It then clears both data
 * RAM tables of the main application form and writes eight named lines into each. The microcode
 * writers emit example programs that load those names. The channel 1 writer also prints m_Gain,
 * which the OK handler may lower, so the printed gain matches the counts only when OK runs first.
 * Each microcode writer closes its StreamWriter; the notice writer does not.
 */
using System.Windows.Forms;
using System.IO;
using System;
using System.Globalization;


namespace MC33816DevStudio
{
    /// <summary>
    /// Dialog that validates injection and boost converter parameters, converts them into data RAM
    /// counts for two channels, and writes example microcode that reads those counts by name.
    /// </summary>
    public class MicrocodeGenerationForm : Form
    {
        /// <summary>
        /// Counts computed in btnOK_Click and shown in the channel 1 and channel 2 data tables.
        /// They are zero until OK passes validation.
        /// </summary>
        uint IBoostDramValue;
        /// <summary>
        /// Ipeak and Ihold counts are computed after the gain lock, with the same gain as Iboost.
        /// Both therefore stay at or below the Iboost count.
        /// </summary>
        uint IPeakDramValue;
        uint IHoldDramValue;
        /// <summary>
        /// Timer counts at 6 ticks per microsecond, so the default 45 us becomes 270.
        /// </summary>
        uint TPeakOffDramValue;
        uint TPeakTotalDramValue;
        uint TBypassDramValue;
        uint THoldOffDramValue;
        /// <summary>
        /// Built from Tmax in milliseconds times 1000, so the default 10 ms gives 60000, just under
        /// the 16-bit limit that btnOK_Click checks.
        /// </summary>
        uint THoldTotalDramValue;

        /// <summary>
        /// Public so code outside this form can read it. Once true, CalculateCurrentSenseDacValue
        /// no longer changes m_Gain.
        /// </summary>
        public bool m_bGainLocked;
        /// <summary>
        /// Default current-sense gain, written into the generated "stgn" lines.
        /// CalculateCurrentSenseDacValue may lower it to 5.79.
        /// </summary>
        public double m_Gain = 8.68;

        /// <summary>
        /// Boost voltage thresholds for the channel 2 table, rounded to the nearest count at 0.3125
        /// V each.
        /// </summary>
        uint VBoostLDramValue;
        uint VBoostHDramValue;
        /// <summary>
        /// Boost converter current thresholds, as truncated counts at a fixed gain of 5.79 and a
        /// 0.01 shunt. They pass 5.79 explicitly and are computed after the lock is set, so they
        /// leave m_Gain alone.
        /// </summary>
        uint IBoostLDramValue;
        uint IBoostHDramValue;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Shows an image loaded from the form's resources; no code in this form reads or changes
        /// it.
        /// </summary>
        private PictureBox pictureBox1;
        private GroupBox groupBox1;
        private Label label1;
        /// <summary>
        /// Amp input with one decimal place. No Maximum is set in InitializeComponent, so the
        /// NumericUpDown default of 100 applies. Values of 26 A and up are rejected at OK by the
        /// 8-bit DAC check.
        /// </summary>
        private NumericUpDown Iboost;
        private Label label8;
        private NumericUpDown TholdOff;
        private Label label7;
        /// <summary>
        /// Whole milliseconds, with no decimal places. With 6 ticks per microsecond, 10 ms gives
        /// 60000 and passes, while 11 ms gives 66000 and is rejected.
        /// </summary>
        private NumericUpDown Tmax;
        private Label label6;
        /// <summary>
        /// Tbypass, TpeakOff, TpeakTotal and TholdOff each allow up to 10000 us. Three of them must
        /// also sum to less than Tmax, so in practice those three are smaller.
        /// </summary>
        private NumericUpDown Tbypass;
        private Label label5;
        private NumericUpDown TpeakOff;
        private Label label4;
        private NumericUpDown TpeakTotal;
        private Label label3;
        private NumericUpDown Ihold;
        /// <summary>
        /// Carries DialogResult.OK, which the button assigns to the form before btnOK_Click runs.
        /// The handler's reset to None is what keeps the dialog open after a failed check.
        /// </summary>
        private Button btnOK;
        /// <summary>
        /// Cancel closes the dialog without running btnOK_Click, so both data RAM tables keep
        /// whatever they held before.
        /// </summary>
        private Button button1;
        /// <summary>
        /// Must be below Iboost and above Ihold for OK to pass.
        /// </summary>
        private NumericUpDown Ipeak;
        private GroupBox groupBox2;
        private Label label10;
        /// <summary>
        /// Allows up to 70 V, which converts to exactly 224 counts.
        /// </summary>
        private NumericUpDown Vboost_L;
        private Label label9;
        /// <summary>
        /// Allows up to 70.3 V, which rounds to 225 counts.
        /// </summary>
        private NumericUpDown Vboost_H;
        private Label label11;
        /// <summary>
        /// Converted as a current with gain 5.79 and shunt 0.01. Zero amps still gives 25 counts
        /// because of the 0.25 V offset.
        /// </summary>
        private NumericUpDown Iboost_L;
        private Label label12;
        private NumericUpDown Iboost_H;

        /// <summary>
        /// Builds the controls and then loads the defaults, so the dialog can be accepted without
        /// the user editing any field.
        /// </summary>
        public MicrocodeGenerationForm()
            : base()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the NumericUpDown fields are null until it
            // creates them.
            SetDefaultValues();
        }

        /// <summary>
        /// The defaults satisfy every check in btnOK_Click: 6 &lt; 14, 3 &lt; 6, and 10000 us &gt;
        /// 590 us. Accepting the dialog unchanged therefore always fills the tables.
        /// </summary>
        private void SetDefaultValues()
        {
            // Setting Value outside a control's Minimum or Maximum throws
            // ArgumentOutOfRangeException. Each default must therefore lie within the ranges set
            // in InitializeComponent, which for Iboost is 0 to 100.
            this.Iboost.Value = 14;
            this.Ipeak.Value = 6;
            this.Ihold.Value = 3;
            // 45 us becomes 270 timer ticks; Tbypass and TholdOff use the same value below.
            this.TpeakOff.Value = 45;
            this.TpeakTotal.Value = 500;
            this.Tbypass.Value = 45;
            this.TholdOff.Value = 45;
            // Milliseconds, unlike the microsecond times above. 10 ms is the largest whole value
            // whose tick count fits in 16 bits.
            this.Tmax.Value = 10;
            // Vboost_L and Vboost_H are not compared with each other anywhere in this form.
            this.Vboost_L.Value = 64;
            this.Vboost_H.Value = 65;
            // Decimal literals match the one-decimal current inputs. Iboost_L is not compared with
            // Iboost_H either.
            this.Iboost_L.Value = 2.0M;
            this.Iboost_H.Value = 5.0M;
        }

        /// <summary>
        /// Writes a fixed notice block of asterisk comment lines and leaves the writer open. It
        /// therefore has to come before a microcode writer on the same stream, because those close
        /// the writer.
        /// </summary>
        public void InsertOBSARIADisclaimer(StreamWriter codeFileWriter)
        {
            codeFileWriter.WriteLine("********************************************************************************");
            codeFileWriter.WriteLine("* Example Code");
            codeFileWriter.WriteLine("*");
            // The year is read from the local clock each time the notice is written.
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
            codeFileWriter.WriteLine("* BY LAW. OBSARIA SEMICONDUCTOR'S TOTAL LIABILITY FOR ALL COSTS, DAMAGES, ");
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
            codeFileWriter.WriteLine("********************************************************************************");
            // The blank line separates the notice from whatever is written next.
            codeFileWriter.WriteLine("");
        }

        /// <summary>
        /// Writes two microcore programs for channel 1, one for start1 and start2 and one for
        /// start3 and start4. Both use the labels Iboost, Ipeak, Ihold, Tpeak_tot, Tpeak_off,
        /// Tbypass, Thold_off and Thold_tot, the eight names btnOK_Click writes into the channel 1
        /// table. The gain printed in both stgn lines is the one used for the current counts only
        /// if OK has already run. A null writer throws on the first WriteLine.
        /// </summary>
        public void InsertCh1PeakAndHoldMicrocode(StreamWriter sw)
        {
            // The include names the definitions file for the channel 1 data RAM. The labels
            // written to the channel 1 table are the names this code uses.
            sw.WriteLine("#include \"dram1.def\";");
            sw.WriteLine("");

            sw.WriteLine("* ### Channel 1 - uCore0 controls the injectors 1 and 2 ###");
            sw.WriteLine("");

            sw.WriteLine("* ### Variables declaration  ###");
            sw.WriteLine("");

            sw.WriteLine("* Note: The data are stored into the dataRAM of the channel 1.");
            sw.WriteLine("* Note: The Thold_tot variable defines the current profile time out.");
            sw.WriteLine("*       The active STARTx pin is expected to toggle in is low state before this time out.");
            sw.WriteLine("");

            sw.WriteLine("* ### Initialization phase ###");
            // InvariantCulture keeps the decimal point, producing "gain8.68" rather than a comma
            // form on some locales. m_Gain can change in btnOK_Click, so the gain written here is
            // the one in effect when this method is called.
            sw.WriteLine("init0:      stgn gain" + this.m_Gain.ToString(CultureInfo.InvariantCulture) + " sssc;                     * Set the gain of the opamp of the current measure block 1");
            // jr1 and jr2 hold the end-of-injection and idle addresses for the whole run. eoinj0
            // returns to idle0 with jmpf jr2, and the falling-start entry reaches eoinj0 through
            // jr1.
            sw.WriteLine("            ldjr1 eoinj0;                           * Load the eoinj line label Code RAM address into the register jr1 ");
            sw.WriteLine("            ldjr2 idle0;                            * Load the idle line label Code RAM address into the register jr2");
            // jr1 points at eoinj0. A falling start signal in any phase jumps there, and the jump
            // back to idle then goes through jr2.
            sw.WriteLine("            cwef jr1 _start row1;                   * If the start signal goes low, go to eoinj phase       ");
            sw.WriteLine("");

            sw.WriteLine("* ### Idle phase- the uPC loops here until start signal is present ###");
            // Row 2 is set up before the wait loop, so a high start pin sends the core to
            // CheckStart, which then picks an injector.
            sw.WriteLine("idle0:      cwer CheckStart start row2;             * Define entry table for high start pin");
            sw.WriteLine("            stoc on sssc;                           * Turn ON offset compensation");
            sw.WriteLine("WaitLoop:   wait row2;                              * uPC is stuck here for almost the whole idle time");
            // start1 is tested before start2, so the first matching joslr decides which injector
            // is driven. If neither matches, jmpr returns to the wait.
            sw.WriteLine("CheckStart: joslr inj1_start start1;                * Jump to inj1 if start 1 is high");
            sw.WriteLine("            joslr inj2_start start2;                * Jump to inj2 if start 2 is high");
            sw.WriteLine("            jmpr WaitLoop;");
            sw.WriteLine("            ");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Shortcuts definition per the injector to be actuated ###");
            // Both injectors share the high sides hs1 and hs2 and differ only in the low side, ls1
            // or ls2, so one launch sequence serves either.
            sw.WriteLine("inj1_start: dfsct hs1 hs2 ls1;                      * Set the 3 shortcuts: VBAT, VBOOST, LS");
            sw.WriteLine("            jmpr boost0;                            * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("inj2_start: dfsct hs1 hs2 ls2;                      * Set the 3 shortcuts: VBAT, VBOOST, LS");
            sw.WriteLine("            jmpr boost0;                            * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("* ### Launch phase enable boost ###");
            sw.WriteLine("boost0:     stoc off sssc;                          * Turn OFF offset compensation");
            sw.WriteLine("            bias all on;                            * Enable all biasing structures, kept ON even during actuation");
            // Iboost here and the other names below must match the labels that btnOK_Click writes
            // into the channel 1 table.
            sw.WriteLine("            load Iboost dac_sssc _ofs;              * Load the boost phase current threshold in the current DAC");
            // Row 2 goes to peak0 on overcurrent while row 1 still goes to eoinj0, so the boost
            // phase ends on whichever happens first.
            sw.WriteLine("            cwer peak0 ocur row2;                   * Jump to peak phase when current is over threshold");
            // Flag 0 is the link to the channel 2 converter core. While the flag is low, that core
            // loops in dcdc_idle, so the converter is held idle during the boost phase.
            sw.WriteLine("            stf low b0;                             * set flag0 low to force the DC-DC converter in idle mode");
            sw.WriteLine("            stos off on on;                         * Turn VBAT off, BOOST on, LS on");
            sw.WriteLine("            wait row12;                             * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### Peak phase continue on Vbat ###");
            // Counter 1 bounds the whole peak phase. The hold phase later reloads the same counter
            // with Thold_tot.
            sw.WriteLine("peak0:      ldcd rst _ofs keep keep Tpeak_tot c1;   * Load the length of the total peak phase in counter 1");
            sw.WriteLine("            load Ipeak dac_sssc _ofs;               * Load the peak current threshold in the current DAC");
            sw.WriteLine("            cwer bypass0 tc1 row2;                  * Jump to bypass phase when tc1 reaches end of count");
            // peak_on0 and peak_off0 chop the current. Overcurrent on row 4 leads to peak_off0,
            // which loads counter 2 with Tpeak_off, and its end of count on row 3 leads back to
            // peak_on0. Each state waits on the row that leads to the other.
            sw.WriteLine("            cwer peak_on0 tc2 row3;                 * Jump to peak_on when tc2 reaches end of count");
            sw.WriteLine("            cwer peak_off0 ocur row4;               * Jump to peak_off when current is over threshold");
            // The flag is released as soon as the peak phase begins, because the boost supply is
            // switched off from here on.
            sw.WriteLine("            stf high b0;                            * set flag0 high to release the DC-DC converter idle mode");
            sw.WriteLine("");

            sw.WriteLine("peak_on0:   stos on off on;                         * Turn VBAT on, BOOST off, LS on");
            sw.WriteLine("            wait row124;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("peak_off0:  ldcd rst ofs keep keep Tpeak_off c2;    * Load in the counter 2 the length of the peak_off phase");
            sw.WriteLine("            stos off off on;                        * Turn VBAT off, BOOST off, LS on");
            sw.WriteLine("            wait row123;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Bypass phase ###");
            // Row 4 is redefined here, from the peak-phase overcurrent entry to the counter 3 end
            // of count. Current no longer triggers a jump during bypass.
            sw.WriteLine("bypass0:    ldcd rst ofs keep keep Tbypass c3;      * Load in the counter 3 the length of the off_phase phase");
            sw.WriteLine("            stos off off off;                       * Turn VBAT off, BOOST off, LS off");
            sw.WriteLine("            cwer hold0 tc3 row4;                    * Jump to hold when tc3 reaches end of count");
            sw.WriteLine("            wait row14;                             * Wait for one of the previously defined conditions");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Hold phase on Vbat ###    ");
            // Row 2 now points at eoinj0 instead of bypass0, so the end of counter 1 ends the
            // injection instead of starting another bypass.
            sw.WriteLine("hold0:      ldcd rst _ofs keep keep Thold_tot c1;   * Load the length of the total hold phase in counter 2 ");
            sw.WriteLine("            load Ihold dac_sssc _ofs;               * Load the hold current threshold in the DAC");
            sw.WriteLine("            cwer eoinj0 tc1 row2;                   * Jump to eoinj phase when tc1 reaches end of count");
            sw.WriteLine("            cwer hold_on0 tc2 row3;                 * Jump to hold_on when tc2 reaches end of count");
            sw.WriteLine("            cwer hold_off0 ocur row4;               * Jump to hold_off when current is over threshold");
            sw.WriteLine("");

            sw.WriteLine("hold_on0:   stos on off on;                         * Turn VBAT on, BOOST off, LS on");
            sw.WriteLine("            wait row124;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            // Mirrors peak_off0 with Thold_off, giving the same chopping loop at the lower Ihold
            // threshold.
            sw.WriteLine("hold_off0:  ldcd rst _ofs keep keep Thold_off c2;   * Load the length of the hold_off phase in counter 1");
            sw.WriteLine("            stos off off on;                        * Turn VBAT off, BOOST off, LS on");
            sw.WriteLine("            wait row123;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### End of injection phase ###");
            // Both the hold phase timeout and the falling start signal lead here.
            sw.WriteLine("eoinj0:     stos off off off;                       * Turn VBAT off, BOOST off, LS off");
            // Flag 0 is raised again at the end of injection. This covers the case where the start
            // signal drops during the boost phase, so the converter is not left idle.
            sw.WriteLine("            stf high b0;                            * set flag0 to high to release the DC-DC converter idle mode");
            sw.WriteLine("            jmpf jr2;                               * Jump back to idle phase");
            sw.WriteLine("");

            sw.WriteLine("* ### End of Channel 1 - uCore0 code ###            ");
            sw.WriteLine("");

            sw.WriteLine("*********************************************************************************");
            sw.WriteLine("");

            // The second core repeats the first program with labels ending in 1, using start3 and
            // start4, hs3 and hs4, and ls3 and ls4. Unlike boost0, boost1 writes no bias line.
            sw.WriteLine("* ### Channel 1 - uCore1 controls the injectors 3 and 4 ###");
            sw.WriteLine("");

            sw.WriteLine("* ### Variables declaration  ###");
            sw.WriteLine("");

            sw.WriteLine("* Note: The data that defines the profiles are shared between the two microcores.");
            sw.WriteLine("");

            sw.WriteLine("* ### Initialization phase ###");
            // Prints the same m_Gain as init0, so both cores on channel 1 use one gain for the
            // shared Iboost, Ipeak and Ihold counts.
            sw.WriteLine("init1:      stgn gain" + this.m_Gain.ToString(CultureInfo.InvariantCulture) + " sssc;                     * Set the gain of the opamp of the current measure block 1");
            sw.WriteLine("            ldjr1 eoinj1;                           * Load the eoinj line label Code RAM address into the register jr1");
            sw.WriteLine("            ldjr2 idle1;                            * Load the idle line label Code RAM address into the register jr2");
            sw.WriteLine("            cwef jr1 _start row1;                   * If the start signal goes low, go to eoinj phase");
            sw.WriteLine("            ");
            sw.WriteLine("");

            sw.WriteLine("* ### Idle phase- the uPC loops here until start signal is present ###");
            sw.WriteLine("idle1:      cwer CheckStart1 start row2;            * Define entry table for high start pin");
            sw.WriteLine("            stoc on sssc;                           * Turn ON offset compensation    ");
            sw.WriteLine("WaitLoop1:  wait row2;                              * uPC is stuck here for almost the whole idle time");
            sw.WriteLine("CheckStart1:joslr inj3_start start3;                * Jump to inj1 if start 1 is high");
            sw.WriteLine("            joslr inj4_start start4;                * Jump to inj2 if start 2 is high");
            sw.WriteLine("            jmpr WaitLoop1;");
            sw.WriteLine("            ");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Shortcuts definition per the injector to be actuated ###");
            sw.WriteLine("inj3_start: dfsct hs3 hs4 ls3;                      * Set the 3 shortcuts: VBAT, VBOOST, LS");
            sw.WriteLine("            jmpr boost1;                            * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("inj4_start: dfsct hs3 hs4 ls4;                      * Set the 3 shortcuts: VBAT, VBOOST, LS");
            sw.WriteLine("            jmpr boost1;                            * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("* ### Launch phase enable boost ###");
            sw.WriteLine("boost1:     stoc off sssc;                          * Turn OFF offset compensation");
            sw.WriteLine("            load Iboost dac_sssc _ofs;              * Load the boost phase current threshold in the current DAC");
            sw.WriteLine("            cwer peak1 ocur row2;                   * Jump to peak phase when current is over threshold");
            // Both channel 1 cores write the same flag 0, so the last write from either core
            // decides whether the converter core idles.
            sw.WriteLine("            stf low b0;                             * set flag0 low to force the DC-DC converter in idle mode");
            sw.WriteLine("            stos off on on;                         * Turn VBAT off, BOOST on, LS on");
            sw.WriteLine("            wait row12;                             * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### Peak phase continue on Vbat ###");
            sw.WriteLine("peak1:      ldcd rst _ofs keep keep Tpeak_tot c1;   * Load the length of the total peak phase in counter 1");
            sw.WriteLine("            load Ipeak dac_sssc _ofs;               * Load the peak current threshold in the current DAC");
            sw.WriteLine("            cwer bypass1 tc1 row2;                  * Jump to bypass phase when tc1 reaches end of count");
            sw.WriteLine("            cwer peak_on1 tc2 row3;                 * Jump to peak_on when tc2 reaches end of count");
            sw.WriteLine("            cwer peak_off1 ocur row4;               * Jump to peak_off when current is over threshold");
            sw.WriteLine("            stf high b0;                            * set flag0 high to release the DC-DC converter idle mode");
            sw.WriteLine("            ");

            sw.WriteLine("peak_on1:   stos on off on;                         * Turn VBAT on, BOOST off, LS on");
            sw.WriteLine("            wait row124;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("peak_off1:  ldcd rst ofs keep keep Tpeak_off c2;    * Load in the counter 2 the length of the peak_off phase");
            sw.WriteLine("            stos off off on;                        * Turn VBAT off, BOOST off, LS on");
            sw.WriteLine("            wait row123;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### Bypass phase ###");
            sw.WriteLine("bypass1:    ldcd rst ofs keep keep Tbypass c3;      * Load in the counter 3 the length of the off_phase phase");
            sw.WriteLine("            stos off off off;                       * Turn VBAT off, BOOST off, LS off");
            sw.WriteLine("            cwer hold1 tc3 row4;                    * Jump to hold when tc3 reaches end of count");
            sw.WriteLine("            wait row14;                             * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### Hold phase on Vbat ###");
            sw.WriteLine("hold1:      ldcd rst _ofs keep keep Thold_tot c1;   * Load the length of the total hold phase in counter 2");
            sw.WriteLine("            load Ihold dac_sssc _ofs;               * Load the hold current threshold in the DAC");
            sw.WriteLine("            cwer eoinj1 tc1 row2;                   * Jump to eoinj phase when tc1 reaches end of count");
            sw.WriteLine("            cwer hold_on1 tc2 row3;                 * Jump to hold_on when tc2 reaches end of count");
            sw.WriteLine("            cwer hold_off1 ocur row4;               * Jump to hold_off when current is over threshold");
            sw.WriteLine("");

            sw.WriteLine("hold_on1:   stos on off on;                         * Turn VBAT on, BOOST off, LS on");
            sw.WriteLine("            wait row124;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("hold_off1:  ldcd rst _ofs keep keep Thold_off c2;   * Load the length of the hold_off phase in counter 1");
            sw.WriteLine("            stos off off on;                        * Turn VBAT off, BOOST off, LS on");
            sw.WriteLine("            wait row123;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### End of injection phase ###");
            sw.WriteLine("eoinj1:     stos off off off;                       * Turn VBAT off, BOOST off, LS off");
            sw.WriteLine("            stf high b0;                            * set flag0 to high to release the DC-DC converter idle mode");
            sw.WriteLine("            jmpf jr2;                               * Jump back to idle phase");
            sw.WriteLine("");

            sw.WriteLine("* ### End of Channel 1 - uCore1 code ###");
            // The writer is flushed and closed here. The caller cannot write to it, or to its
            // underlying stream, after this call.
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Writes two microcore programs for channel 2: a boost converter core and a pump actuator
        /// core. Together they load all eight names btnOK_Click writes into the channel 2 table:
        /// Vboost_low, Vboost_high, Isense4_low, Isense4_high, Thold_off, Thold_tot, Ipeak and
        /// Ihold. Neither program reads m_Gain, so the text is the same whether this runs before or
        /// after OK.
        /// </summary>
        public void InsertCh2PeakAndHoldMicrocode(StreamWriter sw)
        {
            // dram2.def plays the same role for the channel 2 data RAM that dram1.def plays for
            // channel 1.
            sw.WriteLine("#include \"dram2.def\";");
            sw.WriteLine("");

            sw.WriteLine("* ### Channel 2 - uCore0 controls dc-dc ###");
            sw.WriteLine("");
            sw.WriteLine("");

            sw.WriteLine("* ### Initialization phase ###");
            // The converter core uses fixed gains and does not read m_Gain. The pump core further
            // down does the same with gain 19.4.
            sw.WriteLine("init0:      stgn gain5.8 ossc;                          * Set the gain of the opamp of the current measure block 4");
            // Isense4_high goes into dac4h4n here, but dcdc_on and dcdc_off later load that same
            // DAC with Vboost_high and Vboost_low, replacing it.
            sw.WriteLine("            load Isense4_low dac_ossc _ofs;             * Load Isense4_high current threshold in DAC 4L");
            sw.WriteLine("            load Isense4_high dac4h4n _ofs;             * Load Isense4_high current threshold in DAC 4H");
            sw.WriteLine("            stdm null;                                  * Set the boost voltage DAC access mode");
            // No jump follows these three entries, so init0 runs straight into dcdc_on.
            sw.WriteLine("            cwer dcdc_idle _f0 row1;                    * Wait table entry for Vboost under Vboost_low threshold condition");
            sw.WriteLine("            cwer dcdc_on _vb row2;                      * Wait table entry for Vboost under Vboost_low threshold condition");
            sw.WriteLine("            cwer dcdc_off vb row3;                      * Wait table entry for Vboost over Vboost_high threshold condition");
            sw.WriteLine("");

            sw.WriteLine("* ### Asynchronous phase ###  ");
            // dcdc_on and dcdc_off form a hysteresis loop. dcdc_on loads the upper threshold and
            // waits for row 3 (vb high) to reach dcdc_off, which loads the lower threshold and
            // waits for row 2 to return. Row 1 sends either state to dcdc_idle when flag 0 drops.
            sw.WriteLine("dcdc_on:    load Vboost_high dac4h4n _ofs;              * Load the upper Vboost threshold in vboost_dac register");
            sw.WriteLine("            stdcctl async;                              * Enable asynchronous mode");
            sw.WriteLine("            wait row13;                                 * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### Synchronous phase ### ");
            sw.WriteLine("dcdc_off:   load Vboost_low dac4h4n _ofs;               * Load the upper Vboost threshold in vboost_dac register");
            sw.WriteLine("            stdcctl sync;                               * Enable synchronous mode");
            sw.WriteLine("            wait row12;                                 * Wait for one of the previously defined conditions");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Idle phase ### ");
            sw.WriteLine("dcdc_idle:  stdcctl sync;                               * Enable synchronous mode");
            // This core waits here while flag 0 is low. Flag 0 is the flag the channel 1 cores
            // pull low during their boost phase.
            sw.WriteLine("            jocr dcdc_idle _f0;                         * jump to previous line while flag 0 is low");
            sw.WriteLine("            jmpr dcdc_on;                               * force the DC-DC converter on when flag 0 goes high");
            sw.WriteLine("");

            sw.WriteLine("* ### End of Channel 2 - uCore0 code ###");
            sw.WriteLine("");

            sw.WriteLine("*********************************************************************************");
            sw.WriteLine("");

            sw.WriteLine("* ### Channel 2 - uCore1 drives fuel pump ###");
            sw.WriteLine("");
            sw.WriteLine("");

            sw.WriteLine("* ### Initialization phase ###");
            sw.WriteLine("init1:      stgn gain19.4 ossc;                     * Set the gain of the opamp of the current measure block 1");
            // jr1 points at eoact1. Both the falling-start entry and the fall-through at the end
            // of idle1 use it.
            sw.WriteLine("            ldjr1 eoact1;                           * Load the eoinj line label Code RAM address into the register jr1");
            sw.WriteLine("            ldjr2 idle1;                            * Load the idle line label Code RAM address into the register jr2");
            sw.WriteLine("            cwef jr1 _start row1;                   * If the start signal goes low, go to eoinj phase           ");
            sw.WriteLine("");

            sw.WriteLine("* ### Idle phase- the uPC loops here until start signal is present ###");
            // If neither start5 nor start6 matches, execution falls through to jr1, the
            // end-of-actuation label, and no output is switched on.
            sw.WriteLine("idle1:      joslr act5_start start5;                * Perform an actuation on act5 if start 5 (only) is active");
            sw.WriteLine("            joslr act6_start start6;                * Perform an actuation on act6 if start 6 (only) is active");
            sw.WriteLine("            jmpf jr1;                               * If more than 1 start active at the same time(or none), no actuation");
            sw.WriteLine("");

            sw.WriteLine("* ### Shortcuts definition per the injector to be actuated ###");
            // Both actuators share the high side hs5 and differ in the low side, ls5 or ls6. The
            // third shortcut is undef, and the later stos lines leave it with keep.
            sw.WriteLine("act5_start: dfsct hs5 ls5 undef;                    * Set the 2 shortcuts: VBAT, LS");
            sw.WriteLine("            jmpr peak1;                             * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("act6_start: dfsct hs5 ls6 undef;                    * Set the 2 shortcuts: VBAT, LS");
            sw.WriteLine("            jmpr peak1;                             * Jump to launch phase");
            sw.WriteLine("");

            sw.WriteLine("* ### Launch peak phase on bat ###");
            // The Ipeak and Ihold counts this core loads come from the channel 2 table.
            // btnOK_Click fills that table with the same values computed for channel 1 with m_Gain
            // and shunt 0.015, while this core's init1 sets gain 19.4.
            sw.WriteLine("peak1:      load Ipeak dac_ossc _ofs;               * Load the boost phase current threshold in the current DAC");
            // This core has no peak timer: the peak phase ends only through cur3 on row 2 or a
            // falling start on row 1.
            sw.WriteLine("            cwer hold1 cur3 row2;                   * Jump to peak phase when current is over threshold");
            sw.WriteLine("            stos on on keep;                        * Turn VBAT off, BOOST on, LS on");
            sw.WriteLine("            wait row12;                             * Wait for one of the previously defined conditions");
            sw.WriteLine("            ");

            sw.WriteLine("* ### Hold phase on Vbat ###    ");
            // Counter 1 with Thold_tot, the Tmax-based count, bounds the hold phase, and its end
            // of count on row 2 goes to eoact1.
            sw.WriteLine("hold1:      ldcd rst _ofs keep keep Thold_tot c1;   * Load the length of the total hold phase in counter 2");
            sw.WriteLine("            load Ihold dac_ossc _ofs;               * Load the hold current threshold in the DAC");
            sw.WriteLine("            cwer eoact1 tc1 row2;                   * Jump to eoinj phase when tc1 reaches end of count");
            sw.WriteLine("            cwer hold_on1 tc2 row3;                 * Jump to hold_on when tc2 reaches end of count");
            sw.WriteLine("            cwer hold_off1 cur3 row4;               * Jump to hold_off when current is over threshold");
            sw.WriteLine("");

            sw.WriteLine("hold_on1:   stos on on keep;                        * Turn VBAT on, LS on");
            sw.WriteLine("            wait row124;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            // Unlike on channel 1, this ldcd line also sets the outputs, so hold_off1 needs no
            // separate stos.
            sw.WriteLine("hold_off1:  ldcd rst _ofs off on Thold_off c2;      * Load the length of the hold_off phase in counter 1 and turn VBAT off, LS on");
            sw.WriteLine("            wait row123;                            * Wait for one of the previously defined conditions");
            sw.WriteLine("");

            sw.WriteLine("* ### End of injection phase ###");
            // keep leaves the undefined third shortcut unchanged while VBAT and LS switch off.
            sw.WriteLine("eoact1:     stos off off keep;                      * Turn VBAT off, LS off");
            sw.WriteLine("            jmpf jr2;                               * Jump back to idle phase");
            sw.WriteLine("");

            sw.WriteLine("* ### End of Channel 2 - uCore1 code ###");
            // As with channel 1, the writer is closed on return and cannot be reused.
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Runs when OK is clicked. A failed check shows a message, sets DialogResult to None and
        /// returns before any table is touched; only the Iboost failure also restores m_Gain. On
        /// success the handler leaves the DialogResult.OK set by the button, so the modal dialog
        /// closes after it returns.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in the order Iboost > Ipeak > Ihold, then the time budget. Only the first
            // failing rule is reported.
            if (this.Ipeak.Value >= this.Iboost.Value)
            {
                MessageBox.Show("IPeak must be less than IBoost");
                // btnOK carries DialogResult.OK. Resetting it to None keeps the dialog open so the
                // user can correct the value. Returning here leaves the DRAM tables untouched.
                this.DialogResult = DialogResult.None;
                return;
            }

            // Equal values fail too because the comparison is >=, so Ihold 6 with Ipeak 6 is
            // rejected.
            if (this.Ihold.Value >= this.Ipeak.Value)
            {
                MessageBox.Show("IHold must be less than IPeak");
                this.DialogResult = DialogResult.None;
                return;
            }

            // Tmax is entered in milliseconds, while the other times are in microseconds, so it is
            // scaled by 1000 before comparing. With the defaults, 10 * 1000 = 10000 us exceeds 500
            // + 45 + 45 = 590 us.
            if ((this.Tmax.Value * 1000) <= (this.TpeakTotal.Value + this.Tbypass.Value + this.TholdOff.Value))
            {
                MessageBox.Show("Tmax must be greater than (Tpeak Total + Tbypass + Thold Off)");
                this.DialogResult = DialogResult.None;
                return;
            }

            // Uses the same Tmax * 1000 conversion as THoldTotalDramValue below, so the count
            // checked is the count written. Tmax 10 gives 60000 and passes; 11 gives 66000 and
            // fails.
            if (CalculateTimerValue(Convert.ToDouble(this.Tmax.Value * 1000)) > 65535)
            {
                MessageBox.Show("Tmax is too long to fit the 16-bit timer count");
                this.DialogResult = DialogResult.None;
                return;
            }

            // Only this call can still change m_Gain, because the lock is set right after it. If
            // Iboost needs more than 255 counts at gain 8.68, m_Gain drops to 5.79 here. The Ipeak
            // and Ihold calls then read the new m_Gain, so all three thresholds share one gain.
            // With shunt 0.015 the switch happens above about 17.2 A: 17.2 * 8.68 * 0.015 + 0.25 =
            // 2.49 V, and 2.49 / 0.00977 = 255.
            double gain = this.m_Gain;
            this.IBoostDramValue = CalculateCurrentSenseDacValue((double)this.Iboost.Value, this.m_Gain);
            // A count still above 255 means even 5.79 was not enough: at that gain 25.9 A gives
            // 255 and passes, while 26.0 A gives 256. If m_bGainLocked was already true before
            // this click, no lowering happens and the limit is about 17.2 A.
            if (this.IBoostDramValue > 255)
            {
                MessageBox.Show("IBoost is too high for the 8-bit current DAC threshold");
                // The conversion may have lowered the gain; a corrected Iboost starts again from
                // the gain the dialog had.
                this.m_Gain = gain;
                this.DialogResult = DialogResult.None;
                return;
            }
            // Locking must come after the Iboost conversion and before the others. Otherwise a
            // large Ipeak could change the gain after Iboost was already converted with the old
            // one. It also keeps the boost converter conversions below from touching m_Gain.
            this.m_bGainLocked = true;
            // The formula grows with current, and the checks above ensured Ipeak < Iboost and
            // Ihold < Ipeak. Both counts are therefore at most the Iboost count and fit in 8 bits.
            // With the lowered gain, 6 A gives 78 instead of 105.
            this.IPeakDramValue = CalculateCurrentSenseDacValue((double)this.Ipeak.Value, this.m_Gain);
            this.IHoldDramValue = CalculateCurrentSenseDacValue((double)this.Ihold.Value, this.m_Gain);
            // The sum check above keeps TpeakTotal, Tbypass and TholdOff below Tmax, so their
            // counts fit in 16 bits. TpeakOff is limited by its 10000 us maximum to 60000.
            this.TPeakOffDramValue = CalculateTimerValue(Convert.ToDouble(this.TpeakOff.Value));
            this.TPeakTotalDramValue = CalculateTimerValue(Convert.ToDouble(this.TpeakTotal.Value));
            this.TBypassDramValue = CalculateTimerValue(Convert.ToDouble(this.Tbypass.Value));
            this.THoldOffDramValue = CalculateTimerValue(Convert.ToDouble(this.TholdOff.Value));
            // Thold_tot is the whole-pulse timeout in the generated microcode, so it is built from
            // Tmax and not from a hold-only time.
            this.THoldTotalDramValue = CalculateTimerValue(Convert.ToDouble(this.Tmax.Value * 1000));

            // Boost voltage thresholds use 0.3125 V per count. 64 V gives 204.8 and 65 V gives
            // 208. The Vboost_H maximum of 70.3 V gives 224.96.
            double db_VBoostLDramValue = (double)this.Vboost_L.Value / 0.3125;
            double db_VBoostHDramValue = (double)this.Vboost_H.Value / 0.3125;
            // Convert.ToUInt32 rounds to the nearest integer, with halves going to the even value.
            // So 204.8 becomes 205, unlike the truncating cast used for currents. It throws
            // OverflowException for values outside the uint range.
            this.VBoostLDramValue = Convert.ToUInt32(db_VBoostLDramValue);
            this.VBoostHDramValue = Convert.ToUInt32(db_VBoostHDramValue);

            // Boost converter current thresholds use a fixed gain of 5.79 and a 0.01 shunt, not
            // m_Gain. Example: 2.0 A gives (2 * 5.79 * 0.01 + 0.25) / 0.00977 = 37.44, giving 37.
            // 5.0 A gives 55.2, giving 55.
            this.IBoostLDramValue = CalculateCurrentSenseDacValue((double)this.Iboost_L.Value, 5.79, 0.01);
            this.IBoostHDramValue = CalculateCurrentSenseDacValue((double)this.Iboost_H.Value, 5.79, 0.01);

            // Program.GetApp supplies the main application form, whose DRAM tabs hold the two
            // tables.
            ApplicationForm appForm = Program.GetApp();

            // The string indexer looks only among the tab page's direct child controls and returns
            // null when none has that name. These names must match the control names on the tabs.
            DramBlockControl ch1ctrl = (DramBlockControl)appForm.tabDRAM1.Controls["dramBlockControl1"];
            DramBlockControl ch2ctrl = (DramBlockControl)appForm.tabDRAM2.Controls["dramBlockControl2"];

            // All 64 lines of both tables are cleared first. This stops labels and values from an
            // earlier run from surviving below the eight lines written next.
            for (int ictr = 0; ictr < 64; ictr++)
            {
                // getBinControlValueByLine is called for 0 to 63, so each table must expose at
                // least 64 lines.
                DRAMControl ch1CtrlByLine = ch1ctrl.getBinControlValueByLine(ictr);
                ch1CtrlByLine.SetLabelText("");
                ch1CtrlByLine.SetHexText("0000");

                DRAMControl ch2CtrlByLine = ch2ctrl.getBinControlValueByLine(ictr);
                ch2CtrlByLine.SetLabelText("");
                ch2CtrlByLine.SetHexText("0000");
            }

            // Each label text matches a name that the generated microcode loads, such as "load
            // Iboost" or "ldcd ... Tpeak_tot". Renaming one side alone breaks that match.
            ch1ctrl.getBinControlValueByLine(0).SetLabelText("Iboost");
            // Counts are passed as decimal strings; with the defaults this line gets 212.
            ch1ctrl.getBinControlValueByLine(0).SetDecText(this.IBoostDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(1).SetLabelText("Ipeak");
            // Default Ipeak gives 105 here, and default Ihold gives 65 on the next table line.
            ch1ctrl.getBinControlValueByLine(1).SetDecText(this.IPeakDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(2).SetLabelText("Ihold");
            ch1ctrl.getBinControlValueByLine(2).SetDecText(this.IHoldDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(3).SetLabelText("Tpeak_off");
            ch1ctrl.getBinControlValueByLine(3).SetDecText(this.TPeakOffDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(4).SetLabelText("Tpeak_tot");
            ch1ctrl.getBinControlValueByLine(4).SetDecText(this.TPeakTotalDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(5).SetLabelText("Tbypass");
            ch1ctrl.getBinControlValueByLine(5).SetDecText(this.TBypassDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(6).SetLabelText("Thold_off");
            ch1ctrl.getBinControlValueByLine(6).SetDecText(this.THoldOffDramValue.ToString());

            ch1ctrl.getBinControlValueByLine(7).SetLabelText("Thold_tot");
            // 60000 with the default Tmax of 10 ms, the largest whole value the timer check lets
            // through.
            ch1ctrl.getBinControlValueByLine(7).SetDecText(this.THoldTotalDramValue.ToString());

            // The channel 2 table holds the boost converter thresholds first. It then repeats
            // Thold_off, Thold_tot, Ipeak and Ihold for the pump core, using the same counts as
            // channel 1.
            ch2ctrl.getBinControlValueByLine(0).SetLabelText("Vboost_low");
            // Vboost_low and Vboost_high are the lower and upper thresholds that dcdc_off and
            // dcdc_on load in the channel 2 converter program.
            ch2ctrl.getBinControlValueByLine(0).SetDecText(this.VBoostLDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(1).SetLabelText("Vboost_high");
            ch2ctrl.getBinControlValueByLine(1).SetDecText(this.VBoostHDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(2).SetLabelText("Isense4_low");
            // Isense4_low and Isense4_high are loaded by the converter core's init0 into its low
            // and high DACs.
            ch2ctrl.getBinControlValueByLine(2).SetDecText(this.IBoostLDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(3).SetLabelText("Isense4_high");
            ch2ctrl.getBinControlValueByLine(3).SetDecText(this.IBoostHDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(4).SetLabelText("Thold_off");
            ch2ctrl.getBinControlValueByLine(4).SetDecText(this.THoldOffDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(5).SetLabelText("Thold_tot");
            ch2ctrl.getBinControlValueByLine(5).SetDecText(this.THoldTotalDramValue.ToString());

            // Ipeak and Ihold are the names the pump core loads in peak1 and hold1.
            ch2ctrl.getBinControlValueByLine(6).SetLabelText("Ipeak");
            ch2ctrl.getBinControlValueByLine(6).SetDecText(this.IPeakDramValue.ToString());

            ch2ctrl.getBinControlValueByLine(7).SetLabelText("Ihold");
            ch2ctrl.getBinControlValueByLine(7).SetDecText(this.IHoldDramValue.ToString());
        }

        /// <summary>
        /// Converts a current into current DAC counts: (I * gain * shunt + 0.25 V offset) / 0.00977
        /// V per count. Shunt defaults to 0.015. The boost converter thresholds pass 0.01 instead.
        /// </summary>
        private uint CalculateCurrentSenseDacValue(double currentInAmps, double gain, double shunt = 0.015)
        {
            double rDacLsBValue = 0.00977; // volts
            // Zero amps still maps to 25 counts, since 0.25 / 0.00977 = 25.59 truncates to 25.
            double offsetCompensationValue = 0.25; // volts
            uint caluclatedValue;

            // The cast truncates toward zero instead of rounding. Example with defaults: (14 A *
            // 8.68 * 0.015 + 0.25 V) / 0.00977 V = 212.16, giving 212. Ipeak 6 A gives 105.55,
            // giving 105. Ihold 3 A gives 65.57, giving 65.
            caluclatedValue = (uint)((currentInAmps * gain * shunt + offsetCompensationValue) / rDacLsBValue);

            // While unlocked, a result above 255 makes this method lower the gain to 5.79. It
            // writes the new gain into m_Gain as a side effect and recomputes. The recomputed
            // value is returned without further range checks.
            if (m_bGainLocked == false)
            {
                // The test is strict, so a count of exactly 255 keeps the original gain.
                if (caluclatedValue > 255) // greater than max - 255
                {
                    // Assigns both the local gain used in the recomputation and m_Gain. m_Gain is
                    // what the generated microcode writes after "stgn gain".
                    m_Gain = gain = 5.79;
                    // The recomputed count can still exceed 255; btnOK_Click checks only the
                    // Iboost result for that.
                    caluclatedValue = (uint)((currentInAmps * gain * shunt + offsetCompensationValue) / rDacLsBValue);
                }
            }

            // When locked, the first computation is returned as is, whatever its size.
            return caluclatedValue;
        }

        /// <summary>
        /// Converts a period in microseconds into counter ticks. The prescaler field 3 becomes a
        /// divider of 4, and 24 MHz / 4 = 6 MHz, so each microsecond is 6 ticks. Examples: 45 us
        /// gives 270, 500 us gives 3000, and Tmax 10 ms (10000 us) gives 60000.
        /// </summary>
        private uint CalculateTimerValue(double periodInUs)
        {
            // Both settings are constants, so every call uses 24 MHz divided by 4.
            double clockSelectValue = 1;
            double preScaler = 3;
            // The divider is one more than the prescaler setting. Removing this increment changes
            // every timer value by a factor of 4/3.
            preScaler++;
            // 24 is also the value that stays when clockSelectValue is neither 0 nor 1.
            double oscFrequency = 24;

            // The branch picks the oscillator frequency from the clock select setting: 0 selects
            // 12 MHz and 1 selects 24 MHz.
            if (clockSelectValue == 0)
            {
                oscFrequency = 12;
            }
            else if (clockSelectValue == 1)
            {
                oscFrequency = 24;
            }

            // 6 MHz with the constants above.
            double newFreq = oscFrequency / preScaler;
            // Tick length in microseconds, about 0.1667 with the constants above.
            double clockFreqInUsec = 1 / newFreq;

            // Dividing by a fractional period in double arithmetic can land slightly off a whole
            // number. The rounding below removes that.
            double countValue = periodInUs / clockFreqInUsec;

            // MidpointRounding.AwayFromZero rounds 1.5 to 2 and 2.5 to 3
            countValue = Math.Round(countValue, MidpointRounding.AwayFromZero);

            // Rounding happens first, so the cast only drops a zero fraction.
            return (uint)countValue;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created items. It may be null when the designer added
            // none.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base call comes last, so the form's own resources are released after the
            // components.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code that also sets the input ranges the rest of the form relies on.
        /// Time inputs allow up to 10000 us, Vboost_L up to 70 V and Vboost_H up to 70.3 V. Current
        /// and voltage inputs have one decimal place, and Tmax takes whole numbers. Wherever no
        /// Maximum is set, the NumericUpDown default range of 0 to 100 applies. It also gives btnOK
        /// DialogResult.OK and the Click handler, and the Cancel button DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            Label label2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MicrocodeGenerationForm));
            this.Ipeak = new NumericUpDown();
            this.pictureBox1 = new PictureBox();
            this.groupBox1 = new GroupBox();
            this.label8 = new Label();
            this.TholdOff = new NumericUpDown();
            this.label7 = new Label();
            this.Tmax = new NumericUpDown();
            this.label6 = new Label();
            this.Tbypass = new NumericUpDown();
            this.label5 = new Label();
            this.TpeakOff = new NumericUpDown();
            this.label4 = new Label();
            this.TpeakTotal = new NumericUpDown();
            this.label3 = new Label();
            this.Ihold = new NumericUpDown();
            this.label1 = new Label();
            this.Iboost = new NumericUpDown();
            this.btnOK = new Button();
            this.button1 = new Button();
            this.groupBox2 = new GroupBox();
            this.label9 = new Label();
            this.Vboost_H = new NumericUpDown();
            this.label10 = new Label();
            this.Vboost_L = new NumericUpDown();
            this.label11 = new Label();
            this.Iboost_L = new NumericUpDown();
            this.label12 = new Label();
            this.Iboost_H = new NumericUpDown();
            label2 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.Ipeak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TholdOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tmax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbypass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TpeakOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TpeakTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ihold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Vboost_H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vboost_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost_L)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost_H)).BeginInit();
            this.SuspendLayout();
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.Location = new System.Drawing.Point(19, 60);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(51, 13);
            label2.TabIndex = 3;
            label2.Text = "IPeak (A)";
            //
            // Ipeak
            //
            this.Ipeak.DecimalPlaces = 1;
            this.Ipeak.Increment = 0.1M;
            this.Ipeak.Location = new System.Drawing.Point(107, 58);
            this.Ipeak.Name = "Ipeak";
            this.Ipeak.Size = new System.Drawing.Size(57, 20);
            this.Ipeak.TabIndex = 2;
            //
            // pictureBox1
            //
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(494, 463);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.TholdOff);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.Tmax);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.Tbypass);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.TpeakOff);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TpeakTotal);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.Ihold);
            this.groupBox1.Controls.Add(label2);
            this.groupBox1.Controls.Add(this.Ipeak);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.Iboost);
            this.groupBox1.Location = new System.Drawing.Point(536, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 249);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Injection Pulse Parameters";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(19, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Thold Off (us)";
            //
            // TholdOff
            //
            this.TholdOff.Location = new System.Drawing.Point(107, 188);
            this.TholdOff.Maximum = 10000M;
            this.TholdOff.Name = "TholdOff";
            this.TholdOff.Size = new System.Drawing.Size(57, 20);
            this.TholdOff.TabIndex = 14;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(19, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Tmax (ms)";
            //
            // Tmax
            //
            this.Tmax.Location = new System.Drawing.Point(107, 214);
            this.Tmax.Name = "Tmax";
            this.Tmax.Size = new System.Drawing.Size(57, 20);
            this.Tmax.TabIndex = 12;
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(19, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tbypass (us)";
            //
            // Tbypass
            //
            this.Tbypass.Location = new System.Drawing.Point(107, 162);
            this.Tbypass.Maximum = 10000M;
            this.Tbypass.Name = "Tbypass";
            this.Tbypass.Size = new System.Drawing.Size(57, 20);
            this.Tbypass.TabIndex = 10;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Tpeak Off (us)";
            //
            // TpeakOff
            //
            this.TpeakOff.Location = new System.Drawing.Point(107, 136);
            this.TpeakOff.Maximum = 10000M;
            this.TpeakOff.Name = "TpeakOff";
            this.TpeakOff.Size = new System.Drawing.Size(57, 20);
            this.TpeakOff.TabIndex = 8;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(19, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Tpeak Total (us)";
            //
            // TpeakTotal
            //
            this.TpeakTotal.Location = new System.Drawing.Point(107, 110);
            this.TpeakTotal.Maximum = 10000M;
            this.TpeakTotal.Name = "TpeakTotal";
            this.TpeakTotal.Size = new System.Drawing.Size(57, 20);
            this.TpeakTotal.TabIndex = 6;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(19, 86);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "IHold (A)";
            //
            // Ihold
            //
            this.Ihold.DecimalPlaces = 1;
            this.Ihold.Increment = 0.1M;
            this.Ihold.Location = new System.Drawing.Point(107, 84);
            this.Ihold.Name = "Ihold";
            this.Ihold.Size = new System.Drawing.Size(57, 20);
            this.Ihold.TabIndex = 4;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(19, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "IBoost (A)";
            //
            // Iboost
            //
            this.Iboost.DecimalPlaces = 1;
            this.Iboost.Increment = 0.1M;
            this.Iboost.Location = new System.Drawing.Point(107, 32);
            this.Iboost.Name = "Iboost";
            this.Iboost.Size = new System.Drawing.Size(57, 20);
            this.Iboost.TabIndex = 0;
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(552, 452);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // button1
            //
            this.button1.DialogResult = DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(634, 452);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.Iboost_L);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.Iboost_H);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.Vboost_L);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.Vboost_H);
            this.groupBox2.Location = new System.Drawing.Point(536, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(187, 160);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DC to DC Converter Parameters";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(19, 31);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 3;
            this.label9.Text = "VBoost High (V)";
            //
            // Vboost_H
            //
            this.Vboost_H.DecimalPlaces = 1;
            this.Vboost_H.Increment = 0.1M;
            this.Vboost_H.Location = new System.Drawing.Point(107, 29);
            this.Vboost_H.Maximum = 70.3M;
            this.Vboost_H.Name = "Vboost_H";
            this.Vboost_H.Size = new System.Drawing.Size(57, 20);
            this.Vboost_H.TabIndex = 2;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(19, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "VBoost Low (V)";
            //
            // Vboost_L
            //
            this.Vboost_L.DecimalPlaces = 1;
            this.Vboost_L.Increment = 0.1M;
            this.Vboost_L.Location = new System.Drawing.Point(107, 54);
            this.Vboost_L.Maximum = 70M;
            this.Vboost_L.Name = "Vboost_L";
            this.Vboost_L.Size = new System.Drawing.Size(57, 20);
            this.Vboost_L.TabIndex = 4;
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(19, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(76, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "IBoost Low (V)";
            //
            // Iboost_L
            //
            this.Iboost_L.DecimalPlaces = 1;
            this.Iboost_L.Increment = 0.1M;
            this.Iboost_L.Location = new System.Drawing.Point(107, 105);
            this.Iboost_L.Name = "Iboost_L";
            this.Iboost_L.Size = new System.Drawing.Size(57, 20);
            this.Iboost_L.TabIndex = 8;
            //
            // label12
            //
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(19, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(78, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "IBoost High (V)";
            //
            // Iboost_H
            //
            this.Iboost_H.DecimalPlaces = 1;
            this.Iboost_H.Increment = 0.1M;
            this.Iboost_H.Location = new System.Drawing.Point(107, 80);
            this.Iboost_H.Name = "Iboost_H";
            this.Iboost_H.Size = new System.Drawing.Size(57, 20);
            this.Iboost_H.TabIndex = 6;
            //
            // MicrocodeGenerationForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 489);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "MicrocodeGenerationForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Microcode Generation Parameters";
            ((System.ComponentModel.ISupportInitialize)(this.Ipeak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TholdOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tmax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbypass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TpeakOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TpeakTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ihold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Vboost_H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Vboost_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost_L)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Iboost_H)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
