/*
 * Shows 64 DRAM words in a WinForms control and saves or loads them as files. Each word sits in a
 * DRAMControl row, and rows are found by their Line value rather than by field name. Saving writes
 * a hex copy (with the project header) and a binary copy. When any word has a label, saving also
 * writes a definitions file that maps labels to word indexes, and puts an include for that file at
 * the top of the matching channel source. Loading parses the rows through RegFile, fills the words
 * in order, clears every label and then restores labels from the definitions file. FileName,
 * strDefFileName and dramStartNumber are never assigned here, yet they decide where files go and
 * which numbers are shown.
 */
using System;
using System.Windows.Forms;

namespace MC33816DevStudio
{
	/// <summary>
	/// A grid of 64 word rows in two columns of 32, each with a number label beside it, plus Save
	/// and Load buttons.
	/// </summary>
	public class DramBlockControl : UserControl
	{
		/// <summary>
		/// Loops and the last-line check assume the rows use Line values 0 to dramSize - 1.
		/// </summary>
		public const int dramSize = 64;
		/// <summary>
		/// An offset added to each row's shown number by NumberDramControls. With the default 0,
		/// labelDram9's designer text "09" becomes "9".
		/// </summary>
		public int dramStartNumber;
		/// <summary>
		/// The base path for saves. SaveFile swaps its extension per format, and btnSaveDram_Click
		/// matches it against the channel path constants.
		/// </summary>
		public string FileName { get; set; }
		/// <summary>
		/// The definitions file path. It is written by SaveFile and read by readDRAMFromFile, and
		/// only its last path part goes into the include line.
		/// </summary>
		public string strDefFileName = "";
		/// <summary>
		/// Supplies the project header for hex saves and parses rows on load. The other RegFile
		/// calls here are static.
		/// </summary>
		RegFile regFile = new RegFile();
		public DramBlockControl()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Requires labelDram0 through labelDram63 as direct children; an empty Find result makes
		/// c[0] throw.
		/// </summary>
		public void NumberDramControls()
		{
			for (int cnt = 0; cnt < dramSize; cnt++)
			{
				Control[] c;
				c = this.Controls.Find("labelDram" + cnt.ToString(), false);
				// Example: with dramStartNumber 64, labelDram0 shows 64 and labelDram63 shows 127.
				// Find looks only at direct children, so the labels must sit directly on this
				// control.
				c[0].Text = (cnt + dramStartNumber).ToString();
			}
		}
		/// <summary>
		/// The header and extension come from format. Any format other than Hex or Binary keeps
		/// FileName unchanged and writes no header.
		/// </summary>
		public void SaveFile(AsicSimSuite.AsicTracer.IOFormat format, string strFileExt = ".hex")
		{
			string strHeader = "";
			string file = FileName;
			bool bDefFileNeeded = false;
			if (format == AsicSimSuite.AsicTracer.IOFormat.Hex)
			{
				// Only the hex file gets the project header. The binary file starts directly with
				// word 0.
				strHeader = regFile.GetProjectData("DRAM");
				file = System.IO.Path.ChangeExtension(file, ".hex");
			}
			else if (format == AsicSimSuite.AsicTracer.IOFormat.Binary)
			{
				file = System.IO.Path.ChangeExtension(file, ".bin");
			}
			System.IO.StreamWriter defFile = null;
			// The StreamWriter(path) constructor overwrites any existing file, so each save
			// replaces the previous copy.
			System.IO.StreamWriter objDRAMFile = new System.IO.StreamWriter(file);
			objDRAMFile.Write(strHeader);
			bool bLastLine = false;
			for (int cnt = 0; cnt < dramSize; cnt++)
			{
				// Only the last word (index dramSize - 1) is passed to FormatLine as the last
				// line.
				if (cnt == dramSize - 1)
				{
					bLastLine = true;
				}
				// Each word's bin text comes from its row and is formatted by RegFile.FormatLine,
				// which is also told whether this is the final word.
				objDRAMFile.Write(RegFile.FormatLine(getBinValueByLine(cnt), format, null, bLastLine));
				string label = getLabelByLine(cnt);
				if (label.Length > 0)
				{
					// The definitions file is opened only at the first labelled word. With no
					// labels it is neither created nor truncated.
					if (!bDefFileNeeded)
					{
						defFile = new System.IO.StreamWriter(this.strDefFileName);
					}
					bDefFileNeeded = true;
					// Each define maps the label to the word's index within this block (0 to 63),
					// not to the number shown beside it. Example: label X on word 5 gives "#define
					// X 5;".
					defFile.WriteLine("#define " + label + " " + cnt.ToString() + ";");
				}
			}
			// The data file is closed before the definitions file. Both writers are closed only
			// when no exception occurs first.
			objDRAMFile.Close();
			if (bDefFileNeeded)
			{
				defFile.Close();
			}
		}
		/// <summary>
		/// Also invoked with the Build button as sender, in which case the success message is not
		/// shown.
		/// </summary>
		public void btnSaveDram_Click(object sender, EventArgs e)
		{
			Button saveButton = (Button)sender;
			RegFile.GetFormat(FileName);
			// Every save writes both a hex and a binary copy. SaveFile sets the extension itself.
			SaveFile(AsicSimSuite.AsicTracer.IOFormat.Hex, ".hex");
			SaveFile(AsicSimSuite.AsicTracer.IOFormat.Binary, ".hex");
			if (saveButton != null)
			{
				if (saveButton.Text != "Build")				//the dram gets saved through the build proces
				{
					MessageBox.Show("DRAM file saved successfully.");
				}
			}
			// If FileName matches neither channel, dataFile stays empty. File.Exists("") is false,
			// so AddDefFileInclude then does nothing.
			string	dataFile = "";
			string strInclude = "";
			// The saved file's path picks the channel source. Any other FileName leaves dataFile
			// empty.
			if (FileName.Contains(ApplicationForm.cstrDram1Path) || FileName.Contains(ApplicationForm.cstrDram1PathHex))
			{
				dataFile = System.IO.Path.Combine(Program.app.m_strCh1SourcePath, Program.app.m_strCh1SourceFile);
			}
			else if (FileName.Contains(ApplicationForm.cstrDram2Path) || FileName.Contains(ApplicationForm.cstrDram2PathHex))
			{
				dataFile = System.IO.Path.Combine(Program.app.m_strCh2SourcePath, Program.app.m_strCh2SourceFile);
			}
			// Only the file name goes into the include.
			int def_file_start_index = strDefFileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			string def_file = strDefFileName.Substring(def_file_start_index + 1);
			// The trailing semicolon is part of the text that AddDefFileInclude searches for on
			// later saves.
			strInclude = "#include \"" + def_file + "\";";
			// The include is added only when a definitions file exists on disk. SaveFile creates
			// one only when some word has a label.
			if (System.IO.File.Exists(strDefFileName))
			{
				this.AddDefFileInclude(dataFile, strInclude);
			}
		}
		/// <summary>
		/// Puts the include line at the top of a channel source file. A source file that does not
		/// exist is left alone, and every path returns true.
		/// </summary>
		public bool AddDefFileInclude(string srcFilePath, string strDefFileInclude)
		{
			// Both sibling paths add a suffix to the full source name. Example: ch1.c becomes
			// ch1.c.temp and ch1.c.bak.
			string tempPath = srcFilePath + ".temp";
			string bakPath = srcFilePath + ".bak";
			if (System.IO.File.Exists(srcFilePath))
			{
				using (System.IO.StreamReader sr = new System.IO.StreamReader(srcFilePath))
				{
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						// If any line already contains the include text, the method stops here, so
						// repeated saves never add it twice.
						if (line.Contains(strDefFileInclude))
						{
							return true;//return without doing anything  
						}
					}
				}
				// The include is written first and the original text is appended after it, so the
				// include becomes the first line of the source file.
				using (System.IO.StreamWriter sw = new System.IO.StreamWriter(tempPath, false))
				{
					sw.WriteLine(strDefFileInclude);
				}
				// The temp file already holds the include line, so opening it in Append mode
				// places the original bytes after that line.
				using (System.IO.FileStream fs1 = new System.IO.FileStream(srcFilePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.Read))
					using (System.IO.FileStream fs2 = new System.IO.FileStream(tempPath, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read))
					{
						fs1.CopyTo(fs2);
					}
				// Swaps the temp file in and keeps the previous source at the .bak path,
				// overwriting any older backup. If the copy above throws, the source is never
				// touched.
				System.IO.File.Replace(tempPath, srcFilePath, bakPath);

			}
			return true;
		}

