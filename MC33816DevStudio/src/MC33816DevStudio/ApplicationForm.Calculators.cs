/*
 * Moves the diagnosis configuration registers between the form's register controls and a text
 * file, and runs the calculator panels that turn entered currents, voltages, periods and filter
 * times into DAC codes, timer counts or register bits. SaveDiagRegister writes 44 registers in a
 * fixed order from address 0x140, and btnLoadDiagReg_Click assigns parsed entries back in that
 * same order, so the two lists must stay aligned. Each calculator has an update method that
 * validates its inputs, fills derived text boxes, sets StatusLabel and returns true only for an
 * in-range result. Change handlers rerun it live, and the Apply buttons call it again before
 * copying bits into register controls.
 */
using System;
using System.IO;
using static MC33816DevStudio.RegFile;
using System.Xml.Serialization;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using System.Text.RegularExpressions;
using Ookii.Dialogs;
using System.Net.NetworkInformation;
using System.Diagnostics.Eventing.Reader;
using AsicSimSuite;

namespace MC33816DevStudio
{
	public partial class ApplicationForm : Form
	{
		/// <summary>
		/// Builds the whole file as one string, writes it in a single call, and the chosen format
		/// picks both the line formatting and the target file.
		/// </summary>
		private void SaveDiagRegister(AsicSimSuite.AsicTracer.IOFormat format)
		{
			String strData = "";
			String path = "";

			// Only the hex file gets the project header in front; the binary file holds register
			// lines only.
			if (format == AsicSimSuite.AsicTracer.IOFormat.Hex) strData = GetProjectData("Diagnosis Configuration Registers (DCR)");

			// Post-increment gives each register the next address. ls1 takes 0x140–0x142, ls7 has
			// one register at 0x152, hs1–hs5 take 0x153–0x161, the error parts 0x162–0x169, and
			// diagnosis_option ends at 0x16B.
			int address = 0x140;

			// The order of these lines is the file layout; the loader reads entries back by
			// position, so add or move a register in both places together.
			strData += FormatLine(diag_ls1_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls1_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls1_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls2_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls2_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls2_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls3_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls3_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls3_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls4_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls4_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls4_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls5_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls5_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls5_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls6_diag_config1.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls6_diag_config2.GetRegisterValue(),		format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls6_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_ls7_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs1_diag_config_1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs1_diag_config_2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs1_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs2_diag_config_1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs2_diag_config_2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs2_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs3_diag_config_1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs3_diag_config_2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs3_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs4_diag_config_1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs4_diag_config_2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs4_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs5_diag_config_1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs5_diag_config_2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_hs5_output_config.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq0ch1_part1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq0ch1_part2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq1ch1_part1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq1ch1_part2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq0ch2_part1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq0ch2_part2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq1ch2_part1.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_err_seq1ch2_part2.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_fw_external_request.GetRegisterValue(),	format, FormatAddessComment(address++), false);
			strData += FormatLine(diag_diagnosis_option.GetRegisterValue(),		format, FormatAddessComment(address++), false);

			// The file name comes from a per-format suffix appended to the project path, so a hex
			// save and a binary save produce two separate files.
			path = m_strProjectPath;
			if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
				path += cstrDiagRegPath;
			else path += cstrDiagRegPathHex;

			// write file
			try
			{
				// File.CreateText replaces any existing file at this path.
				using(StreamWriter streamWriter = File.CreateText(path))
				{
					streamWriter.Write(strData);
					streamWriter.Close();
				}
				// Binary saves stay silent and the confirmation also depends on the user
				// preference, so a hex save may show nothing.
				if (m_bShowRegSaveMsg && (format == AsicSimSuite.AsicTracer.IOFormat.Hex))
					MessageBox.Show("Diagnostics Register File Saved Successfully.", cstrAppTitle);
				// The unsaved flag is cleared only after the write succeeds; on an exception it
				// stays set.
				bDiagRegNotSaved = false;
			}
			catch (Exception ex)
			{
				// Write errors are only shown to the user and do not propagate, so callers cannot
				// tell the save failed.
				MessageBox.Show(ex.Message, "Register File Write Error");
			}
		}

