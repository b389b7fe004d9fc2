/*
 * Drives the tracer tab of the main form and two filter-length panels. For the tracer, it builds
 * an AsicTracer command line from the project's register values, runs it through a temporary batch
 * file and watches the started process. UpdateTracerParameters reads the trace configuration,
 * channel and routine registers into the m_strTracer* and related fields and shows them;
 * TraceBtn_Click later reads those fields, so it depends on that update having run for the current
 * project. SaveConfigBtn_Click writes the checked, valid options as Option elements with a type
 * attribute followed by a value attribute. LoadConfigBtn_Click clears all options and reads them
 * back by attribute position through SetOptions. InitTracerControlList builds the hex-entry list
 * that TraceBtn_Click walks and starts the timer whose ticks let UpdateUIState lock the option
 * controls while the traced process runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;
using Ookii.Dialogs;
using AsicSimSuite.AsicTracer;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Drawing;



namespace MC33816DevStudio
{
    public partial class ApplicationForm : Form
    {
        #region Private Member Variables

        private static readonly Regex regEx = new Regex(@"\s+");


        #endregion

        #region Private Functions

        /// <summary>
        /// Recomputes the filter length from the entered time and the chosen ck when both are
        /// valid. On invalid input it only sets the error status and leaves textBox_filter_length
        /// unchanged.
        /// </summary>
        private void Update_filter_length()
        {
            Boolean res;
            res = IsInt(textBox_filter_time.Text);
            // IsInt is checked first, so the Convert.ToInt32 calls only run on text it accepts.
            // The time must lie in 334 to 5334 inclusive, and a ck item must be selected, since
            // SelectedIndex -1 means none is chosen.
            if (res == true && textBox_filter_time.Text != string.Empty && ((Convert.ToInt32(textBox_filter_time.Text) >= 334) && (Convert.ToInt32(textBox_filter_time.Text) <= 5334)) 
                             && combo_filter_ck.SelectedIndex != -1)
            {
                // The entered time is scaled by 1e-9 and the ck item by 1e6, so the length is time
                // times ck minus one. For example, 1000 with a selected ck of 12 gives 1e-6 /
                // (1/12e6) = 12, minus 1 = 11.
                double Length_in_ms = (Convert.ToDouble(textBox_filter_time.Text, CultureInfo.InvariantCulture)) * 0.000000001;
                double Ck = Convert.ToDouble(combo_filter_ck.SelectedItem, CultureInfo.InvariantCulture) * 1000000;
                double ck_us = 1 / Ck;
                // AwayFromZero rounds a half up to the next whole number, so 11.5 becomes 12
                // rather than the even 12 or 11 that banker's rounding might give.
                textBox_filter_length.Text = Convert.ToString(Math.Round(((Length_in_ms / ck_us) - 1), MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                StatusLabel.BackColor = colorSuccess;
                StatusLabel.Text = "Ready!";
            }
            else
            {
                StatusLabel.BackColor = colorError;
                StatusLabel.Text = "Enter Time value as integer between 334 - 5334ns and select ck!";
            }
        }

        /// <summary>
        /// Both the time box and the ck combo recompute the Vboost filter length on every change,
        /// so textBox_boost_filter_Length follows the inputs as they are edited.
        /// </summary>
        private void textBox_boost_filter_time_TextChanged(object sender, EventArgs e)
        {
            Update_boost_filter_length();
        }

        private void combo_boost_filter_ck_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_boost_filter_length();
        }

        /// <summary>
        /// Applies the length and the filter type to the io_boost_filter bit display. The time is
        /// checked again with the same rule as Update_boost_filter_length, but the bits come from
        /// textBox_boost_filter_Length, not from the time itself.
        /// </summary>
        private void button_boost_filter_apply_Click(object sender, EventArgs e)
        {
            if ((IsNumeric(textBox_boost_filter_time.Text) == true) && textBox_boost_filter_time.Text != string.Empty && ((Convert.ToDouble(textBox_boost_filter_time.Text, CultureInfo.InvariantCulture)) >= 0.334) && ((Convert.ToDouble(textBox_boost_filter_time.Text, CultureInfo.InvariantCulture)) <= 682.6)
                && combo_boost_filter_ck.SelectedIndex != -1)
            {
                String filter_type;
                // The length text is converted to a binary string here and then read character by
                // character below.
                String Length_bin = Transformation.DecToBin(textBox_boost_filter_Length.Text);
                // The reset radio gives type "0". Any other choice gives "1", which also sets
                // Bit12 and appears in the status text.
                if (radio_boost_filter_type_reset.Checked)
                {
                    filter_type = "0";
                }
                else
                {
                    filter_type = "1";
                }
                // The bits are rewritten only when the binary string has 12 or more characters. In
                // that case all thirteen are cleared first, so no bit from an earlier apply
                // survives, and only the first 12 characters of the reversed string are mapped.
                if (Length_bin.Length >= 12)
                {
                    io_boost_filter.Bit00State = 0;
                    io_boost_filter.Bit01State = 0;
                    io_boost_filter.Bit02State = 0;
                    io_boost_filter.Bit03State = 0;
                    io_boost_filter.Bit04State = 0;
                    io_boost_filter.Bit05State = 0;
                    io_boost_filter.Bit06State = 0;
                    io_boost_filter.Bit07State = 0;
                    io_boost_filter.Bit08State = 0;
                    io_boost_filter.Bit09State = 0;
                    io_boost_filter.Bit10State = 0;
                    io_boost_filter.Bit11State = 0;
                    io_boost_filter.Bit12State = 0;
                    if (filter_type == "1")
                    {
                        io_boost_filter.Bit12State = 1;
                    }
                    // Character i of the string returned by ReverseString(Length_bin) sets Bit i,
                    // for i from 0 to 11. For example, a reversed string starting "1010" sets
                    // Bit00 and Bit02 and leaves Bit01 and Bit03 at 0.
                    for (int i = 0; i < 12; i++)
                    {
                        if (ReverseString(Length_bin).Substring(i, 1) == "1")
                        {
                            switch (i)
                            {
                                case 0:
                                    io_boost_filter.Bit00State = 1;
                                    break;
                                case 1:
                                    io_boost_filter.Bit01State = 1;
                                    break;
                                case 2:
                                    io_boost_filter.Bit02State = 1;
                                    break;
                                case 3:
                                    io_boost_filter.Bit03State = 1;
                                    break;
                                case 4:
                                    io_boost_filter.Bit04State = 1;
                                    break;
                                case 5:
                                    io_boost_filter.Bit05State = 1;
                                    break;
                                case 6:
                                    io_boost_filter.Bit06State = 1;
                                    break;
                                case 7:
                                    io_boost_filter.Bit07State = 1;
                                    break;
                                case 8:
                                    io_boost_filter.Bit08State = 1;
                                    break;
                                case 9:
                                    io_boost_filter.Bit09State = 1;
                                    break;
                                case 10:
                                    io_boost_filter.Bit10State = 1;
                                    break;
                                case 11:
                                    io_boost_filter.Bit11State = 1;
                                    break;
                            }
                        }
                    }
                }
                StatusLabel.BackColor = colorSuccess;
                StatusLabel.Text = "Done: Set filter length of " + textBox_boost_filter_Length.Text + " and type " + filter_type + " for Vboost filter";
            }
            else
            {
                StatusLabel.BackColor = colorError;
                StatusLabel.Text = "Enter Time value as integer between 0.334 - 682.6us and select ck!";
            }

        }

        /// <summary>
        /// Uses the same scheme as Update_filter_length, except that the time is scaled by 1e-6 and
        /// any numeric value from 0.334 to 682.6 is accepted. For example, 10 with a selected ck of
        /// 12 gives 10e-6 * 12e6 = 120, minus 1 = 119.
        /// </summary>
        private void Update_boost_filter_length()
        {
            if (IsNumeric(textBox_boost_filter_time.Text) && textBox_boost_filter_time.Text != string.Empty && ((Convert.ToDouble(textBox_boost_filter_time.Text, CultureInfo.InvariantCulture)) >= 0.334) && ((Convert.ToDouble(textBox_boost_filter_time.Text, CultureInfo.InvariantCulture)) <= 682.6)
                && combo_boost_filter_ck.SelectedIndex != -1)
            {
                double Length_in_us= (Convert.ToDouble(textBox_boost_filter_time.Text, CultureInfo.InvariantCulture))*0.000001;
                double Ck = Convert.ToDouble(combo_boost_filter_ck.SelectedItem, CultureInfo.InvariantCulture) * 1000000;
                double ck_us = 1 / Ck;
                textBox_boost_filter_Length.Text = Convert.ToString(Math.Round(((Length_in_us / ck_us) - 1), MidpointRounding.AwayFromZero), CultureInfo.InvariantCulture);
                StatusLabel.BackColor = colorSuccess;
                StatusLabel.Text = "Ready!";
            }
            else
            {
                StatusLabel.BackColor = colorError;
                StatusLabel.Text = "Enter Time value as integer between 0.334 - 682.6us and select ck!";
            }
        }

        private void apply_vboost_current_DRAM_Click(object sender, EventArgs e)
        {

        }

        private void button_apply_timer_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Replaces the current options with those in a chosen XML file. Every option is cleared
        /// first, so an option missing from the file ends up unchecked.
        /// </summary>
        private void LoadConfigBtn_Click(object sender, EventArgs e)
        {
            string[] attributes = new string[2];

            OpenFileDialog fileDialog;

            fileDialog = new OpenFileDialog();

            fileDialog.DefaultExt = "xml";
            fileDialog.Filter = "Configuration file (*.xml)|*.xml|All files (*.*)|*.*";
            fileDialog.InitialDirectory = string.Empty;
            // Cancelling the dialog returns before anything is cleared, so the current options
            // stay as they are.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ClearAllTracerOptions();
                XmlReader reader = XmlReader.Create(fileDialog.FileName);

                while (reader.Read())
                {
                    //Empty attributes for overwriting existing list content
                    attributes[0] = "";
                    // Resetting both slots for each node keeps a value-less Option such as /i from
                    // carrying over the value of an earlier Option.
                    attributes[1] = "";
                    // Only elements named Option are used; the Tracer root, whitespace and any
                    // other node are skipped.
                    if ((reader.NodeType == XmlNodeType.Element) && (reader.Name == "Option"))
                    {
                        //Read all attributes
                        for (int n = 0; n < reader.AttributeCount; n++)
                        {
                            // Attributes are taken by position, not by name. The first is treated
                            // as the type and the second as the value, which matches the order in
                            // which SaveConfigBtn_Click writes them.
                            attributes[n] = reader.GetAttribute(n);
                        }
                        //Set all compare controls to specified values
                        SetOptions(attributes);
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Writes a Tracer root with one Option element per checked option. Hex and combo options
        /// are written only when they are also Valid, and the check-only options /i and /xo carry
        /// just a type attribute.
        /// </summary>
        private void SaveConfigBtn_Click(object sender, EventArgs e)
        {
            // XML

            SaveFileDialog fileDialog;

            fileDialog = new SaveFileDialog();

            fileDialog.DefaultExt = "xml";
            fileDialog.Filter = "Configuration file (*.xml)|*.xml|All files (*.*)|*.*";
            fileDialog.InitialDirectory = string.Empty;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Settings
                XmlWriterSettings xmlSettings = new XmlWriterSettings();
                // Indenting only adds whitespace nodes, which LoadConfigBtn_Click skips because
                // they are not Option elements.
                xmlSettings.Indent = true;

                // Create
                XmlWriter writer = XmlWriter.Create(fileDialog.FileName, xmlSettings);

                writer.WriteStartElement("Tracer");

                if (iOptionEntryCheck.Checked)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/i");
                    writer.WriteEndElement();
                }
                if (xoOptionEntryCheck.Checked)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/xo");
                    writer.WriteEndElement();
                }
                // Hex values go through FormatTextHexValue, so a hex entry is saved as "0x" plus
                // its digits, which SetTextHexOptionFormat recognises on load.
                if (jr1OptionEntryTextHex.Checked && jr1OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/jr1");
                    writer.WriteAttributeString("value", FormatTextHexValue(jr1OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (jr2OptionEntryTextHex.Checked && jr2OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/jr2");
                    writer.WriteAttributeString("value", FormatTextHexValue(jr2OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (w1OptionEntryTextHex.Checked && w1OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/w1");
                    writer.WriteAttributeString("value", FormatTextHexValue(w1OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (w2OptionEntryTextHex.Checked && w2OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/w2");
                    writer.WriteAttributeString("value", FormatTextHexValue(w2OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (w3OptionEntryTextHex.Checked && w3OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/w3");
                    writer.WriteAttributeString("value", FormatTextHexValue(w3OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (w4OptionEntryTextHex.Checked && w4OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/w4");
                    writer.WriteAttributeString("value", FormatTextHexValue(w4OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                if (w5OptionEntryTextHex.Checked && w5OptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/w5");
                    writer.WriteAttributeString("value", FormatTextHexValue(w5OptionEntryTextHex));
                    writer.WriteEndElement();
                }
                 if (xOptionEntryTextHex.Checked && xOptionEntryTextHex.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/x");
                    writer.WriteAttributeString("value", FormatTextHexValue(xOptionEntryTextHex));
                    writer.WriteEndElement();
                }
               // The combo is written as its Value text, which LoadConfigBtn_Click hands back
               // through SetSelectedText.
               if (icOptionEntryCombo.Checked && icOptionEntryCombo.Valid)
                {
                    writer.WriteStartElement("Option");
                    writer.WriteAttributeString("type", "/ic");
                    writer.WriteAttributeString("value", icOptionEntryCombo.Value);
                    writer.WriteEndElement();
                }
 
                writer.WriteEndElement();

                // Close writes out any buffered XML; the file is complete only after this call.
                writer.Close();
            }
        }



        /// <summary>
        /// The hex entry list drives the per-option loop in TraceBtn_Click.
        /// </summary>
        private void InitTracerControlList()
        {
            // The combo is given the ICoptions enum declared at the end of this class as its
            // EnumType.
            icOptionEntryCombo.EnumType = typeof(ICoptions);
            // create control lists and add controls
            entryListTextHex = new List<OptionEntryTextHex>();
            // The order of this list sets the order in which TraceBtn_Click appends these options
            // to the command line. /i, /xo and /ic are not in the list and are appended after
            // them.
            entryListTextHex.Add(jr1OptionEntryTextHex);
            entryListTextHex.Add(jr2OptionEntryTextHex);
            entryListTextHex.Add(w1OptionEntryTextHex);
            entryListTextHex.Add(w2OptionEntryTextHex);
            entryListTextHex.Add(w3OptionEntryTextHex);
            entryListTextHex.Add(w4OptionEntryTextHex);
            entryListTextHex.Add(w5OptionEntryTextHex);
            entryListTextHex.Add(xOptionEntryTextHex);
            // Start update timer
            tracerUpdateTimer.Start();
        }

        /// <summary>
        /// Builds the AsicTracer command line from the project fields and option controls, writes
        /// it into a batch file in the temp folder and starts that file through the shell. The
        /// source path and routine address fields it reads are filled by UpdateTracerParameters.
        /// </summary>
        private void TraceBtn_Click(object sender, EventArgs e)
        {
            List<String> argumentList = new List<string>();
            // check for valid project path
            if (!m_bProjectDirSet)
            {
                // Without an open project there is no source path or register data to trace, so
                // the method stops here.
                MessageBox.Show("You must open a project before the Tracer can be used.", cstrAppTitle);
                return;
            }

            // check trace stop address
            tbTraceStopAddress.Text = Binary2Hex(mainTraceStop.GetRegisterValue(), false);
            // check entry point address
            tbEntryPointAddress.Text = Binary2Hex(m_strTracerEntryPointAddress, false);

            // check trace start and stop addresses
            decimal traceStart = Binary2Decimal2(mainTraceStart.GetRegisterValue());
            // Both addresses are compared as decimals. The boxes above are refreshed first so they
            // show what is about to be traced.
            decimal traceStop = Binary2Decimal2(mainTraceStop.GetRegisterValue());

            // A start address that is not below the stop address is only a warning; answering Yes
            // continues with the same addresses.
            if (traceStart >= traceStop)
            {
                if (MessageBox.Show("The Trace Stop address should be greater than the Trace Start address in order for the trace to run correctly. Do you want to continue?",
                    cstrAppTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            // Save first;
            toolStripBtnSaveAll_Click(sender, e);
            
            //Add local path to virtual BAT-file
            path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)
                + Path.DirectorySeparatorChar;
            // The first two characters of the executable's folder, such as "C:", are later written
            // as a line of their own in the batch file. This switches to that drive before cd
            // runs, because cd in cmd does not change the drive by itself.
            char[] path_arr = path.ToCharArray();
            // set Tracer results dir to project destination directory
            m_strTracerResultsDir = m_strProjectPath + cstrTracerDir.Replace('\\', Path.DirectorySeparatorChar);
            //Add Source file path
            argumentList.Add(" \"" + m_strTracerSourceFilePath + "\" ");
            //Add Sourcecode driver
            argumentList.Add("/s " + m_strTracerSyntaxFile + " ");
            // Every piece ends in a space so that string.Concat can join them into one line later.
            // The source and results paths are wrapped in quotes so that paths with spaces
            // survive.
            argumentList.Add("/dev " + m_strTracerDevice + " ");
            //Add Results folder
            argumentList.Add("/rd \"" + m_strTracerResultsDir + "\" ");
            //Do not show date
            argumentList.Add("/nodate ");
            //Add Trace Start Address
            string tmpString = Binary2Decimal(mainTraceStart.GetRegisterValue());
            // Addresses are passed as decimal strings from Binary2Decimal, while the text boxes
            // show them in hex.
            argumentList.Add("/t " + tmpString + " ");
            //Add Trace Stop Address
            tmpString = Binary2Decimal(mainTraceStop.GetRegisterValue());
            argumentList.Add("/st " + tmpString + " ");
            //Add Entry Point Address
            tmpString = Binary2Decimal(m_strTracerEntryPointAddress);
            argumentList.Add("/e " + tmpString + " ");
            //Add Software Interrupt Routine Address
            tmpString = Binary2Decimal(m_strTracerSwIntAddress);
            argumentList.Add("/sw " + tmpString + " ");
            //Add Auto-sense Routine Address
            tmpString = Binary2Decimal(m_strDiagRoutineAddress);
            argumentList.Add("/a " + tmpString + " ");
            //Add Driver-disable Routine Address
            tmpString = Binary2Decimal(m_strDriverDisabledAddress);
            argumentList.Add("/d " + tmpString + " ");
            //Calculate core frequency
            float coreFreq = 0;
            string PLLDivisor = mainPllConfig.GetRegisterValue();
            // The character at index 15 of the PLL register string picks a base of 24 or 12. That
            // base is divided by the prescaler value plus one, so a prescaler of 0 divides by 1,
            // and 1 with the 24 base gives 24 / 2 = 12.00. Two decimals are written to tbFrequency
            // and passed after /f.
            if (PLLDivisor[15] == '1')  // Select test input clock or external clock
            {
                coreFreq = 24;
            }
            else
            {
                coreFreq = 12;
            }

            string prescaler = mainClockPrescaler.GetRegisterValue();
            double dPrescaler = Convert.ToDouble(Binary2Decimal(prescaler)) + 1;

            double dResult = coreFreq / dPrescaler;
            tbFrequency.Text = dResult.ToString("F2");
            argumentList.Add("/f " + tbFrequency.Text + " ");
            
            //Add all selected and valid options
            foreach (OptionEntryTextHex item in entryListTextHex)
            {
                if (item.Checked)
                {
                    // A checked but invalid entry stops the run before any batch file is written,
                    // although the project has already been saved by then.
                    if (!item.Valid)
                    {
                        //Error during parsing options, abort
                        return;
                    }
                    // Each checked hex option adds its name and its Value as two separate
                    // space-terminated pieces.
                    argumentList.Add("/" + item.OptName + " ");
                    argumentList.Add(item.Value.ToString() + " ");
                }
            }

            // /i and /xo are flags with no value. /ic is added only when it is checked and Valid,
            // with its value in the same piece.
            if (iOptionEntryCheck.Checked)
                argumentList.Add("/" + iOptionEntryCheck.OptName + " ");
            if (xoOptionEntryCheck.Checked)
                argumentList.Add("/" + xoOptionEntryCheck.OptName + " ");
            if (icOptionEntryCombo.Checked && icOptionEntryCombo.Valid)
                argumentList.Add("/" + icOptionEntryCombo.OptName + " " + icOptionEntryCombo.Value + " ");


            // call AsicTracer with arguments
            // create virtual BAT-file and set rights
            string batName = Path.GetTempPath()+ "AsicTracer.bat";
            // The batch file has a fixed name in the temp folder and is overwritten on every run.
            StreamWriter createBatchStr = new StreamWriter(batName);
            createBatchStr.WriteLine("@echo off");
            createBatchStr.WriteLine("echo.");
            createBatchStr.WriteLine("{0}{1}", path_arr[0], path_arr[1]);
            createBatchStr.WriteLine("cd " + path);
            createBatchStr.WriteLine("echo.");
            // The joined pieces follow the program name directly. The first piece starts with a
            // space, so the line reads AsicTracer "source" /s and so on.
            createBatchStr.WriteLine("AsicTracer" + string.Concat(argumentList.ToArray()));
            createBatchStr.WriteLine("echo.");
            createBatchStr.WriteLine("echo.");
            // CHOICE waits for Y, which keeps the console and the tracer output visible. It also
            // keeps the started process alive until the user answers, so UpdateUIState keeps the
            // option controls disabled until then.
            createBatchStr.WriteLine("CHOICE /C:Y /M \"Are you sure you want to exit");
            createBatchStr.WriteLine("cls");

            createBatchStr.Close();
            Process child = new Process();

            child.StartInfo.FileName = batName;
            // UseShellExecute lets the .bat file open through its file association in a new
            // console. Redirection must stay off, because redirecting streams requires
            // UseShellExecute to be false.
            child.StartInfo.UseShellExecute = true;
            child.StartInfo.RedirectStandardError = false;
            child.StartInfo.RedirectStandardInput = false;
            child.StartInfo.RedirectStandardOutput = false;
            // Start returns once the shell has launched the file; this method does not wait for
            // the trace to finish.
            child.Start();
            // Only a started tracer is watched by the UI timer: HasExited throws for one that
            // failed to start.
            myChild = child;

        }

        /// <summary>
        /// Each tick refreshes the enabled state of the tracer controls from myChild.
        /// </summary>
        private void tracerUpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateUIState();
        }

        /// <summary>
        /// The variable named running holds HasExited, so the controls are enabled once the process
        /// has exited and disabled while it runs. Before the first trace myChild is null and
        /// nothing is changed.
        /// </summary>
        private void UpdateUIState()
        {
           if (myChild != null)
            {
                bool running = myChild.HasExited;
                TraceBtn.Enabled = running;
                TraceResultsBtn.Enabled = running;
                LoadConfigBtn.Enabled = running;
                SaveConfigBtn.Enabled = running;
                ClearAllBtn.Enabled = running;
                iOptionEntryCheck.Enabled = running;
                jr1OptionEntryTextHex.Enabled = running;
                jr2OptionEntryTextHex.Enabled = running;
                w1OptionEntryTextHex.Enabled = running;
                w2OptionEntryTextHex.Enabled = running;
                w3OptionEntryTextHex.Enabled = running;
                w4OptionEntryTextHex.Enabled = running;
                w5OptionEntryTextHex.Enabled = running;
                xOptionEntryTextHex.Enabled = running;
                icOptionEntryCombo.Enabled = running;
            }
        }

        /// <summary>
        /// SetOptions calls this for each loaded hex option; it checks the entry and sets its
        /// format and value from the saved text.
        /// </summary>
        private void SetTextHexOptionFormat(OptionEntryTextHex ctrl, string value)
        {
            ctrl.SetCheck(true);
            // Only a value with x at index 1, such as "0x1F", switches to hex and drops the first
            // two characters. Any other value is decimal, as SaveConfigBtn_Click writes it.
            if (value.IndexOf("x") == 1)
            {
                ctrl.Format = IOFormat.Hex;
                ////Remove 0x notation
                ctrl.Value = value.Substring(2);
            }
            else
            {
                ctrl.Format = IOFormat.Source;
                ctrl.Value = value;
            }

        }

        /// <summary>
        /// attributes[0] is the option type and attributes[1] is its value. /i and /xo ignore the
        /// value, and an unknown type changes nothing.
        /// </summary>
        private void SetOptions(string[] attributes)
        {
            //Check type of option
            switch (attributes[0])
            {
                case "/i":
                    iOptionEntryCheck.SetCheck(true);
                    break;
                case "/xo":
                    xoOptionEntryCheck.SetCheck(true);
                    break;
                case "/jr1":
                    SetTextHexOptionFormat(jr1OptionEntryTextHex, attributes[1]);
                    break;
                case "/jr2":
                    SetTextHexOptionFormat(jr2OptionEntryTextHex, attributes[1]);
                    break;
                case "/w1":
                    SetTextHexOptionFormat(w1OptionEntryTextHex, attributes[1]);
                    break;
                case "/w2":
                    SetTextHexOptionFormat(w2OptionEntryTextHex, attributes[1]);
                    break;
                case "/w3":
                    SetTextHexOptionFormat(w3OptionEntryTextHex, attributes[1]);
                    break;
                case "/w4":
                    SetTextHexOptionFormat(w4OptionEntryTextHex, attributes[1]);
                    break;
                case "/w5":
                    SetTextHexOptionFormat(w5OptionEntryTextHex, attributes[1]);
                    break;
                case "/x":
                    SetTextHexOptionFormat(xOptionEntryTextHex, attributes[1]);
                    break;
                case "/ic":
                    icOptionEntryCombo.SetCheck(true);
                    icOptionEntryCombo.SetSelectedText(attributes[1]);
                    break;
                default:
                    break;
            }    
        }

        /// <summary>
        /// Unchecks every tracer option and empties the hex and combo values. LoadConfigBtn_Click
        /// calls it before reading, so the loaded file alone defines the options.
        /// </summary>
        private void ClearAllTracerOptions()
        {
            iOptionEntryCheck.SetCheck(false);
            xoOptionEntryCheck.SetCheck(false);
            jr1OptionEntryTextHex.SetCheck(false);
            jr1OptionEntryTextHex.Value = "";
            jr2OptionEntryTextHex.SetCheck(false);
            jr2OptionEntryTextHex.Value = "";
            w1OptionEntryTextHex.SetCheck(false);
            w1OptionEntryTextHex.Value = "";
            w2OptionEntryTextHex.SetCheck(false);
            w2OptionEntryTextHex.Value = "";
            w3OptionEntryTextHex.SetCheck(false);
            w3OptionEntryTextHex.Value = "";
            w4OptionEntryTextHex.SetCheck(false);
            w4OptionEntryTextHex.Value = "";
            w5OptionEntryTextHex.SetCheck(false);
            w5OptionEntryTextHex.Value = "";
            xOptionEntryTextHex.SetCheck(false);
            xOptionEntryTextHex.Value = "";
            icOptionEntryCombo.SetCheck(false);
            icOptionEntryCombo.SetSelectedText("");
        }

        private string FormatTextHexValue(OptionEntryTextHex ctrl)
        {
            string strResult = "";
            // check if entry is hex, otherwise show as dec
            if (ctrl.Format == IOFormat.Hex)
            {
                // Hex entries are written as "0x" and at least four uppercase hex digits, so 31
                // becomes "0x001F", which SetTextHexOptionFormat reads back as hex "001F". Other
                // entries give plain decimal, such as "31".
                strResult = "0x" + ((int)ctrl.Value).ToString("X4");
            }
            else
            {
                strResult = ((int)ctrl.Value).ToString();
            }
            return strResult;
        }


        /// <summary>
        /// Works out the channel and microcore from the trace configuration register and loads that
        /// channel's source path and routine addresses into the fields TraceBtn_Click uses. It then
        /// shows them together with the core frequency, and does nothing until a project is open.
        /// </summary>
        private void UpdateTracerParameters()
        {
            byte channel = 0;       // active channel for Ch1 == 1, Ch2 == 2
            byte microCore = 0;     // active microcore 0 for Seq0, 1 for Seq1
            float coreFreq = 0.0f;  // microcontroller core frequency

            if (m_bProjectDirSet)
            {
                // get current trace configuration
                string strTraceConfig = mainTraceConfig.GetRegisterValue();
                // Characters 6 and 7 of the register string select the channel and microcore. Any
                // other pair leaves channel at 0, so neither channel case runs: the path and
                // address fields keep their earlier values while the boxes show channel 0.
                strTraceConfig = strTraceConfig.Substring(6, 2);
                // find out which channel is selected
                switch (strTraceConfig)
                {
                    case "00":              // Ch1 Seq0
                        channel = 1;
                        microCore = 0;
                        break;
                    case "01":              // Ch1 Seq1
                        channel = 1;
                        microCore = 1;
                        break;
                    case "10":              // Ch2 Seq0
                        channel = 2;
                        microCore = 0;
                        break;
                    case "11":              // Ch2 Seq1
                        channel = 2;
                        microCore = 1;
                        break;
                }

                switch (channel)
                {
                    case 1:             // configure for Ch1
                        // get Ch1 source file path
                        m_strTracerSourceFilePath = Path.Combine(m_strCh1SourcePath, m_strCh1SourceFile);
                        m_strTracerSwIntAddress = ch1SwInterruptRoutineAddr.GetRegisterValue();
                        m_strDiagRoutineAddress = ch1DiagRoutineAddr.GetRegisterValue();
                        m_strDriverDisabledAddress = ch1DriverDisabledRoutineAddr.GetRegisterValue();

                        // configure for Seq0 or Seq1
                        if (microCore == 0)
                        {
                            // get Ch1 Seq0 entry point address
                            m_strTracerEntryPointAddress = ch1Seq0EntryPoint.GetRegisterValue();
                            // eliminate the upper six bits
                            m_strTracerSwIntAddress = m_strTracerSwIntAddress.Substring(10);
                            // Seq0 keeps everything from index 10, while Seq1 keeps six characters
                            // from index 4. For a 16-character string, both give six characters:
                            // 10 to 15 for Seq0, or 4 to 9 for Seq1.
                            m_strDiagRoutineAddress = m_strDiagRoutineAddress.Substring(10);
                            m_strDriverDisabledAddress = m_strDriverDisabledAddress.Substring(10);
                        }
                        else
                        {
                            // get Ch1 Seq1 entry point address
                            m_strTracerEntryPointAddress = ch1Seq1EntryPoint.GetRegisterValue();
                            // crop the upper and the lower four bits
                            m_strTracerSwIntAddress = m_strTracerSwIntAddress.Substring(4, 6);
                            m_strDiagRoutineAddress = m_strDiagRoutineAddress.Substring(4, 6);
                            m_strDriverDisabledAddress = m_strDriverDisabledAddress.Substring(4, 6);
                        }
                        break;

                    case 2:             // configure for Ch2
                        // get Ch2 source file path
                        m_strTracerSourceFilePath = Path.Combine(m_strCh2SourcePath, m_strCh2SourceFile);
                        m_strTracerSwIntAddress = ch2SwInterruptRoutineAddr.GetRegisterValue();
                        m_strDiagRoutineAddress = ch2DiagRoutineAddr.GetRegisterValue();
                        m_strDriverDisabledAddress = ch2DriverDisabledRoutineAddr.GetRegisterValue();

                        // configure for Seq0 or Seq1
                        if (microCore == 0)
                        {
                            // get Ch2 Seq0 entry point address
                            m_strTracerEntryPointAddress = ch2Seq0EntryPoint.GetRegisterValue();
                            // eliminate the upper six bits
                            m_strTracerSwIntAddress = m_strTracerSwIntAddress.Substring(10);
                            m_strDiagRoutineAddress = m_strDiagRoutineAddress.Substring(10);
                            m_strDriverDisabledAddress = m_strDriverDisabledAddress.Substring(10);
                        }
                        else
                        {
                            // get Ch2 Seq1 entry point address
                            m_strTracerEntryPointAddress = ch2Seq1EntryPoint.GetRegisterValue();
                            // crop the upper and the lower four bits
                            m_strTracerSwIntAddress = m_strTracerSwIntAddress.Substring(4, 6);
                            m_strDiagRoutineAddress = m_strDiagRoutineAddress.Substring(4, 6);
                            m_strDriverDisabledAddress = m_strDriverDisabledAddress.Substring(4, 6);
                        }
                        break;
                }
                // show channel and microcore in tracer control
                tbTracerChannel.Text = channel.ToString();
                tbTracerMicrocore.Text = microCore.ToString();
                // show start address in hex format
                tbTraceStartAddress.Text = Binary2Hex(mainTraceStart.GetRegisterValue(), false);
                // show stop address in hex format
                tbTraceStopAddress.Text = Binary2Hex(mainTraceStop.GetRegisterValue(), false);
                // show entry point address in hex
                tbEntryPointAddress.Text = Binary2Hex(m_strTracerEntryPointAddress, false);
                // show software interrupt routine address in hex format
                tbSoftwareIsrAddress.Text = Binary2Hex(m_strTracerSwIntAddress, false);
                // show diagnostic interrupt routine address in hex format
                tbDiagIsrAddress.Text = Binary2Hex(m_strDiagRoutineAddress, false);
                // show driver disabled address in hex format
                tbDriverDisabledAddress.Text = Binary2Hex(m_strDriverDisabledAddress, false);
                // derive core frequency
                string PLLDivisor = mainPllConfig.GetRegisterValue();
                if (PLLDivisor[15] == '1')  // Select test input clock or external clock
                {
                    coreFreq = 24;
                }
                else
                {
                    coreFreq = 12;
                }
                // get prescaler
                string prescaler = mainClockPrescaler.GetRegisterValue();
                double dPrescaler = Convert.ToDouble(Binary2Decimal(prescaler)) + 1;
                // derive sample clock frequency
                double dResult = coreFreq / dPrescaler;
                // One decimal is shown here; TraceBtn_Click recomputes the same value with two
                // decimals and overwrites this box.
                tbFrequency.Text = dResult.ToString("F1");
            } 
        }

        private void TracerHelpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The guide is opened through the shell from a Documents folder under the startup
                // path. Any failure, such as a missing file or no program to open it, only shows a
                // message.
                Process.Start(Application.StartupPath + @"\Documents\KTPSCDEBUGUG.pdf");
            }
            catch
            {
                MessageBox.Show("Unable to open the User's Guide.", cstrAppTitle);
            }
        }

        /// <summary>
        /// Opens the tracer results folder, whose path is built the same way as
        /// m_strTracerResultsDir in TraceBtn_Click. Starting a directory path through the shell
        /// opens it in a file browser window, and a missing folder gives a message instead.
        /// </summary>
        private void TraceResultsBtn_Click(object sender, EventArgs e)
        {
            // check for valid project path
            if (!m_bProjectDirSet)
            {
                MessageBox.Show("You must open a project before the Tracer results can be displayed.", cstrAppTitle);
                return;
            }

            // get trace results folder path
            string strTraceResultsPath = m_strProjectPath + ApplicationForm.cstrTracerDir.Replace('\\', Path.DirectorySeparatorChar);
            // check for trace results folder
            if (Directory.Exists(strTraceResultsPath))
            {
                // open the explorer window
                Process.Start(strTraceResultsPath);
            }
            else
            {
                MessageBox.Show("There are no trace results for this project. You must first run a " +
                    "trace session before displaying the results.", cstrAppTitle);
            }
        }

        private void ClearAllBtn_Click(object sender, EventArgs e)
        {
            ClearAllTracerOptions();
        }


        #endregion

        /// <summary>
        /// Carries the text line that failed to parse in Line; base() leaves the exception message
        /// at its default.
        /// </summary>
        public class ParseException : Exception
        {
            private readonly string line;

            public string Line
            {
                get { return line; }
            }

            public ParseException(string line)
                : base()
            {
                this.line = line;
            }
        }
        /// <summary>
        /// Set as the EnumType of icOptionEntryCombo in InitTracerControlList; its chosen value is
        /// written after /ic.
        /// </summary>
        public enum ICoptions
        {
            none,
            restart,
            continues
        };
    }
}