		/// <summary>
		/// Reads the data rows first and applies labels second, because label lookup needs the rows
		/// filled by Line.
		/// </summary>
		public void readDRAMFromFile(string filePath)
		{
			ApplicationForm app = Program.GetApp();
			using (System.IO.StreamReader regfile = new System.IO.StreamReader(filePath))
			{
				int line2 = 0;
				// The format comes from the extension of the chosen file.
				AsicSimSuite.AsicTracer.IOFormat format = RegFile.GetFormat(filePath);
				// ParseFile returns one string per word. Each string is turned from bin to decimal
				// before it is shown.
				string[] dataRows = regFile.ParseFile(format, regfile);
				foreach (string dataRow in dataRows)
				{
					// Rows fill words in file order, starting at word 0.
					getBinControlValueByLine(line2).SetDecText(Transformation.BinToDec(dataRow));
					line2++;
				}
			}
			//Init the label first
			for (int cnt = 0; cnt < DramBlockControl.dramSize; cnt++)
			{
				// Labels are cleared before the definitions file is read, so labels from an
				// earlier load do not stay on words that have none in this file.
				getBinControlValueByLine(cnt).SetLabelText("");
			}
			if (System.IO.File.Exists(strDefFileName))
			{
				using (System.IO.StreamReader defFile = new System.IO.StreamReader(strDefFileName))
				{
					string strLine;
					while ((strLine = defFile.ReadLine()) != null)
					{
						strLine = strLine.Trim();
						// The limit of 3 keeps everything after the second space in the last
						// token.
						string[] lstTokens = strLine.Split(new char[] { ' ' }, 3);
						// Lines whose first character is '*' are skipped.
						if (lstTokens[0].Length > 0)
							if ((lstTokens[0][0] != '*') && (lstTokens[2] != null))
							{
								string label = "";
								// At least two characters are needed, a digit plus ';'. The ';'
								// must come after index 0 for the number to be cut out.
								if (lstTokens[2].Length > 1)
								{
									int c = lstTokens[2].IndexOf(';');
									if (c > 0)
									{
										label = lstTokens[2].Remove(c);
									}
								}
								// This reads the format SaveFile writes. "#define X 5;" splits
								// into "#define", "X" and "5;". The text before ';' gives 5, so
								// word 5 gets label X.
								getBinControlValueByLine(Convert.ToInt32(label)).SetLabelText(lstTokens[1]);
							}
					}
				}
			}
		}
		/// <summary>
		/// The dialog lists only .bin files, and readDRAMFromFile takes the format from the chosen
		/// extension.
		/// </summary>
		private void btnLoadDram_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog dlgFile = new System.Windows.Forms.OpenFileDialog();
			dlgFile.InitialDirectory = string.Empty;
			dlgFile.Filter = "DRAM files|*.bin";
			if (dlgFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				readDRAMFromFile(dlgFile.FileName);
			}
		}
		/// <summary>
		/// This is a linear search over direct children by Line. It returns null when no
		/// DRAMControl has that Line. The three lookups below work the same way.
		/// </summary>
		public DRAMControl getBinControlValueByLine(int line)
		{
			foreach (Control cntrl in this.Controls)
			{
				DRAMControl dramCntrl = cntrl as DRAMControl;
				if (dramCntrl != null)
				{
					if (dramCntrl.Line == line)
					{
						return dramCntrl;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the row's GetBin text, which SaveFile passes on to FormatLine.
		/// </summary>
		public string getBinValueByLine(int line)
		{
			foreach (Control cntrl in this.Controls)
			{
				DRAMControl dramCntrl = cntrl as DRAMControl;
				if (dramCntrl != null)
				{
					if (dramCntrl.Line == line)
					{
						return dramCntrl.GetBin();
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the row's GetLabel text. SaveFile treats a zero-length result as an unlabelled
		/// word.
		/// </summary>
		public string getLabelByLine(int line)
		{
			foreach (Control cntrl in this.Controls)
			{
				DRAMControl dramCntrl = cntrl as DRAMControl;
				if (dramCntrl != null)
				{
					if (dramCntrl.Line == line)
					{
						return dramCntrl.GetLabel();
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Returns the same row object as getBinControlValueByLine.
		/// </summary>
		public DRAMControl getDecControlValueByLine(int line)
		{
			foreach (Control cntrl in this.Controls)
			{
				DRAMControl dramCntrl = cntrl as DRAMControl;
				if (dramCntrl != null)
				{
					if (dramCntrl.Line == line)
					{
						return dramCntrl;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Stays null here, so Dispose only passes through to the base class.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelDram31 = new System.Windows.Forms.Label();
			this.labelDram30 = new System.Windows.Forms.Label();
			this.labelDram29 = new System.Windows.Forms.Label();
			this.labelDram28 = new System.Windows.Forms.Label();
			this.labelDram27 = new System.Windows.Forms.Label();
			this.labelDram26 = new System.Windows.Forms.Label();
			this.labelDram25 = new System.Windows.Forms.Label();
			this.labelDram24 = new System.Windows.Forms.Label();
			this.labelDram23 = new System.Windows.Forms.Label();
			this.labelDram22 = new System.Windows.Forms.Label();
			this.labelDram21 = new System.Windows.Forms.Label();
			this.labelDram20 = new System.Windows.Forms.Label();
			this.labelDram19 = new System.Windows.Forms.Label();
			this.labelDram18 = new System.Windows.Forms.Label();
			this.labelDram17 = new System.Windows.Forms.Label();
			this.labelDram16 = new System.Windows.Forms.Label();
			this.labelDram15 = new System.Windows.Forms.Label();
			this.labelDram14 = new System.Windows.Forms.Label();
			this.labelDram13 = new System.Windows.Forms.Label();
			this.labelDram12 = new System.Windows.Forms.Label();
			this.labelDram11 = new System.Windows.Forms.Label();
			this.labelDram10 = new System.Windows.Forms.Label();
			this.labelDram9 = new System.Windows.Forms.Label();
			this.labelDram8 = new System.Windows.Forms.Label();
			this.labelDram7 = new System.Windows.Forms.Label();
			this.labelDram6 = new System.Windows.Forms.Label();
			this.labelDram5 = new System.Windows.Forms.Label();
			this.labelDram4 = new System.Windows.Forms.Label();
			this.labelDram3 = new System.Windows.Forms.Label();
			this.labelDram2 = new System.Windows.Forms.Label();
			this.labelDram1 = new System.Windows.Forms.Label();
			this.labelDram0 = new System.Windows.Forms.Label();
			this.labelDram63 = new System.Windows.Forms.Label();
			this.labelDram62 = new System.Windows.Forms.Label();
			this.labelDram61 = new System.Windows.Forms.Label();
			this.labelDram60 = new System.Windows.Forms.Label();
			this.labelDram59 = new System.Windows.Forms.Label();
			this.labelDram58 = new System.Windows.Forms.Label();
			this.labelDram57 = new System.Windows.Forms.Label();
			this.labelDram56 = new System.Windows.Forms.Label();
			this.labelDram55 = new System.Windows.Forms.Label();
			this.labelDram54 = new System.Windows.Forms.Label();
			this.labelDram53 = new System.Windows.Forms.Label();
			this.labelDram52 = new System.Windows.Forms.Label();
			this.labelDram51 = new System.Windows.Forms.Label();
			this.labelDram50 = new System.Windows.Forms.Label();
			this.labelDram49 = new System.Windows.Forms.Label();
			this.labelDram48 = new System.Windows.Forms.Label();
			this.labelDram47 = new System.Windows.Forms.Label();
			this.labelDram46 = new System.Windows.Forms.Label();
			this.labelDram45 = new System.Windows.Forms.Label();
			this.labelDram44 = new System.Windows.Forms.Label();
			this.labelDram43 = new System.Windows.Forms.Label();
			this.labelDram42 = new System.Windows.Forms.Label();
			this.labelDram41 = new System.Windows.Forms.Label();
			this.labelDram40 = new System.Windows.Forms.Label();
			this.labelDram39 = new System.Windows.Forms.Label();
			this.labelDram38 = new System.Windows.Forms.Label();
			this.labelDram37 = new System.Windows.Forms.Label();
			this.labelDram36 = new System.Windows.Forms.Label();
			this.labelDram35 = new System.Windows.Forms.Label();
			this.labelDram34 = new System.Windows.Forms.Label();
			this.labelDram33 = new System.Windows.Forms.Label();
			this.labelDram32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.btnSaveDram = new System.Windows.Forms.Button();
			this.btnLoadDram = new System.Windows.Forms.Button();
			this.dramControl63 = new DRAMControl();
			this.dramControl53 = new DRAMControl();
			this.dramControl54 = new DRAMControl();
			this.dramControl55 = new DRAMControl();
			this.dramControl56 = new DRAMControl();
			this.dramControl57 = new DRAMControl();
			this.dramControl58 = new DRAMControl();
			this.dramControl59 = new DRAMControl();
			this.dramControl60 = new DRAMControl();
			this.dramControl61 = new DRAMControl();
			this.dramControl62 = new DRAMControl();
			this.dramControl52 = new DRAMControl();
			this.dramControl51 = new DRAMControl();
			this.dramControl50 = new DRAMControl();
			this.dramControl49 = new DRAMControl();
			this.dramControl48 = new DRAMControl();
			this.dramControl47 = new DRAMControl();
			this.dramControl46 = new DRAMControl();
			this.dramControl45 = new DRAMControl();
			this.dramControl44 = new DRAMControl();
			this.dramControl43 = new DRAMControl();
			this.dramControl42 = new DRAMControl();
			this.dramControl41 = new DRAMControl();
			this.dramControl40 = new DRAMControl();
			this.dramControl39 = new DRAMControl();
			this.dramControl38 = new DRAMControl();
			this.dramControl37 = new DRAMControl();
			this.dramControl36 = new DRAMControl();
			this.dramControl35 = new DRAMControl();
			this.dramControl34 = new DRAMControl();
			this.dramControl33 = new DRAMControl();
			this.dramControl32 = new DRAMControl();
			this.dramControl31 = new DRAMControl();
			this.dramControl21 = new DRAMControl();
			this.dramControl22 = new DRAMControl();
			this.dramControl23 = new DRAMControl();
			this.dramControl24 = new DRAMControl();
			this.dramControl25 = new DRAMControl();
			this.dramControl26 = new DRAMControl();
			this.dramControl27 = new DRAMControl();
			this.dramControl28 = new DRAMControl();
			this.dramControl29 = new DRAMControl();
			this.dramControl30 = new DRAMControl();
			this.dramControl20 = new DRAMControl();
			this.dramControl19 = new DRAMControl();
			this.dramControl18 = new DRAMControl();
			this.dramControl17 = new DRAMControl();
			this.dramControl16 = new DRAMControl();
			this.dramControl15 = new DRAMControl();
			this.dramControl14 = new DRAMControl();
			this.dramControl13 = new DRAMControl();
			this.dramControl12 = new DRAMControl();
			this.dramControl11 = new DRAMControl();
			this.dramControl10 = new DRAMControl();
			this.dramControl9 = new DRAMControl();
			this.dramControl8 = new DRAMControl();
			this.dramControl7 = new DRAMControl();
			this.dramControl6 = new DRAMControl();
			this.dramControl5 = new DRAMControl();
			this.dramControl4 = new DRAMControl();
			this.dramControl3 = new DRAMControl();
			this.dramControl2 = new DRAMControl();
			this.dramControl1 = new DRAMControl();
			this.dramControl0 = new DRAMControl();
			this.SuspendLayout();
			// 
			// labelDram31
			// 
			this.labelDram31.AutoSize = true;
			this.labelDram31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram31.Location = new System.Drawing.Point(4, 690);
			this.labelDram31.Name = "labelDram31";
			this.labelDram31.Size = new System.Drawing.Size(21, 13);
			this.labelDram31.TabIndex = 351;
			this.labelDram31.Text = "31";
			// 
			// labelDram30
			// 
			this.labelDram30.AutoSize = true;
			this.labelDram30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram30.Location = new System.Drawing.Point(4, 669);
			this.labelDram30.Name = "labelDram30";
			this.labelDram30.Size = new System.Drawing.Size(21, 13);
			this.labelDram30.TabIndex = 349;
			this.labelDram30.Text = "30";
			// 
			// labelDram29
			// 
			this.labelDram29.AutoSize = true;
			this.labelDram29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram29.Location = new System.Drawing.Point(4, 648);
			this.labelDram29.Name = "labelDram29";
			this.labelDram29.Size = new System.Drawing.Size(21, 13);
			this.labelDram29.TabIndex = 347;
			this.labelDram29.Text = "29";
			// 
			// labelDram28
			// 
			this.labelDram28.AutoSize = true;
			this.labelDram28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram28.Location = new System.Drawing.Point(4, 627);
			this.labelDram28.Name = "labelDram28";
			this.labelDram28.Size = new System.Drawing.Size(21, 13);
			this.labelDram28.TabIndex = 345;
			this.labelDram28.Text = "28";
			// 
			// labelDram27
			// 
			this.labelDram27.AutoSize = true;
			this.labelDram27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram27.Location = new System.Drawing.Point(4, 605);
			this.labelDram27.Name = "labelDram27";
			this.labelDram27.Size = new System.Drawing.Size(21, 13);
			this.labelDram27.TabIndex = 343;
			this.labelDram27.Text = "27";
			// 
			// labelDram26
			// 
			this.labelDram26.AutoSize = true;
			this.labelDram26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram26.Location = new System.Drawing.Point(4, 584);
			this.labelDram26.Name = "labelDram26";
			this.labelDram26.Size = new System.Drawing.Size(21, 13);
			this.labelDram26.TabIndex = 341;
			this.labelDram26.Text = "26";
			// 
			// labelDram25
			// 
			this.labelDram25.AutoSize = true;
			this.labelDram25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram25.Location = new System.Drawing.Point(4, 563);
			this.labelDram25.Name = "labelDram25";
			this.labelDram25.Size = new System.Drawing.Size(21, 13);
			this.labelDram25.TabIndex = 339;
			this.labelDram25.Text = "25";
			// 
			// labelDram24
			// 
			this.labelDram24.AutoSize = true;
			this.labelDram24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram24.Location = new System.Drawing.Point(4, 541);
			this.labelDram24.Name = "labelDram24";
			this.labelDram24.Size = new System.Drawing.Size(21, 13);
			this.labelDram24.TabIndex = 337;
			this.labelDram24.Text = "24";
			// 
			// labelDram23
			// 
			this.labelDram23.AutoSize = true;
			this.labelDram23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram23.Location = new System.Drawing.Point(4, 520);
			this.labelDram23.Name = "labelDram23";
			this.labelDram23.Size = new System.Drawing.Size(21, 13);
			this.labelDram23.TabIndex = 335;
			this.labelDram23.Text = "23";
			// 
			// labelDram22
			// 
			this.labelDram22.AutoSize = true;
			this.labelDram22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram22.Location = new System.Drawing.Point(4, 498);
			this.labelDram22.Name = "labelDram22";
			this.labelDram22.Size = new System.Drawing.Size(21, 13);
			this.labelDram22.TabIndex = 333;
			this.labelDram22.Text = "22";
			// 
			// labelDram21
			// 
			this.labelDram21.AutoSize = true;
			this.labelDram21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram21.Location = new System.Drawing.Point(4, 476);
			this.labelDram21.Name = "labelDram21";
			this.labelDram21.Size = new System.Drawing.Size(21, 13);
			this.labelDram21.TabIndex = 331;
			this.labelDram21.Text = "21";
			// 
			// labelDram20
			// 
			this.labelDram20.AutoSize = true;
			this.labelDram20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram20.Location = new System.Drawing.Point(4, 454);
			this.labelDram20.Name = "labelDram20";
			this.labelDram20.Size = new System.Drawing.Size(21, 13);
			this.labelDram20.TabIndex = 329;
			this.labelDram20.Text = "20";
			// 
			// labelDram19
			// 
			this.labelDram19.AutoSize = true;
			this.labelDram19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram19.Location = new System.Drawing.Point(4, 433);
			this.labelDram19.Name = "labelDram19";
			this.labelDram19.Size = new System.Drawing.Size(21, 13);
			this.labelDram19.TabIndex = 327;
			this.labelDram19.Text = "19";
			// 
			// labelDram18
			// 
			this.labelDram18.AutoSize = true;
			this.labelDram18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram18.Location = new System.Drawing.Point(4, 412);
			this.labelDram18.Name = "labelDram18";
			this.labelDram18.Size = new System.Drawing.Size(21, 13);
			this.labelDram18.TabIndex = 325;
			this.labelDram18.Text = "18";
			// 
			// labelDram17
			// 
			this.labelDram17.AutoSize = true;
			this.labelDram17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram17.Location = new System.Drawing.Point(4, 390);
			this.labelDram17.Name = "labelDram17";
			this.labelDram17.Size = new System.Drawing.Size(21, 13);
			this.labelDram17.TabIndex = 323;
			this.labelDram17.Text = "17";
			// 
			// labelDram16
			// 
			this.labelDram16.AutoSize = true;
			this.labelDram16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram16.Location = new System.Drawing.Point(4, 369);
			this.labelDram16.Name = "labelDram16";
			this.labelDram16.Size = new System.Drawing.Size(21, 13);
			this.labelDram16.TabIndex = 321;
			this.labelDram16.Text = "16";
			// 
			// labelDram15
			// 
			this.labelDram15.AutoSize = true;
			this.labelDram15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram15.Location = new System.Drawing.Point(4, 348);
			this.labelDram15.Name = "labelDram15";
			this.labelDram15.Size = new System.Drawing.Size(21, 13);
			this.labelDram15.TabIndex = 319;
			this.labelDram15.Text = "15";
			// 
			// labelDram14
			// 
			this.labelDram14.AutoSize = true;
			this.labelDram14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram14.Location = new System.Drawing.Point(4, 326);
			this.labelDram14.Name = "labelDram14";
			this.labelDram14.Size = new System.Drawing.Size(21, 13);
			this.labelDram14.TabIndex = 317;
			this.labelDram14.Text = "14";
			// 
			// labelDram13
			// 
			this.labelDram13.AutoSize = true;
			this.labelDram13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram13.Location = new System.Drawing.Point(4, 305);
			this.labelDram13.Name = "labelDram13";
			this.labelDram13.Size = new System.Drawing.Size(21, 13);
			this.labelDram13.TabIndex = 315;
			this.labelDram13.Text = "13";
			// 
			// labelDram12
			// 
			this.labelDram12.AutoSize = true;
			this.labelDram12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram12.Location = new System.Drawing.Point(4, 283);
			this.labelDram12.Name = "labelDram12";
			this.labelDram12.Size = new System.Drawing.Size(21, 13);
			this.labelDram12.TabIndex = 313;
			this.labelDram12.Text = "12";
			// 
			// labelDram11
			// 
			this.labelDram11.AutoSize = true;
			this.labelDram11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram11.Location = new System.Drawing.Point(4, 261);
			this.labelDram11.Name = "labelDram11";
			this.labelDram11.Size = new System.Drawing.Size(21, 13);
			this.labelDram11.TabIndex = 311;
			this.labelDram11.Text = "11";
			// 
			// labelDram10
			// 
			this.labelDram10.AutoSize = true;
			this.labelDram10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram10.Location = new System.Drawing.Point(4, 239);
			this.labelDram10.Name = "labelDram10";
			this.labelDram10.Size = new System.Drawing.Size(21, 13);
			this.labelDram10.TabIndex = 309;
			this.labelDram10.Text = "10";
			// 
			// labelDram9
			// 
			this.labelDram9.AutoSize = true;
			this.labelDram9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram9.Location = new System.Drawing.Point(4, 218);
			this.labelDram9.Name = "labelDram9";
			this.labelDram9.Size = new System.Drawing.Size(21, 13);
			this.labelDram9.TabIndex = 307;
			this.labelDram9.Text = "09";
			// 
			// labelDram8
			// 
			this.labelDram8.AutoSize = true;
			this.labelDram8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram8.Location = new System.Drawing.Point(4, 197);
			this.labelDram8.Name = "labelDram8";
			this.labelDram8.Size = new System.Drawing.Size(21, 13);
			this.labelDram8.TabIndex = 305;
			this.labelDram8.Text = "08";
			// 
			// labelDram7
			// 
			this.labelDram7.AutoSize = true;
			this.labelDram7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram7.Location = new System.Drawing.Point(4, 175);
			this.labelDram7.Name = "labelDram7";
			this.labelDram7.Size = new System.Drawing.Size(21, 13);
			this.labelDram7.TabIndex = 303;
			this.labelDram7.Text = "07";
			// 
			// labelDram6
			// 
			this.labelDram6.AutoSize = true;
			this.labelDram6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram6.Location = new System.Drawing.Point(4, 154);
			this.labelDram6.Name = "labelDram6";
			this.labelDram6.Size = new System.Drawing.Size(21, 13);
			this.labelDram6.TabIndex = 301;
			this.labelDram6.Text = "06";
			// 
			// labelDram5
			// 
			this.labelDram5.AutoSize = true;
			this.labelDram5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram5.Location = new System.Drawing.Point(4, 133);
			this.labelDram5.Name = "labelDram5";
			this.labelDram5.Size = new System.Drawing.Size(21, 13);
			this.labelDram5.TabIndex = 299;
			this.labelDram5.Text = "05";
			// 
			// labelDram4
			// 
			this.labelDram4.AutoSize = true;
			this.labelDram4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram4.Location = new System.Drawing.Point(4, 111);
			this.labelDram4.Name = "labelDram4";
			this.labelDram4.Size = new System.Drawing.Size(21, 13);
			this.labelDram4.TabIndex = 297;
			this.labelDram4.Text = "04";
			// 
			// labelDram3
			// 
			this.labelDram3.AutoSize = true;
			this.labelDram3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram3.Location = new System.Drawing.Point(4, 90);
			this.labelDram3.Name = "labelDram3";
			this.labelDram3.Size = new System.Drawing.Size(21, 13);
			this.labelDram3.TabIndex = 295;
			this.labelDram3.Text = "03";
			// 
			// labelDram2
			// 
			this.labelDram2.AutoSize = true;
			this.labelDram2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram2.Location = new System.Drawing.Point(4, 68);
			this.labelDram2.Name = "labelDram2";
			this.labelDram2.Size = new System.Drawing.Size(21, 13);
			this.labelDram2.TabIndex = 293;
			this.labelDram2.Text = "02";
			// 
			// labelDram1
			// 
			this.labelDram1.AutoSize = true;
			this.labelDram1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram1.Location = new System.Drawing.Point(4, 46);
			this.labelDram1.Name = "labelDram1";
			this.labelDram1.Size = new System.Drawing.Size(21, 13);
			this.labelDram1.TabIndex = 291;
			this.labelDram1.Text = "01";
			// 
			// labelDram0
			// 
			this.labelDram0.AutoSize = true;
			this.labelDram0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram0.Location = new System.Drawing.Point(4, 24);
			this.labelDram0.Name = "labelDram0";
			this.labelDram0.Size = new System.Drawing.Size(21, 13);
			this.labelDram0.TabIndex = 289;
			this.labelDram0.Text = "00";
			// 
			// labelDram63
			// 
			this.labelDram63.AutoSize = true;
			this.labelDram63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram63.Location = new System.Drawing.Point(374, 690);
			this.labelDram63.Name = "labelDram63";
			this.labelDram63.Size = new System.Drawing.Size(21, 13);
			this.labelDram63.TabIndex = 418;
			this.labelDram63.Text = "63";
			// 
			// labelDram62
			// 
			this.labelDram62.AutoSize = true;
			this.labelDram62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram62.Location = new System.Drawing.Point(374, 669);
			this.labelDram62.Name = "labelDram62";
			this.labelDram62.Size = new System.Drawing.Size(21, 13);
			this.labelDram62.TabIndex = 416;
			this.labelDram62.Text = "62";
			// 
			// labelDram61
			// 
			this.labelDram61.AutoSize = true;
			this.labelDram61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram61.Location = new System.Drawing.Point(374, 648);
			this.labelDram61.Name = "labelDram61";
			this.labelDram61.Size = new System.Drawing.Size(21, 13);
			this.labelDram61.TabIndex = 414;
			this.labelDram61.Text = "61";
			// 
			// labelDram60
			// 
			this.labelDram60.AutoSize = true;
			this.labelDram60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram60.Location = new System.Drawing.Point(374, 627);
			this.labelDram60.Name = "labelDram60";
			this.labelDram60.Size = new System.Drawing.Size(21, 13);
			this.labelDram60.TabIndex = 412;
			this.labelDram60.Text = "60";
			// 
			// labelDram59
			// 
			this.labelDram59.AutoSize = true;
			this.labelDram59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram59.Location = new System.Drawing.Point(374, 605);
			this.labelDram59.Name = "labelDram59";
			this.labelDram59.Size = new System.Drawing.Size(21, 13);
			this.labelDram59.TabIndex = 410;
			this.labelDram59.Text = "59";
			// 
			// labelDram58
			// 
			this.labelDram58.AutoSize = true;
			this.labelDram58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram58.Location = new System.Drawing.Point(374, 584);
			this.labelDram58.Name = "labelDram58";
			this.labelDram58.Size = new System.Drawing.Size(21, 13);
			this.labelDram58.TabIndex = 408;
			this.labelDram58.Text = "58";
			// 
			// labelDram57
			// 
			this.labelDram57.AutoSize = true;
			this.labelDram57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram57.Location = new System.Drawing.Point(374, 563);
			this.labelDram57.Name = "labelDram57";
			this.labelDram57.Size = new System.Drawing.Size(21, 13);
			this.labelDram57.TabIndex = 406;
			this.labelDram57.Text = "57";
			// 
			// labelDram56
			// 
			this.labelDram56.AutoSize = true;
			this.labelDram56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram56.Location = new System.Drawing.Point(374, 541);
			this.labelDram56.Name = "labelDram56";
			this.labelDram56.Size = new System.Drawing.Size(21, 13);
			this.labelDram56.TabIndex = 404;
			this.labelDram56.Text = "56";
			// 
			// labelDram55
			// 
			this.labelDram55.AutoSize = true;
			this.labelDram55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram55.Location = new System.Drawing.Point(374, 520);
			this.labelDram55.Name = "labelDram55";
			this.labelDram55.Size = new System.Drawing.Size(21, 13);
			this.labelDram55.TabIndex = 402;
			this.labelDram55.Text = "55";
			// 
			// labelDram54
			// 
			this.labelDram54.AutoSize = true;
			this.labelDram54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram54.Location = new System.Drawing.Point(374, 498);
			this.labelDram54.Name = "labelDram54";
			this.labelDram54.Size = new System.Drawing.Size(21, 13);
			this.labelDram54.TabIndex = 400;
			this.labelDram54.Text = "54";
			// 
			// labelDram53
			// 
			this.labelDram53.AutoSize = true;
			this.labelDram53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram53.Location = new System.Drawing.Point(374, 476);
			this.labelDram53.Name = "labelDram53";
			this.labelDram53.Size = new System.Drawing.Size(21, 13);
			this.labelDram53.TabIndex = 398;
			this.labelDram53.Text = "53";
			// 
			// labelDram52
			// 
			this.labelDram52.AutoSize = true;
			this.labelDram52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram52.Location = new System.Drawing.Point(374, 454);
			this.labelDram52.Name = "labelDram52";
			this.labelDram52.Size = new System.Drawing.Size(21, 13);
			this.labelDram52.TabIndex = 396;
			this.labelDram52.Text = "52";
			// 
			// labelDram51
			// 
			this.labelDram51.AutoSize = true;
			this.labelDram51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram51.Location = new System.Drawing.Point(374, 433);
			this.labelDram51.Name = "labelDram51";
			this.labelDram51.Size = new System.Drawing.Size(21, 13);
			this.labelDram51.TabIndex = 394;
			this.labelDram51.Text = "51";
			// 
			// labelDram50
			// 
			this.labelDram50.AutoSize = true;
			this.labelDram50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram50.Location = new System.Drawing.Point(374, 412);
			this.labelDram50.Name = "labelDram50";
			this.labelDram50.Size = new System.Drawing.Size(21, 13);
			this.labelDram50.TabIndex = 392;
			this.labelDram50.Text = "50";
			// 
			// labelDram49
			// 
			this.labelDram49.AutoSize = true;
			this.labelDram49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram49.Location = new System.Drawing.Point(374, 390);
			this.labelDram49.Name = "labelDram49";
			this.labelDram49.Size = new System.Drawing.Size(21, 13);
			this.labelDram49.TabIndex = 390;
			this.labelDram49.Text = "49";
			// 
			// labelDram48
			// 
			this.labelDram48.AutoSize = true;
			this.labelDram48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram48.Location = new System.Drawing.Point(374, 369);
			this.labelDram48.Name = "labelDram48";
			this.labelDram48.Size = new System.Drawing.Size(21, 13);
			this.labelDram48.TabIndex = 388;
			this.labelDram48.Text = "48";
			// 
			// labelDram47
			// 
			this.labelDram47.AutoSize = true;
			this.labelDram47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram47.Location = new System.Drawing.Point(374, 348);
			this.labelDram47.Name = "labelDram47";
			this.labelDram47.Size = new System.Drawing.Size(21, 13);
			this.labelDram47.TabIndex = 386;
			this.labelDram47.Text = "47";
			// 
			// labelDram46
			// 
			this.labelDram46.AutoSize = true;
			this.labelDram46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram46.Location = new System.Drawing.Point(374, 326);
			this.labelDram46.Name = "labelDram46";
			this.labelDram46.Size = new System.Drawing.Size(21, 13);
			this.labelDram46.TabIndex = 384;
			this.labelDram46.Text = "46";
			// 
			// labelDram45
			// 
			this.labelDram45.AutoSize = true;
			this.labelDram45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram45.Location = new System.Drawing.Point(374, 305);
			this.labelDram45.Name = "labelDram45";
			this.labelDram45.Size = new System.Drawing.Size(21, 13);
			this.labelDram45.TabIndex = 382;
			this.labelDram45.Text = "45";
			// 
			// labelDram44
			// 
			this.labelDram44.AutoSize = true;
			this.labelDram44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram44.Location = new System.Drawing.Point(374, 283);
			this.labelDram44.Name = "labelDram44";
			this.labelDram44.Size = new System.Drawing.Size(21, 13);
			this.labelDram44.TabIndex = 380;
			this.labelDram44.Text = "44";
			// 
			// labelDram43
			// 
			this.labelDram43.AutoSize = true;
			this.labelDram43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram43.Location = new System.Drawing.Point(374, 261);
			this.labelDram43.Name = "labelDram43";
			this.labelDram43.Size = new System.Drawing.Size(21, 13);
			this.labelDram43.TabIndex = 378;
			this.labelDram43.Text = "43";
			// 
			// labelDram42
			// 
			this.labelDram42.AutoSize = true;
			this.labelDram42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram42.Location = new System.Drawing.Point(374, 239);
			this.labelDram42.Name = "labelDram42";
			this.labelDram42.Size = new System.Drawing.Size(21, 13);
			this.labelDram42.TabIndex = 376;
			this.labelDram42.Text = "42";
			// 
			// labelDram41
			// 
			this.labelDram41.AutoSize = true;
			this.labelDram41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram41.Location = new System.Drawing.Point(374, 218);
			this.labelDram41.Name = "labelDram41";
			this.labelDram41.Size = new System.Drawing.Size(21, 13);
			this.labelDram41.TabIndex = 374;
			this.labelDram41.Text = "41";
			// 
			// labelDram40
			// 
			this.labelDram40.AutoSize = true;
			this.labelDram40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram40.Location = new System.Drawing.Point(374, 197);
			this.labelDram40.Name = "labelDram40";
			this.labelDram40.Size = new System.Drawing.Size(21, 13);
			this.labelDram40.TabIndex = 372;
			this.labelDram40.Text = "40";
			// 
			// labelDram39
			// 
			this.labelDram39.AutoSize = true;
			this.labelDram39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram39.Location = new System.Drawing.Point(374, 175);
			this.labelDram39.Name = "labelDram39";
			this.labelDram39.Size = new System.Drawing.Size(21, 13);
			this.labelDram39.TabIndex = 370;
			this.labelDram39.Text = "39";
			// 
			// labelDram38
			// 
			this.labelDram38.AutoSize = true;
			this.labelDram38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram38.Location = new System.Drawing.Point(374, 154);
			this.labelDram38.Name = "labelDram38";
			this.labelDram38.Size = new System.Drawing.Size(21, 13);
			this.labelDram38.TabIndex = 368;
			this.labelDram38.Text = "38";
			// 
			// labelDram37
			// 
			this.labelDram37.AutoSize = true;
			this.labelDram37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram37.Location = new System.Drawing.Point(374, 133);
			this.labelDram37.Name = "labelDram37";
			this.labelDram37.Size = new System.Drawing.Size(21, 13);
			this.labelDram37.TabIndex = 366;
			this.labelDram37.Text = "37";
			// 
			// labelDram36
			// 
			this.labelDram36.AutoSize = true;
			this.labelDram36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram36.Location = new System.Drawing.Point(374, 111);
			this.labelDram36.Name = "labelDram36";
			this.labelDram36.Size = new System.Drawing.Size(21, 13);
			this.labelDram36.TabIndex = 364;
			this.labelDram36.Text = "36";
			// 
			// labelDram35
			// 
			this.labelDram35.AutoSize = true;
			this.labelDram35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram35.Location = new System.Drawing.Point(374, 90);
			this.labelDram35.Name = "labelDram35";
			this.labelDram35.Size = new System.Drawing.Size(21, 13);
			this.labelDram35.TabIndex = 362;
			this.labelDram35.Text = "35";
			// 
			// labelDram34
			// 
			this.labelDram34.AutoSize = true;
			this.labelDram34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram34.Location = new System.Drawing.Point(374, 68);
			this.labelDram34.Name = "labelDram34";
			this.labelDram34.Size = new System.Drawing.Size(21, 13);
			this.labelDram34.TabIndex = 360;
			this.labelDram34.Text = "34";
			// 
			// labelDram33
			// 
			this.labelDram33.AutoSize = true;
			this.labelDram33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram33.Location = new System.Drawing.Point(374, 46);
			this.labelDram33.Name = "labelDram33";
			this.labelDram33.Size = new System.Drawing.Size(21, 13);
			this.labelDram33.TabIndex = 358;
			this.labelDram33.Text = "33";
			// 
			// labelDram32
			// 
			this.labelDram32.AutoSize = true;
			this.labelDram32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDram32.Location = new System.Drawing.Point(374, 24);
			this.labelDram32.Name = "labelDram32";
			this.labelDram32.Size = new System.Drawing.Size(21, 13);
			this.labelDram32.TabIndex = 356;
			this.labelDram32.Text = "32";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(184, 4);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(33, 13);
			this.label33.TabIndex = 419;
			this.label33.Text = "Label";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(38, 4);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(26, 13);
			this.label34.TabIndex = 420;
			this.label34.Text = "Hex";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(87, 4);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(45, 13);
			this.label35.TabIndex = 421;
			this.label35.Text = "Decimal";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(457, 4);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(45, 13);
			this.label36.TabIndex = 424;
			this.label36.Text = "Decimal";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(407, 4);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(26, 13);
			this.label37.TabIndex = 423;
			this.label37.Text = "Hex";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(553, 4);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(33, 13);
			this.label38.TabIndex = 422;
			this.label38.Text = "Label";
			// 
			// btnSaveDram
			// 
			this.btnSaveDram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSaveDram.Location = new System.Drawing.Point(290, 19);
			this.btnSaveDram.Name = "btnSaveDram";
			this.btnSaveDram.Size = new System.Drawing.Size(75, 23);
			this.btnSaveDram.TabIndex = 425;
			this.btnSaveDram.Text = "Save";
			this.btnSaveDram.UseVisualStyleBackColor = true;
			this.btnSaveDram.Click += new System.EventHandler(this.btnSaveDram_Click);
			// 
			// btnLoadDram
			// 
			this.btnLoadDram.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnLoadDram.Location = new System.Drawing.Point(290, 46);
			this.btnLoadDram.Name = "btnLoadDram";
			this.btnLoadDram.Size = new System.Drawing.Size(75, 23);
			this.btnLoadDram.TabIndex = 426;
			this.btnLoadDram.Text = "Load";
			this.btnLoadDram.UseVisualStyleBackColor = true;
			this.btnLoadDram.Click += new System.EventHandler(this.btnLoadDram_Click);
			// 
			// dramControl63
			// 
			this.dramControl63.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl63.Line = 63;
			this.dramControl63.Location = new System.Drawing.Point(397, 685);
			this.dramControl63.Name = "dramControl63";
			this.dramControl63.Size = new System.Drawing.Size(245, 25);
			this.dramControl63.TabIndex = 417;
			// 
			// dramControl53
			// 
			this.dramControl53.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl53.Line = 53;
			this.dramControl53.Location = new System.Drawing.Point(397, 471);
			this.dramControl53.Name = "dramControl53";
			this.dramControl53.Size = new System.Drawing.Size(245, 25);
			this.dramControl53.TabIndex = 415;
			// 
			// dramControl54
			// 
			this.dramControl54.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl54.Line = 54;
			this.dramControl54.Location = new System.Drawing.Point(397, 493);
			this.dramControl54.Name = "dramControl54";
			this.dramControl54.Size = new System.Drawing.Size(245, 25);
			this.dramControl54.TabIndex = 413;
			// 
			// dramControl55
			// 
			this.dramControl55.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl55.Line = 55;
			this.dramControl55.Location = new System.Drawing.Point(397, 515);
			this.dramControl55.Name = "dramControl55";
			this.dramControl55.Size = new System.Drawing.Size(245, 25);
			this.dramControl55.TabIndex = 411;
			// 
			// dramControl56
			// 
			this.dramControl56.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl56.Line = 56;
			this.dramControl56.Location = new System.Drawing.Point(397, 536);
			this.dramControl56.Name = "dramControl56";
			this.dramControl56.Size = new System.Drawing.Size(245, 25);
			this.dramControl56.TabIndex = 409;
			// 
			// dramControl57
			// 
			this.dramControl57.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl57.Line = 57;
			this.dramControl57.Location = new System.Drawing.Point(397, 557);
			this.dramControl57.Name = "dramControl57";
			this.dramControl57.Size = new System.Drawing.Size(245, 25);
			this.dramControl57.TabIndex = 407;
			// 
			// dramControl58
			// 
			this.dramControl58.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl58.Line = 58;
			this.dramControl58.Location = new System.Drawing.Point(397, 578);
			this.dramControl58.Name = "dramControl58";
			this.dramControl58.Size = new System.Drawing.Size(245, 25);
			this.dramControl58.TabIndex = 405;
			// 
			// dramControl59
			// 
			this.dramControl59.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl59.Line = 59;
			this.dramControl59.Location = new System.Drawing.Point(397, 600);
			this.dramControl59.Name = "dramControl59";
			this.dramControl59.Size = new System.Drawing.Size(245, 25);
			this.dramControl59.TabIndex = 403;
			// 
			// dramControl60
			// 
			this.dramControl60.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl60.Line = 60;
			this.dramControl60.Location = new System.Drawing.Point(397, 621);
			this.dramControl60.Name = "dramControl60";
			this.dramControl60.Size = new System.Drawing.Size(245, 25);
			this.dramControl60.TabIndex = 401;
			// 
			// dramControl61
			// 
			this.dramControl61.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl61.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl61.Line = 61;
			this.dramControl61.Location = new System.Drawing.Point(397, 642);
			this.dramControl61.Name = "dramControl61";
			this.dramControl61.Size = new System.Drawing.Size(245, 25);
			this.dramControl61.TabIndex = 399;
			// 
			// dramControl62
			// 
			this.dramControl62.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl62.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl62.Line = 62;
			this.dramControl62.Location = new System.Drawing.Point(397, 664);
			this.dramControl62.Name = "dramControl62";
			this.dramControl62.Size = new System.Drawing.Size(245, 25);
			this.dramControl62.TabIndex = 397;
			// 
			// dramControl52
			// 
			this.dramControl52.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl52.Line = 52;
			this.dramControl52.Location = new System.Drawing.Point(397, 449);
			this.dramControl52.Name = "dramControl52";
			this.dramControl52.Size = new System.Drawing.Size(245, 25);
			this.dramControl52.TabIndex = 395;
			// 
			// dramControl51
			// 
			this.dramControl51.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl51.Line = 51;
			this.dramControl51.Location = new System.Drawing.Point(397, 428);
			this.dramControl51.Name = "dramControl51";
			this.dramControl51.Size = new System.Drawing.Size(245, 25);
			this.dramControl51.TabIndex = 393;
			// 
			// dramControl50
			// 
			this.dramControl50.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl50.Line = 50;
			this.dramControl50.Location = new System.Drawing.Point(397, 406);
			this.dramControl50.Name = "dramControl50";
			this.dramControl50.Size = new System.Drawing.Size(245, 25);
			this.dramControl50.TabIndex = 391;
			// 
			// dramControl49
			// 
			this.dramControl49.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl49.Line = 49;
			this.dramControl49.Location = new System.Drawing.Point(397, 385);
			this.dramControl49.Name = "dramControl49";
			this.dramControl49.Size = new System.Drawing.Size(245, 25);
			this.dramControl49.TabIndex = 389;
			// 
			// dramControl48
			// 
			this.dramControl48.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl48.Line = 48;
			this.dramControl48.Location = new System.Drawing.Point(397, 364);
			this.dramControl48.Name = "dramControl48";
			this.dramControl48.Size = new System.Drawing.Size(245, 25);
			this.dramControl48.TabIndex = 387;
			// 
			// dramControl47
			// 
			this.dramControl47.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl47.Line = 47;
			this.dramControl47.Location = new System.Drawing.Point(397, 343);
			this.dramControl47.Name = "dramControl47";
			this.dramControl47.Size = new System.Drawing.Size(245, 25);
			this.dramControl47.TabIndex = 385;
			// 
			// dramControl46
			// 
			this.dramControl46.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl46.Line = 46;
			this.dramControl46.Location = new System.Drawing.Point(397, 321);
			this.dramControl46.Name = "dramControl46";
			this.dramControl46.Size = new System.Drawing.Size(245, 25);
			this.dramControl46.TabIndex = 383;
			// 
			// dramControl45
			// 
			this.dramControl45.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl45.Line = 45;
			this.dramControl45.Location = new System.Drawing.Point(397, 299);
			this.dramControl45.Name = "dramControl45";
			this.dramControl45.Size = new System.Drawing.Size(245, 25);
			this.dramControl45.TabIndex = 381;
			// 
			// dramControl44
			// 
			this.dramControl44.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl44.Line = 44;
			this.dramControl44.Location = new System.Drawing.Point(397, 277);
			this.dramControl44.Name = "dramControl44";
			this.dramControl44.Size = new System.Drawing.Size(245, 25);
			this.dramControl44.TabIndex = 379;
			// 
			// dramControl43
			// 
			this.dramControl43.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl43.Line = 43;
			this.dramControl43.Location = new System.Drawing.Point(397, 255);
			this.dramControl43.Name = "dramControl43";
			this.dramControl43.Size = new System.Drawing.Size(245, 25);
			this.dramControl43.TabIndex = 377;
			// 
			// dramControl42
			// 
			this.dramControl42.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl42.Line = 42;
			this.dramControl42.Location = new System.Drawing.Point(397, 234);
			this.dramControl42.Name = "dramControl42";
			this.dramControl42.Size = new System.Drawing.Size(245, 25);
			this.dramControl42.TabIndex = 375;
			// 
			// dramControl41
			// 
			this.dramControl41.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl41.Line = 41;
			this.dramControl41.Location = new System.Drawing.Point(397, 213);
			this.dramControl41.Name = "dramControl41";
			this.dramControl41.Size = new System.Drawing.Size(245, 25);
			this.dramControl41.TabIndex = 373;
			// 
			// dramControl40
			// 
			this.dramControl40.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl40.Line = 40;
			this.dramControl40.Location = new System.Drawing.Point(397, 191);
			this.dramControl40.Name = "dramControl40";
			this.dramControl40.Size = new System.Drawing.Size(245, 25);
			this.dramControl40.TabIndex = 371;
			// 
			// dramControl39
			// 
			this.dramControl39.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl39.Line = 39;
			this.dramControl39.Location = new System.Drawing.Point(397, 170);
			this.dramControl39.Name = "dramControl39";
			this.dramControl39.Size = new System.Drawing.Size(245, 25);
			this.dramControl39.TabIndex = 369;
			// 
			// dramControl38
			// 
			this.dramControl38.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl38.Line = 38;
			this.dramControl38.Location = new System.Drawing.Point(397, 149);
			this.dramControl38.Name = "dramControl38";
			this.dramControl38.Size = new System.Drawing.Size(245, 25);
			this.dramControl38.TabIndex = 367;
			// 
			// dramControl37
			// 
			this.dramControl37.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl37.Line = 37;
			this.dramControl37.Location = new System.Drawing.Point(397, 128);
			this.dramControl37.Name = "dramControl37";
			this.dramControl37.Size = new System.Drawing.Size(245, 25);
			this.dramControl37.TabIndex = 365;
			// 
			// dramControl36
			// 
			this.dramControl36.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl36.Line = 36;
			this.dramControl36.Location = new System.Drawing.Point(397, 106);
			this.dramControl36.Name = "dramControl36";
			this.dramControl36.Size = new System.Drawing.Size(245, 25);
			this.dramControl36.TabIndex = 363;
			// 
			// dramControl35
			// 
			this.dramControl35.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl35.Line = 35;
			this.dramControl35.Location = new System.Drawing.Point(397, 84);
			this.dramControl35.Name = "dramControl35";
			this.dramControl35.Size = new System.Drawing.Size(245, 25);
			this.dramControl35.TabIndex = 361;
			// 
			// dramControl34
			// 
			this.dramControl34.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl34.Line = 34;
			this.dramControl34.Location = new System.Drawing.Point(397, 62);
			this.dramControl34.Name = "dramControl34";
			this.dramControl34.Size = new System.Drawing.Size(245, 25);
			this.dramControl34.TabIndex = 359;
			// 
			// dramControl33
			// 
			this.dramControl33.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl33.Line = 33;
			this.dramControl33.Location = new System.Drawing.Point(397, 40);
			this.dramControl33.Name = "dramControl33";
			this.dramControl33.Size = new System.Drawing.Size(245, 25);
			this.dramControl33.TabIndex = 357;
			// 
			// dramControl32
			// 
			this.dramControl32.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl32.Line = 32;
			this.dramControl32.Location = new System.Drawing.Point(397, 18);
			this.dramControl32.Name = "dramControl32";
			this.dramControl32.Size = new System.Drawing.Size(245, 25);
			this.dramControl32.TabIndex = 355;
			// 
			// dramControl31
			// 
			this.dramControl31.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl31.Line = 31;
			this.dramControl31.Location = new System.Drawing.Point(27, 685);
			this.dramControl31.Name = "dramControl31";
			this.dramControl31.Size = new System.Drawing.Size(245, 25);
			this.dramControl31.TabIndex = 350;
			// 
			// dramControl21
			// 
			this.dramControl21.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl21.Line = 21;
			this.dramControl21.Location = new System.Drawing.Point(27, 471);
			this.dramControl21.Name = "dramControl21";
			this.dramControl21.Size = new System.Drawing.Size(245, 25);
			this.dramControl21.TabIndex = 348;
			// 
			// dramControl22
			// 
			this.dramControl22.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl22.Line = 22;
			this.dramControl22.Location = new System.Drawing.Point(27, 493);
			this.dramControl22.Name = "dramControl22";
			this.dramControl22.Size = new System.Drawing.Size(245, 25);
			this.dramControl22.TabIndex = 346;
			// 
			// dramControl23
			// 
			this.dramControl23.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl23.Line = 23;
			this.dramControl23.Location = new System.Drawing.Point(27, 515);
			this.dramControl23.Name = "dramControl23";
			this.dramControl23.Size = new System.Drawing.Size(245, 25);
			this.dramControl23.TabIndex = 344;
			// 
			// dramControl24
			// 
			this.dramControl24.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl24.Line = 24;
			this.dramControl24.Location = new System.Drawing.Point(27, 536);
			this.dramControl24.Name = "dramControl24";
			this.dramControl24.Size = new System.Drawing.Size(245, 25);
			this.dramControl24.TabIndex = 342;
			// 
			// dramControl25
			// 
			this.dramControl25.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl25.Line = 25;
			this.dramControl25.Location = new System.Drawing.Point(27, 557);
			this.dramControl25.Name = "dramControl25";
			this.dramControl25.Size = new System.Drawing.Size(245, 25);
			this.dramControl25.TabIndex = 340;
			// 
			// dramControl26
			// 
			this.dramControl26.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl26.Line = 26;
			this.dramControl26.Location = new System.Drawing.Point(27, 579);
			this.dramControl26.Name = "dramControl26";
			this.dramControl26.Size = new System.Drawing.Size(245, 25);
			this.dramControl26.TabIndex = 338;
			// 
			// dramControl27
			// 
			this.dramControl27.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl27.Line = 27;
			this.dramControl27.Location = new System.Drawing.Point(27, 600);
			this.dramControl27.Name = "dramControl27";
			this.dramControl27.Size = new System.Drawing.Size(245, 25);
			this.dramControl27.TabIndex = 336;
			// 
			// dramControl28
			// 
			this.dramControl28.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl28.Line = 28;
			this.dramControl28.Location = new System.Drawing.Point(27, 621);
			this.dramControl28.Name = "dramControl28";
			this.dramControl28.Size = new System.Drawing.Size(245, 25);
			this.dramControl28.TabIndex = 334;
			// 
			// dramControl29
			// 
			this.dramControl29.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl29.Line = 29;
			this.dramControl29.Location = new System.Drawing.Point(27, 642);
			this.dramControl29.Name = "dramControl29";
			this.dramControl29.Size = new System.Drawing.Size(245, 25);
			this.dramControl29.TabIndex = 332;
			// 
			// dramControl30
			// 
			this.dramControl30.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl30.Line = 30;
			this.dramControl30.Location = new System.Drawing.Point(27, 664);
			this.dramControl30.Name = "dramControl30";
			this.dramControl30.Size = new System.Drawing.Size(245, 25);
			this.dramControl30.TabIndex = 330;
			// 
			// dramControl20
			// 
			this.dramControl20.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl20.Line = 20;
			this.dramControl20.Location = new System.Drawing.Point(27, 449);
			this.dramControl20.Name = "dramControl20";
			this.dramControl20.Size = new System.Drawing.Size(245, 25);
			this.dramControl20.TabIndex = 328;
			// 
			// dramControl19
			// 
			this.dramControl19.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl19.Line = 19;
			this.dramControl19.Location = new System.Drawing.Point(27, 428);
			this.dramControl19.Name = "dramControl19";
			this.dramControl19.Size = new System.Drawing.Size(245, 25);
			this.dramControl19.TabIndex = 326;
			// 
			// dramControl18
			// 
			this.dramControl18.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl18.Line = 18;
			this.dramControl18.Location = new System.Drawing.Point(27, 406);
			this.dramControl18.Name = "dramControl18";
			this.dramControl18.Size = new System.Drawing.Size(245, 25);
			this.dramControl18.TabIndex = 324;
			// 
			// dramControl17
			// 
			this.dramControl17.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl17.Line = 17;
			this.dramControl17.Location = new System.Drawing.Point(27, 385);
			this.dramControl17.Name = "dramControl17";
			this.dramControl17.Size = new System.Drawing.Size(245, 25);
			this.dramControl17.TabIndex = 322;
			// 
			// dramControl16
			// 
			this.dramControl16.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl16.Line = 16;
			this.dramControl16.Location = new System.Drawing.Point(27, 364);
			this.dramControl16.Name = "dramControl16";
			this.dramControl16.Size = new System.Drawing.Size(245, 25);
			this.dramControl16.TabIndex = 320;
			// 
			// dramControl15
			// 
			this.dramControl15.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl15.Line = 15;
			this.dramControl15.Location = new System.Drawing.Point(27, 343);
			this.dramControl15.Name = "dramControl15";
			this.dramControl15.Size = new System.Drawing.Size(245, 25);
			this.dramControl15.TabIndex = 318;
			// 
			// dramControl14
			// 
			this.dramControl14.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl14.Line = 14;
			this.dramControl14.Location = new System.Drawing.Point(27, 321);
			this.dramControl14.Name = "dramControl14";
			this.dramControl14.Size = new System.Drawing.Size(245, 25);
			this.dramControl14.TabIndex = 316;
			// 
			// dramControl13
			// 
			this.dramControl13.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl13.Line = 13;
			this.dramControl13.Location = new System.Drawing.Point(27, 299);
			this.dramControl13.Name = "dramControl13";
			this.dramControl13.Size = new System.Drawing.Size(245, 25);
			this.dramControl13.TabIndex = 314;
			// 
			// dramControl12
			// 
			this.dramControl12.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl12.Line = 12;
			this.dramControl12.Location = new System.Drawing.Point(27, 277);
			this.dramControl12.Name = "dramControl12";
			this.dramControl12.Size = new System.Drawing.Size(245, 25);
			this.dramControl12.TabIndex = 312;
			// 
			// dramControl11
			// 
			this.dramControl11.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl11.Line = 11;
			this.dramControl11.Location = new System.Drawing.Point(27, 255);
			this.dramControl11.Name = "dramControl11";
			this.dramControl11.Size = new System.Drawing.Size(245, 25);
			this.dramControl11.TabIndex = 310;
			// 
			// dramControl10
			// 
			this.dramControl10.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl10.Line = 10;
			this.dramControl10.Location = new System.Drawing.Point(27, 234);
			this.dramControl10.Name = "dramControl10";
			this.dramControl10.Size = new System.Drawing.Size(245, 25);
			this.dramControl10.TabIndex = 308;
			// 
			// dramControl9
			// 
			this.dramControl9.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl9.Line = 9;
			this.dramControl9.Location = new System.Drawing.Point(27, 213);
			this.dramControl9.Name = "dramControl9";
			this.dramControl9.Size = new System.Drawing.Size(245, 25);
			this.dramControl9.TabIndex = 306;
			// 
			// dramControl8
			// 
			this.dramControl8.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl8.Line = 8;
			this.dramControl8.Location = new System.Drawing.Point(27, 191);
			this.dramControl8.Name = "dramControl8";
			this.dramControl8.Size = new System.Drawing.Size(245, 25);
			this.dramControl8.TabIndex = 304;
			// 
			// dramControl7
			// 
			this.dramControl7.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl7.Line = 7;
			this.dramControl7.Location = new System.Drawing.Point(27, 170);
			this.dramControl7.Name = "dramControl7";
			this.dramControl7.Size = new System.Drawing.Size(245, 25);
			this.dramControl7.TabIndex = 302;
			// 
			// dramControl6
			// 
			this.dramControl6.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl6.Line = 6;
			this.dramControl6.Location = new System.Drawing.Point(27, 149);
			this.dramControl6.Name = "dramControl6";
			this.dramControl6.Size = new System.Drawing.Size(245, 25);
			this.dramControl6.TabIndex = 300;
			// 
			// dramControl5
			// 
			this.dramControl5.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl5.Line = 5;
			this.dramControl5.Location = new System.Drawing.Point(27, 128);
			this.dramControl5.Name = "dramControl5";
			this.dramControl5.Size = new System.Drawing.Size(245, 25);
			this.dramControl5.TabIndex = 298;
			// 
			// dramControl4
			// 
			this.dramControl4.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl4.Line = 4;
			this.dramControl4.Location = new System.Drawing.Point(27, 106);
			this.dramControl4.Name = "dramControl4";
			this.dramControl4.Size = new System.Drawing.Size(245, 25);
			this.dramControl4.TabIndex = 296;
			// 
			// dramControl3
			// 
			this.dramControl3.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl3.Line = 3;
			this.dramControl3.Location = new System.Drawing.Point(27, 84);
			this.dramControl3.Name = "dramControl3";
			this.dramControl3.Size = new System.Drawing.Size(245, 25);
			this.dramControl3.TabIndex = 294;
			// 
			// dramControl2
			// 
			this.dramControl2.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl2.Line = 2;
			this.dramControl2.Location = new System.Drawing.Point(27, 62);
			this.dramControl2.Name = "dramControl2";
			this.dramControl2.Size = new System.Drawing.Size(245, 25);
			this.dramControl2.TabIndex = 292;
			// 
			// dramControl1
			// 
			this.dramControl1.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl1.Line = 1;
			this.dramControl1.Location = new System.Drawing.Point(27, 40);
			this.dramControl1.Name = "dramControl1";
			this.dramControl1.Size = new System.Drawing.Size(245, 25);
			this.dramControl1.TabIndex = 290;
			// 
			// dramControl0
			// 
			this.dramControl0.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dramControl0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dramControl0.Line = 0;
			this.dramControl0.Location = new System.Drawing.Point(27, 18);
			this.dramControl0.Name = "dramControl0";
			this.dramControl0.Size = new System.Drawing.Size(245, 25);
			this.dramControl0.TabIndex = 288;
			// 
			// DramBlockControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.Controls.Add(this.btnLoadDram);
			this.Controls.Add(this.btnSaveDram);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.label37);
			this.Controls.Add(this.label38);
			this.Controls.Add(this.label35);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.labelDram63);
			this.Controls.Add(this.dramControl63);
			this.Controls.Add(this.labelDram62);
			this.Controls.Add(this.dramControl53);
			this.Controls.Add(this.labelDram61);
			this.Controls.Add(this.dramControl54);
			this.Controls.Add(this.labelDram60);
			this.Controls.Add(this.dramControl55);
			this.Controls.Add(this.labelDram59);
			this.Controls.Add(this.dramControl56);
			this.Controls.Add(this.labelDram58);
			this.Controls.Add(this.dramControl57);
			this.Controls.Add(this.labelDram57);
			this.Controls.Add(this.dramControl58);
			this.Controls.Add(this.labelDram56);
			this.Controls.Add(this.dramControl59);
			this.Controls.Add(this.labelDram55);
			this.Controls.Add(this.dramControl60);
			this.Controls.Add(this.labelDram54);
			this.Controls.Add(this.dramControl61);
			this.Controls.Add(this.labelDram53);
			this.Controls.Add(this.dramControl62);
			this.Controls.Add(this.labelDram52);
			this.Controls.Add(this.dramControl52);
			this.Controls.Add(this.labelDram51);
			this.Controls.Add(this.dramControl51);
			this.Controls.Add(this.labelDram50);
			this.Controls.Add(this.dramControl50);
			this.Controls.Add(this.labelDram49);
			this.Controls.Add(this.dramControl49);
			this.Controls.Add(this.labelDram48);
			this.Controls.Add(this.dramControl48);
			this.Controls.Add(this.labelDram47);
			this.Controls.Add(this.dramControl47);
			this.Controls.Add(this.labelDram46);
			this.Controls.Add(this.dramControl46);
			this.Controls.Add(this.labelDram45);
			this.Controls.Add(this.dramControl45);
			this.Controls.Add(this.labelDram44);
			this.Controls.Add(this.dramControl44);
			this.Controls.Add(this.labelDram43);
			this.Controls.Add(this.dramControl43);
			this.Controls.Add(this.labelDram42);
			this.Controls.Add(this.dramControl42);
			this.Controls.Add(this.labelDram41);
			this.Controls.Add(this.dramControl41);
			this.Controls.Add(this.labelDram40);
			this.Controls.Add(this.dramControl40);
			this.Controls.Add(this.labelDram39);
			this.Controls.Add(this.dramControl39);
			this.Controls.Add(this.labelDram38);
			this.Controls.Add(this.dramControl38);
			this.Controls.Add(this.labelDram37);
			this.Controls.Add(this.dramControl37);
			this.Controls.Add(this.labelDram36);
			this.Controls.Add(this.dramControl36);
			this.Controls.Add(this.labelDram35);
			this.Controls.Add(this.dramControl35);
			this.Controls.Add(this.labelDram34);
			this.Controls.Add(this.dramControl34);
			this.Controls.Add(this.labelDram33);
			this.Controls.Add(this.dramControl33);
			this.Controls.Add(this.labelDram32);
			this.Controls.Add(this.dramControl32);
			this.Controls.Add(this.labelDram31);
			this.Controls.Add(this.dramControl31);
			this.Controls.Add(this.labelDram30);
			this.Controls.Add(this.dramControl21);
			this.Controls.Add(this.labelDram29);
			this.Controls.Add(this.dramControl22);
			this.Controls.Add(this.labelDram28);
			this.Controls.Add(this.dramControl23);
			this.Controls.Add(this.labelDram27);
			this.Controls.Add(this.dramControl24);
			this.Controls.Add(this.labelDram26);
			this.Controls.Add(this.dramControl25);
			this.Controls.Add(this.labelDram25);
			this.Controls.Add(this.dramControl26);
			this.Controls.Add(this.labelDram24);
			this.Controls.Add(this.dramControl27);
			this.Controls.Add(this.labelDram23);
			this.Controls.Add(this.dramControl28);
			this.Controls.Add(this.labelDram22);
			this.Controls.Add(this.dramControl29);
			this.Controls.Add(this.labelDram21);
			this.Controls.Add(this.dramControl30);
			this.Controls.Add(this.labelDram20);
			this.Controls.Add(this.dramControl20);
			this.Controls.Add(this.labelDram19);
			this.Controls.Add(this.dramControl19);
			this.Controls.Add(this.labelDram18);
			this.Controls.Add(this.dramControl18);
			this.Controls.Add(this.labelDram17);
			this.Controls.Add(this.dramControl17);
			this.Controls.Add(this.labelDram16);
			this.Controls.Add(this.dramControl16);
			this.Controls.Add(this.labelDram15);
			this.Controls.Add(this.dramControl15);
			this.Controls.Add(this.labelDram14);
			this.Controls.Add(this.dramControl14);
			this.Controls.Add(this.labelDram13);
			this.Controls.Add(this.dramControl13);
			this.Controls.Add(this.labelDram12);
			this.Controls.Add(this.dramControl12);
			this.Controls.Add(this.labelDram11);
			this.Controls.Add(this.dramControl11);
			this.Controls.Add(this.labelDram10);
			this.Controls.Add(this.dramControl10);
			this.Controls.Add(this.labelDram9);
			this.Controls.Add(this.dramControl9);
			this.Controls.Add(this.labelDram8);
			this.Controls.Add(this.dramControl8);
			this.Controls.Add(this.labelDram7);
			this.Controls.Add(this.dramControl7);
			this.Controls.Add(this.labelDram6);
			this.Controls.Add(this.dramControl6);
			this.Controls.Add(this.labelDram5);
			this.Controls.Add(this.dramControl5);
			this.Controls.Add(this.labelDram4);
			this.Controls.Add(this.dramControl4);
			this.Controls.Add(this.labelDram3);
			this.Controls.Add(this.dramControl3);
			this.Controls.Add(this.labelDram2);
			this.Controls.Add(this.dramControl2);
			this.Controls.Add(this.labelDram1);
			this.Controls.Add(this.dramControl1);
			this.Controls.Add(this.labelDram0);
			this.Controls.Add(this.dramControl0);
			this.Name = "DramBlockControl";
			this.Size = new System.Drawing.Size(645, 727);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// NumberDramControls finds the labelDram fields by their Name. The dramControl fields are
		/// reached only through their Line values, so the pairs in this list carry no meaning.
		/// </summary>
		private System.Windows.Forms.Label labelDram31;
		private DRAMControl dramControl31;
		private System.Windows.Forms.Label labelDram30;
		private DRAMControl dramControl21;
		private System.Windows.Forms.Label labelDram29;
		private DRAMControl dramControl22;
		private System.Windows.Forms.Label labelDram28;
		private DRAMControl dramControl23;
		private System.Windows.Forms.Label labelDram27;
		private DRAMControl dramControl24;
		private System.Windows.Forms.Label labelDram26;
		private DRAMControl dramControl25;
		private System.Windows.Forms.Label labelDram25;
		private DRAMControl dramControl26;
		private System.Windows.Forms.Label labelDram24;
		private DRAMControl dramControl27;
		private System.Windows.Forms.Label labelDram23;
		private DRAMControl dramControl28;
		private System.Windows.Forms.Label labelDram22;
		private DRAMControl dramControl29;
		private System.Windows.Forms.Label labelDram21;
		private DRAMControl dramControl30;
		private System.Windows.Forms.Label labelDram20;
		private DRAMControl dramControl20;
		private System.Windows.Forms.Label labelDram19;
		private DRAMControl dramControl19;
		private System.Windows.Forms.Label labelDram18;
		private DRAMControl dramControl18;
		private System.Windows.Forms.Label labelDram17;
		private DRAMControl dramControl17;
		private System.Windows.Forms.Label labelDram16;
		private DRAMControl dramControl16;
		private System.Windows.Forms.Label labelDram15;
		private DRAMControl dramControl15;
		private System.Windows.Forms.Label labelDram14;
		private DRAMControl dramControl14;
		private System.Windows.Forms.Label labelDram13;
		private DRAMControl dramControl13;
		private System.Windows.Forms.Label labelDram12;
		private DRAMControl dramControl12;
		private System.Windows.Forms.Label labelDram11;
		private DRAMControl dramControl11;
		private System.Windows.Forms.Label labelDram10;
		private DRAMControl dramControl10;
		private System.Windows.Forms.Label labelDram9;
		private DRAMControl dramControl9;
		private System.Windows.Forms.Label labelDram8;
		private DRAMControl dramControl8;
		private System.Windows.Forms.Label labelDram7;
		private DRAMControl dramControl7;
		private System.Windows.Forms.Label labelDram6;
		private DRAMControl dramControl6;
		private System.Windows.Forms.Label labelDram5;
		private DRAMControl dramControl5;
		private System.Windows.Forms.Label labelDram4;
		private DRAMControl dramControl4;
		private System.Windows.Forms.Label labelDram3;
		private DRAMControl dramControl3;
		private System.Windows.Forms.Label labelDram2;
		private DRAMControl dramControl2;
		private System.Windows.Forms.Label labelDram1;
		private DRAMControl dramControl1;
		private System.Windows.Forms.Label labelDram0;
		private DRAMControl dramControl0;
		private System.Windows.Forms.Label labelDram63;
		private DRAMControl dramControl63;
		private System.Windows.Forms.Label labelDram62;
		private DRAMControl dramControl53;
		private System.Windows.Forms.Label labelDram61;
		private DRAMControl dramControl54;
		private System.Windows.Forms.Label labelDram60;
		private DRAMControl dramControl55;
		private System.Windows.Forms.Label labelDram59;
		private DRAMControl dramControl56;
		private System.Windows.Forms.Label labelDram58;
		private DRAMControl dramControl57;
		private System.Windows.Forms.Label labelDram57;
		private DRAMControl dramControl58;
		private System.Windows.Forms.Label labelDram56;
		private DRAMControl dramControl59;
		private System.Windows.Forms.Label labelDram55;
		private DRAMControl dramControl60;
		private System.Windows.Forms.Label labelDram54;
		private DRAMControl dramControl61;
		private System.Windows.Forms.Label labelDram53;
		private DRAMControl dramControl62;
		private System.Windows.Forms.Label labelDram52;
		private DRAMControl dramControl52;
		private System.Windows.Forms.Label labelDram51;
		private DRAMControl dramControl51;
		private System.Windows.Forms.Label labelDram50;
		private DRAMControl dramControl50;
		private System.Windows.Forms.Label labelDram49;
		private DRAMControl dramControl49;
		private System.Windows.Forms.Label labelDram48;
		private DRAMControl dramControl48;
		private System.Windows.Forms.Label labelDram47;
		private DRAMControl dramControl47;
		private System.Windows.Forms.Label labelDram46;
		private DRAMControl dramControl46;
		private System.Windows.Forms.Label labelDram45;
		private DRAMControl dramControl45;
		private System.Windows.Forms.Label labelDram44;
		private DRAMControl dramControl44;
		private System.Windows.Forms.Label labelDram43;
		private DRAMControl dramControl43;
		private System.Windows.Forms.Label labelDram42;
		private DRAMControl dramControl42;
		private System.Windows.Forms.Label labelDram41;
		private DRAMControl dramControl41;
		private System.Windows.Forms.Label labelDram40;
		private DRAMControl dramControl40;
		private System.Windows.Forms.Label labelDram39;
		private DRAMControl dramControl39;
		private System.Windows.Forms.Label labelDram38;
		private DRAMControl dramControl38;
		private System.Windows.Forms.Label labelDram37;
		private DRAMControl dramControl37;
		private System.Windows.Forms.Label labelDram36;
		private DRAMControl dramControl36;
		private System.Windows.Forms.Label labelDram35;
		private DRAMControl dramControl35;
		private System.Windows.Forms.Label labelDram34;
		private DRAMControl dramControl34;
		private System.Windows.Forms.Label labelDram33;
		private DRAMControl dramControl33;
		private System.Windows.Forms.Label labelDram32;
		private DRAMControl dramControl32;
		/// <summary>
		/// These are the column captions: Hex, Decimal and Label for each of the two columns.
		/// </summary>
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		/// <summary>
		/// Save runs btnSaveDram_Click and Load runs btnLoadDram_Click.
		/// </summary>
		private System.Windows.Forms.Button btnSaveDram;
		private System.Windows.Forms.Button btnLoadDram;
	}
}