		/// <summary>
		/// By default loads the hex file, falling back to the binary path only when the hex file is
		/// absent.
		/// </summary>
		void btnLoadDiagReg_Click(object sender, EventArgs e)
		{
			string strFileName = m_strProjectPath + cstrDiagRegPathHex;
			if (!File.Exists(strFileName)) strFileName = m_strProjectPath + cstrDiagRegPath;

			/* Prompt for file name if preference is set */
			if (m_bPromptForFileName)
			{
				// The dialog opens in the project's registers folder; its filter offers .bin first
				// and .hex second.
				OpenFileDialog openRegDlg = new OpenFileDialog();
				openRegDlg.InitialDirectory = Path.Combine(m_strProjectPath, "registers");
				openRegDlg.Filter = "Binary files|*.bin|Hex files|*.hex";
				if (openRegDlg.ShowDialog() == DialogResult.OK)
					strFileName = openRegDlg.FileName;
				else
					return; // don't load if user cancels dialog
			}

			try
			{
				// A missing file is retried with ".bin" replaced by ".cfg"; String.Replace changes
				// every occurrence of ".bin" in the path, not just the extension.
				if (!File.Exists(strFileName)) strFileName = strFileName.Replace(".bin", ".cfg");

				// The format is taken from the file name, and ParseFile yields one string per
				// register in file order.
				using(StreamReader streamReader = File.OpenText(strFileName))
				{
					// Entries are consumed strictly by position. If the array is too short, the
					// IndexOutOfRangeException is caught below, but the registers before the
					// failing index already hold the new values.
					int iRegRead = 0;

					string[] strRegArray = ParseFile(GetFormat(strFileName), streamReader);

					diag_ls1_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls1_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls1_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls2_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls2_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls2_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls3_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls3_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls3_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls4_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls4_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls4_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls5_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls5_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls5_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls6_diag_config1.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls6_diag_config2.SetRegisterValue(		strRegArray[iRegRead++]);
					diag_ls6_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_ls7_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs1_diag_config_1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs1_diag_config_2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs1_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs2_diag_config_1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs2_diag_config_2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs2_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs3_diag_config_1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs3_diag_config_2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs3_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs4_diag_config_1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs4_diag_config_2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs4_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs5_diag_config_1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs5_diag_config_2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_hs5_output_config.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq0ch1_part1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq0ch1_part2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq1ch1_part1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq1ch1_part2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq0ch2_part1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq0ch2_part2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq1ch2_part1.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_err_seq1ch2_part2.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_fw_external_request.SetRegisterValue(	strRegArray[iRegRead++]);
					diag_diagnosis_option.SetRegisterValue(		strRegArray[iRegRead++]);
				}
			}
			catch (Exception)
			{
				// Any failure lands here with one generic message: a missing file, a parse error
				// or too few entries.
				MessageBox.Show("An error occurred while reading the Diagnotics Configuration Registers file. Make sure the file is not corrupt and has the correct number of register entries. (64)", "Register File Read Error");
			}
		}

		/// <summary>
		/// Each value is a 16-character binary string. Registers not listed here, such as the diag
		/// config1/config2 and error registers, keep whatever values they had.
		/// </summary>
		public void SetDefaultRegisterValues()
		{
			mainFlagsDirection.SetRegisterValue("0001111111111111");
			mainFlagsSource.SetRegisterValue("0001001000000111");
			mainOffsetCompensationPrescaler.SetRegisterValue("0000000000101111");
			mainDriverConfig.SetRegisterValue("0110000000000000");
			mainPllConfig.SetRegisterValue("0000000000000001");
			mainSpiConfig.SetRegisterValue("0000000000001010");

			diag_ls1_output_config.SetRegisterValue("0000000000011110");
			diag_ls2_output_config.SetRegisterValue("0000000000011110");
			diag_ls3_output_config.SetRegisterValue("0000000000011110");
			diag_ls4_output_config.SetRegisterValue("0000000000011110");
			diag_ls5_output_config.SetRegisterValue("0000000000011110");
			diag_ls6_output_config.SetRegisterValue("0000000000011110");
			diag_ls7_output_config.SetRegisterValue("0000000000011110");
			diag_hs1_output_config.SetRegisterValue("0000000000011110");
			diag_hs2_output_config.SetRegisterValue("0000000000011110");
			diag_hs3_output_config.SetRegisterValue("0000000000011110");
			diag_hs4_output_config.SetRegisterValue("0000000000011110");
			diag_hs5_output_config.SetRegisterValue("0000000000011110");
			diag_diagnosis_option.SetRegisterValue("0000000000000001");

			io_fbk_sens_seq0_ch1.SetRegisterValue("0100010000000011");
			io_fbk_sens_seq1_ch1.SetRegisterValue("1000100000001100");
			io_fbk_sens_seq0_ch2.SetRegisterValue("0001000000110000");
			io_fbk_sens_seq1_ch2.SetRegisterValue("0010001111000000");
			io_out_acc_seq0_ch1.SetRegisterValue("0000001000100001");
			io_out_acc_seq1_ch1.SetRegisterValue("0000010001000010");
			io_out_acc_seq0_ch2.SetRegisterValue("0000100010000100");
			io_out_acc_seq1_ch2.SetRegisterValue("0000000100011000");
			io_bootstrap_charged.SetRegisterValue("0000000000011111");
			io_current_filter12.SetRegisterValue("0000000001000001");
			io_current_filter34l.SetRegisterValue("0000000001000001");
			io_current_filter4h4neg.SetRegisterValue("0000000001000001");
			io_boost_filter.SetRegisterValue("0000000000000001");
			io_hs12_ls_act.SetRegisterValue("0111111101111111");
			io_hs34_ls_act.SetRegisterValue("0111111101111111");
			io_hs5_ls_act.SetRegisterValue("0000000001111111");
			io_cur_block_access_part_1.SetRegisterValue("0000000001000001");
			io_cur_block_access_part_2.SetRegisterValue("0000001100000100");
		}

		/// <summary>
		/// Null gives false; any other object is tested through its ToString text as a double.
		/// </summary>
		public static bool IsNumeric(object o)
		{
			double num;
			return o != null && double.TryParse(o.ToString(), out num);
		}

		/// <summary>
		/// Accepts only whole numbers within the 64-bit range, so "3.0" or "1e3" return false.
		/// </summary>
		public static bool IsInt(object o)
		{
			Int64 num;
			return o != null && Int64.TryParse(o.ToString(), out num);
		}

		/// <summary>
		/// Accepts only '0' and '1' characters. An empty string returns true because the loop never
		/// runs.
		/// </summary>
		public static bool IsBin(string number)
		{
			string strnumber = number;

			foreach (char c in strnumber)
			{
				if (c != '0' && c != '1')
					return false;
			}
			return true;
		}

		public static bool IsHex(string number)
		{
			// The anchors force the whole string to be hex digits. The + rejects an empty string,
			// and \Z still allows one trailing newline.
			return Regex.IsMatch(number, @"\A\b[0-9a-fA-F]+\b\Z");
		}

		/// <summary>
		/// Callers reverse binary text so that character index i equals bit i, with the least
		/// significant bit first.
		/// </summary>
		public string ReverseString(string input)
		{
			Char[] cArray = input.ToCharArray();
			Array.Reverse(cArray);
			return new string(cArray);
		}

		/// <summary>
		/// Computes dac = (I × gain × Rshunt + 0.25) / 0.00977. For example, Rshunt 0.005, gain 10
		/// and I 10 give 0.5 + 0.25 = 0.75, and 0.75 / 0.00977 = 76.77, rounded to 77 (0x4D).
		/// </summary>
		private bool update_dac_value()
		{
			double Vgs = 0.25; //this comes from the datasheet (specification of the dac)
			double DAC_one = 0.00977; //this comes from the datasheet (specification of the dac)

			// The calculation runs only when every input is valid. Otherwise the else branch
			// reports the first failing input, in the order of its checks.
			if (textBox_Rshunt.Text !=string.Empty && IsNumeric(textBox_Rshunt.Text) && combo_current_gain.SelectedIndex != -1 && textBox_curr_thresh.Text != string.Empty && IsNumeric(textBox_curr_thresh.Text))
			{
				double R_current_shunt = Convert.ToDouble(textBox_Rshunt.Text, CultureInfo.InvariantCulture);
				double I_current_threshold = Convert.ToDouble(textBox_curr_thresh.Text, CultureInfo.InvariantCulture);
				// The selected combo item is converted as a number, so its text must parse with
				// the invariant culture.
				double Current_Gain = Convert.ToDouble(combo_current_gain.SelectedItem, CultureInfo.InvariantCulture);
				double dac_value = ((I_current_threshold * Current_Gain * R_current_shunt) + Vgs) / DAC_one;

				// Math.Round with digits uses round-half-to-even, so 76.5 becomes 76 and 77.5
				// becomes 78.
				textBox_curr_dac.Text = Convert.ToString(Math.Round(dac_value, 0), CultureInfo.InvariantCulture);
				// The hex box is derived from the rounded decimal text, not from the unrounded
				// value.
				textBox_curr_dac_hex.Text = Transformation.DecToHex(textBox_curr_dac.Text);

				// The rounded code is compared as a double, so any code above 255 reaches the
				// limit message.
				if (textBox_curr_dac.Text != string.Empty && Convert.ToDouble(textBox_curr_dac.Text, CultureInfo.InvariantCulture) > 255)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Max value for DAC is 255 (0xFF). Reduce current or gain value.";
					return false;
				}
				else
				{
					StatusLabel.BackColor = colorSuccess;
					StatusLabel.Text = "Ready!";
					return true;
				}
			}
			else
			{
				if (textBox_Rshunt.Text == string.Empty)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter Rshunt value!";
					return false;
				}
				else if (!IsNumeric(textBox_Rshunt.Text))
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter a numeric Rshunt value!";
					return false;
				}
				else if (textBox_curr_thresh.Text == string.Empty)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter current threshold value!";
					return false;
				}
				else if (!IsNumeric(textBox_curr_thresh.Text))
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter a numeric current value!";
					return false;
				}
				else if (combo_current_gain.SelectedIndex == -1)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Select gain value!";
					return false;
				}
			}
			// Fallback return; each way the validity test can fail is already reported by one of
			// the checks above.
			return false;
		}

		/// <summary>
		/// The four handlers below all recompute the current-sense DAC live whenever any input
		/// changes.
		/// </summary>
		void textBox_Rshunt_TextChanged(object sender, EventArgs e)
		{
			update_dac_value();
		}
		void combo_current_gain_SelectedIndexChanged(object sender, EventArgs e)
		{
			update_dac_value();
		}
		void textBox_curr_thresh_TextChanged(object sender, EventArgs e)
		{
			update_dac_value();
		}
		void combo_current_dac_SelectedIndexChanged(object sender, EventArgs e)
		{
			update_dac_value();
		}
		void button_apply_cur_sense_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Computes dac = (I × gain × Rshunt + 0.25) / 0.15625, limited to 15 so it fits four
		/// register bits. For example, Rshunt 0.01, gain 10 and I 5 give 0.5 + 0.25 = 0.75, and
		/// 0.75 / 0.15625 = 4.8, rounded to 5.
		/// </summary>
		private bool update_vboost_oc_threshold()
		{
			double Vgs = 0.25; //this comes from the datasheet (specification of the 4Neg)
			double ILIM = 0.15625; //this comes from the datasheet (specification of the 4Neg)

			// An empty threshold fails IsNumeric, so it needs no separate empty test here.
			if (text_shunt_booster_oc.Text !=string.Empty && IsNumeric(text_shunt_booster_oc.Text) && IsNumeric(text_threshold_oc.Text) && combo_current_oc_gain.SelectedIndex != -1)
			{
				double R_vboost_oc_shunt = Convert.ToDouble(text_shunt_booster_oc.Text, CultureInfo.InvariantCulture);
				double I_ocboost_threshold = Convert.ToDouble(text_threshold_oc.Text, CultureInfo.InvariantCulture);
				double Current_Gain_OC = Convert.ToDouble(combo_current_oc_gain.SelectedItem, CultureInfo.InvariantCulture);
				text_DAC_oc.Text = "";
				double dac_value = ((I_ocboost_threshold * Current_Gain_OC * R_vboost_oc_shunt)+ Vgs)/ ILIM;

				text_DAC_oc.Text = Convert.ToString(Math.Round(dac_value, 0), CultureInfo.InvariantCulture);
				text_DAC_oc_hex.Text = Transformation.DecToHex(text_DAC_oc.Text);
				// The limit of 15 matches the four bits that button_apply_oc_Click writes into
				// io_dac4neg_value.
				if (text_DAC_oc.Text != string.Empty && Convert.ToDouble(text_DAC_oc.Text, CultureInfo.InvariantCulture) > 15)
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = ("Max value for DAC is 15. Reduce current or gain value.");
					return false;
				}
				else
				{	StatusLabel.BackColor = colorSuccess;
					StatusLabel.Text = ("Ready!");
					return true;
				}
			}
			else
			{
				// Unlike the current-sense calculator, both threshold checks come before the
				// Rshunt numeric check, so a bad threshold is reported first.
				if (text_shunt_booster_oc.Text == string.Empty)
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter Rshunt value!";
					return false;
				}
				else if (text_threshold_oc.Text == string.Empty)
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter current threshold value!";
					return false;
				}
				else if (!IsNumeric(text_threshold_oc.Text))
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter a numeric current value!";
					return false;
				}
				else if (!IsNumeric(text_shunt_booster_oc.Text))
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter a numeric Rshunt value!";
					return false;
				}
				else if (combo_current_oc_gain.SelectedIndex == -1)
				{	StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Select gain value!";
					return false;
				}
			}
			return false;
		}
		/// <summary>
		/// Each of these handlers recomputes the boost over-current DAC when an input changes.
		/// </summary>
		void text_shunt_booster_oc_TextChanged(object sender, EventArgs e)
		{
			update_vboost_oc_threshold();
		}
		void combo_current_oc_gain_SelectedIndexChanged(object sender, EventArgs e)
		{
			update_vboost_oc_threshold();
		}
		void threshold_oc_TextChanged(object sender, EventArgs e)
		{
			update_vboost_oc_threshold();
		}
		void combo_current_4n_SelectedIndexChanged(object sender, EventArgs e)
		{
			update_vboost_oc_threshold();
		}
		/// <summary>
		/// Nothing is written unless the recomputed DAC is in range. All four bits are cleared
		/// first so bits from a previous value cannot remain.
		/// </summary>
		void button_apply_oc_Click(object sender, EventArgs e)
		{
			if (update_vboost_oc_threshold())
			{
				io_dac4neg_value.Bit00State = 0;
				io_dac4neg_value.Bit01State = 0;
				io_dac4neg_value.Bit02State = 0;
				io_dac4neg_value.Bit03State = 0;
				string bin_oc_dac = Transformation.DecToBin(text_DAC_oc.Text);
				// Bits are copied only when the binary text has at least four digits; a shorter
				// string leaves all four bits cleared.
				if (bin_oc_dac!= string.Empty && bin_oc_dac.Length >= 4)
				{
					for (int i = 0; i <= 3; i++)
					{
						// In the reversed text, index i is bit i. DAC 5 is "0101", reversed
						// "1010", which sets Bit00 and Bit02.
						if (ReverseString(bin_oc_dac).Substring(i, 1) == "1")
						{
							if (i == 0) io_dac4neg_value.Bit00State = 1;
							if (i == 1) io_dac4neg_value.Bit01State = 1;
							if (i == 2) io_dac4neg_value.Bit02State = 1;
							if (i == 3) io_dac4neg_value.Bit03State = 1;
						}
					}
				}

				StatusLabel.BackColor = colorSuccess;
				StatusLabel.Text = "Done: a threshold of " + text_threshold_oc.Text + "A was set in the DAC 4Neg register.";
			}
		}

		/// <summary>
		/// A PLL index of 0 gives a raw clock of 12, and any other selected index gives 24. That
		/// clock is divided by ck_per + 1, and the timer value is the period divided by the
		/// resulting clock period.
		/// </summary>
		private bool update_timer_value()
		{	// To set a period: Ta= Attempt period x (ck_per + 1) x (CK/2)
			if (combo_pll_factor.SelectedIndex != -1 && textBox_ck_per.Text !=string.Empty && textBox_period.Text != string.Empty && IsInt(textBox_ck_per.Text) && IsNumeric(textBox_period.Text))
			{
				double pll = combo_pll_factor.SelectedIndex;
				double Clk_div = Convert.ToDouble(textBox_ck_per.Text, CultureInfo.InvariantCulture) + 1;
				// The displayed divider is ck_per + 1, not ck_per itself.
				textBox_clk_divider.Text = Convert.ToString(Clk_div, CultureInfo.InvariantCulture);
				double CLK_raw = 24;
				if (pll == 0) CLK_raw = 12;
				else if (pll == 1) CLK_raw = 24;
				double CLK_final = CLK_raw / Clk_div;
				textBox_clk.Text = Convert.ToString(CLK_final, CultureInfo.InvariantCulture);
				double period = Convert.ToDouble(textBox_period.Text, CultureInfo.InvariantCulture);
				// With the ms radio checked, the period is scaled by 1000 before dividing.
				if (radio_ms.Checked == true)
					if (period != 0)
						period = period * 1000;
				double Clk_period = 1 / CLK_final;
				// Rounds half away from zero. For example, PLL index 1 and ck_per 1 give 24 / 2 =
				// 12, and a period of 10 gives 10 / (1 / 12) = 120.
				textBox_timer_val.Text = Convert.ToString(Math.Round(period / Clk_period, MidpointRounding.AwayFromZero));

				StatusLabel.BackColor = colorSuccess;
				StatusLabel.Text = "Ready!";
				return true;
			}
			else
			{
				// An empty ck_per box is not tested for emptiness; it fails IsInt and is reported
				// as "ck_per must be integer!".
				if (combo_pll_factor.SelectedIndex == -1)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Select PLL!";
					return false;
				}
				else if (textBox_period.Text == string.Empty)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter period value!";
					return false;
				}
				else if (!IsInt(textBox_ck_per.Text))
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "ck_per must be integer!";
					return false;
				}
				else if (!IsNumeric(textBox_period.Text))
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Period must be a number!";
					return false;
				}
			}
			// Fallback return; every failing input is caught by one of the checks above.
			return false;
		}
		/// <summary>
		/// The PLL, ck_per, period and unit handlers below each recompute the timer value live.
		/// </summary>
		void combo_pll_factor_SelectedIndexChanged(object sender, EventArgs e)
		{
			update_timer_value();
		}
		void textBox_ck_per_TextChanged(object sender, EventArgs e)
		{
			update_timer_value();
		}
		void textBox_period_TextChanged(object sender, EventArgs e)
		{
			update_timer_value();
		}
		void radio_us_CheckedChanged(object sender, EventArgs e)
		{
			update_timer_value();
		}

		//updated VBOOST and VBAT_UV thresholds
		void button_apply_vboost_Click(object sender, EventArgs e)
		{
			// Recomputes first so only an in-range DAC is written. Then all eight boost_dac bits
			// are cleared and rebuilt from the DAC's binary text.
			if (update_Vboost_threshold())
			{
				string bin_vboost_dac = Transformation.DecToBin(text_DAC_vboost.Text);
				io_boost_dac.Bit00State = 0;
				io_boost_dac.Bit01State = 0;
				io_boost_dac.Bit02State = 0;
				io_boost_dac.Bit03State = 0;
				io_boost_dac.Bit04State = 0;
				io_boost_dac.Bit05State = 0;
				io_boost_dac.Bit06State = 0;
				io_boost_dac.Bit07State = 0;
				for (int i = 0; i <= 7; i++)
				{
					// In the reversed text, index i is bit i. DAC 200 is "11001000", which sets
					// Bit03, Bit06 and Bit07.
					if (ReverseString(bin_vboost_dac).Substring(i, 1) == "1")
					{
						if (i == 0) io_boost_dac.Bit00State = 1;
						if (i == 1) io_boost_dac.Bit01State = 1;
						if (i == 2) io_boost_dac.Bit02State = 1;
						if (i == 3) io_boost_dac.Bit03State = 1;
						if (i == 4) io_boost_dac.Bit04State = 1;
						if (i == 5) io_boost_dac.Bit05State = 1;
						if (i == 6) io_boost_dac.Bit06State = 1;
						if (i == 7) io_boost_dac.Bit07State = 1;
					}
				}
				StatusLabel.BackColor = colorSuccess;
				StatusLabel.Text = "Done: a threshold of " + text_vboost_threshold.Text + "V was set in boost_dac register.";
			}
		}

		/// <summary>
		/// The DAC code is the input here and the threshold voltage is derived from it. Vboost mode
		/// allows up to 225 at 0.3125 V per step; the other mode allows up to 248 at 0.0391 V per
		/// step.
		/// </summary>
		private bool update_Vboost_threshold()
		{
			int maxdacval = 0;
			if (radio_vboost_mode.Checked == true)
				maxdacval = 225;
			else
				maxdacval = 248;

			// Only the upper limit is checked, so negative codes pass this test.
			if (text_DAC_vboost.Text != string.Empty && IsNumeric(text_DAC_vboost.Text) && Convert.ToDouble(text_DAC_vboost.Text, CultureInfo.InvariantCulture) <= maxdacval)
			{
				double temp_boost_dac = Convert.ToDouble(text_DAC_vboost.Text, CultureInfo.InvariantCulture);
				double Vstep = 0.3125;

				// DAC step depends on mode (VBAT_UV: 9.7V = DAC 248)
				if (radio_vboost_mode.Checked == true)
					Vstep = 0.3125;
				else
					Vstep = 0.0391;

				// Rounded to two decimals. For example, 200 × 0.3125 = 62.5 V in Vboost mode, and
				// 248 × 0.0391 = 9.6968, shown as 9.7.
				text_vboost_threshold.Text = Convert.ToString(Math.Round((temp_boost_dac * Vstep), 2), CultureInfo.InvariantCulture);

				StatusLabel.BackColor = colorSuccess;
				StatusLabel.Text = "Ready!";
				return true;
			}
			else
			{
				if (text_DAC_vboost.Text == string.Empty)
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter DAC value!";
					return false;
				}
				else if (!IsNumeric(text_DAC_vboost.Text))
				{
					StatusLabel.BackColor = colorError;
					StatusLabel.Text = "Enter a numeric DAC value!";
					return false;
				}
				else if (Convert.ToDouble(text_DAC_vboost.Text, CultureInfo.InvariantCulture) > maxdacval)
				{
					StatusLabel.BackColor = colorError;
					if (radio_vboost_mode.Checked == true)
						StatusLabel.Text = ("Max DAC value is 225(0xE1)! 71.72V");
					else
						StatusLabel.Text = ("Max DAC value is 248(0xF8) 9.70V!");
					return false;
				}
			}
			return false;
		}

		//updated checkboxes as radiobuttons
		void radio_vboost_mode_CheckedChanged(object sender, EventArgs e)
		{
			// Changing mode changes both the step size and the limit, so the threshold is
			// recomputed.
			update_Vboost_threshold();
		}

		//updated checkboxes as radiobuttons
		void radio_vbat_uv_mode_CheckedChanged(object sender, EventArgs e)
		{
			update_Vboost_threshold();
		}

		/// <summary>
		/// Validates the filter time (334–5334) and the clock selection. The register bits
		/// themselves come from textBox_filter_length, which is filled when the time or clock
		/// changes.
		/// </summary>
		void button_apply_current_filter_Click(object sender, EventArgs e)
		{
			if (IsInt(textBox_filter_time.Text) && textBox_filter_time.Text !=string.Empty && Convert.ToInt32(textBox_filter_time.Text) >= 334 && Convert.ToInt32(textBox_filter_time.Text) <= 5334 && combo_filter_ck.SelectedIndex != -1)
			{
				string type;
			    var filter_length = Transformation.DecToBin(textBox_filter_length.Text);
				string filter = "";
				int shift = 0;
				// Filters 1 and 2 use io_current_filter12. This default also applies when no
				// filter radio is checked, in which case shift stays 0.
				QualaVio.Psc16BitRegister selected_register = io_current_filter12;

				// The reset type writes 0 and any other type writes 1 into the field's top bit,
				// bit 5 or bit 11.
				if (radio_filter_type_reset.Checked)
					type = "0";
				else
					type = "1";

				// Filters share registers in pairs. The first of each pair uses the low field
				// (bits 0–5) and the second uses the high field (bits 6–11).
				if (radio_filter_1.Checked)
				{
					shift = 0;
					filter = "Filter 1";
				}
				else if (radio_filter_2.Checked)
				{
					shift = 6;
					filter = "Filter 2";
				}
				else if (radio_filter_3.Checked)
				{
					shift = 0;
					filter = "Filter 3";
				}
				else if (radio_filter_4L.Checked)
				{
					shift = 6;
					filter = "Filter 4L";
				}
				else if (radio_filter_4H.Checked)
				{
					shift = 0;
					filter = "Filter 4H";
				}
				else if (radio_filter_4Neg.Checked)
				{
					shift = 6;
					filter = "Filter 4Neg";
				}
				if (filter == "Filter 3" || filter == "Filter 4L") selected_register = io_current_filter34l;
				else if (filter == "Filter 4H" || filter == "Filter 4Neg") selected_register = io_current_filter4h4neg;
				
				// The fields are written only when the binary length has at least five digits;
				// otherwise the register is left as it was.
				if (filter_length.Length >= 5)
				{
					// In the low field, bits 0–4 hold the length and bit 5 the type. For example,
					// length 10 ("01010") sets Bit01 and Bit03.
					if (shift == 0){
						selected_register.Bit00State = 0;
						selected_register.Bit01State = 0;
						selected_register.Bit02State = 0;
						selected_register.Bit03State = 0;
						selected_register.Bit04State = 0;
						selected_register.Bit05State = 0;
						if (type == "1") selected_register.Bit05State = 1;
						for (int i = 0; i <= 4; i++)
						{
							if (ReverseString(filter_length).Substring(i, 1) == "1")
							{
								if (i == 0) selected_register.Bit00State = 1;
								if (i == 1) selected_register.Bit01State = 1;
								if (i == 2) selected_register.Bit02State = 1;
								if (i == 3) selected_register.Bit03State = 1;
								if (i == 4) selected_register.Bit04State = 1;
							}
						}
					}
					else if (shift == 6)
					{
						selected_register.Bit06State = 0;
						selected_register.Bit07State = 0;
						selected_register.Bit08State = 0;
						selected_register.Bit09State = 0;
						selected_register.Bit10State = 0;
						selected_register.Bit11State = 0;
						if (type == "1") selected_register.Bit11State = 1;
						for (int i = 0; i <= 4; i++)
						{
							if (ReverseString(filter_length).Substring(i, 1) == "1")
							{
								if (i == 0) selected_register.Bit06State = 1;
								if (i == 1) selected_register.Bit07State = 1;
								if (i == 2) selected_register.Bit08State = 1;
								if (i == 3) selected_register.Bit09State = 1;
								if (i == 4) selected_register.Bit10State = 1;
							}
						}
					}
				}
				// This success message is shown even when the length field was skipped above.
				StatusLabel.BackColor = colorSuccess;
				StatusLabel.Text = "Done: Set filter length of " + textBox_filter_length.Text + " and type " + type + " for " + filter;
			}
			else
			{
				StatusLabel.BackColor = colorError;
				StatusLabel.Text = "Enter Time value as integer between 334 - 5334ns and select ck!";
			}
		}
		/// <summary>
		/// Changing the time or the clock recomputes the filter length used by the Apply button.
		/// </summary>
		void textBox_filter_time_TextChanged(object sender, EventArgs e)
		{
			Update_filter_length();
		}
		void combo_filter_ck_SelectedIndexChanged(object sender, EventArgs e)
		{
			Update_filter_length();
		}

	}
}
