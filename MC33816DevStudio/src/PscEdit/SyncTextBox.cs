/*
 * Edits assembler source in a FastColoredTextBox. On each text change it recomputes a code address
 * for every line and re-highlights only the changed range. It loads an MgsSyntax description from
 * assembler/config/syntax.xml beside the executing assembly, or from a fixed install path when
 * that file is absent. Static helpers strip '*' comments and turn decimal, hex or binary argument
 * text into fixed-width bit strings. CodeSyntax finds a line's instruction for syntax help, and
 * GetLabelData reads CodeLineNumbers, so it relies on CountCodeLines having already run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using FastColoredTextBoxNS;
using AsicSimSuite.AsicAsm;

namespace PscEdit
{
	public class SyncTextBox : FastColoredTextBox
	{
		public MgsSyntax syntax;

		public SyncTextBox()
		{
			InitializeComponent();	
			AddStyle(GreenStyle);
			AddStyle(BrownStyle);
			AddStyle(GrayStyle);
			AddStyle(BoldStyle);
			AddStyle(BlueStyle);
			AddStyle(MaroonStyle);
			AddStyle(MagentaStyle);
			TextChanged += SyncTextBox_TextChanged;

			string config = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "assembler", "config", "syntax.xml");
			if(System.IO.File.Exists(config))
				syntax = new MgsSyntax(config);
			else
				syntax = new MgsSyntax(@"C:\Program Files (x86)\NXP\PT2000DevStudio\assembler\config\syntax.xml");
		}

		void SyncTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Addresses are rebuilt for the whole text, because an edit shifts every later line,
			// while highlighting is limited to the range that changed.
			CountCodeLines();
			SyntaxHighlight(e.ChangedRange);
		}

		/// <summary>
		/// Code address of each text line: that of the instruction on it, or, for a line without
		/// one (blank, comment, #directive, label alone), that of the next instruction. Worked out
		/// again at each change of the text.
		/// </summary>
		public int[] CodeLineNumbers { get; set; }

		private static readonly Regex labelRegex = new Regex(@"^\s*\w+\s*:");

		/// <summary>
		/// Each line is assigned the running address before its own statement is counted. For
		/// example, "start: ld r0", "* note *", "add" gives [0, 1, 1].
		/// </summary>
		private void CountCodeLines()
		{
			IList<string> lines = Lines;
			int[] numbers = new int[lines.Count];
			int address = 0;
			for (int i = 0; i < lines.Count; i++)
			{
				numbers[i] = address;
				string code = UnComment(lines[i]);
				// A directive line takes the current address but never advances it.
				if (code.StartsWith("#"))
					continue;
				// The statement follows a leading label and ends at the first ';'.
				code = labelRegex.Replace(code, string.Empty);
				// Text after ';' is ignored, so a line like "a: ;" leaves nothing to count and
				// does not advance the address.
				int end = code.IndexOf(';');
				if (end >= 0)
					code = code.Substring(0, end);
				if (code.Trim().Length > 0)
					address++;
			}
			CodeLineNumbers = numbers;
		}

		#region Code highights

		private TextStyle BlueStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
		private TextStyle BoldStyle = new TextStyle(null, null, FontStyle.Bold | FontStyle.Underline);
		private TextStyle GrayStyle = new TextStyle(Brushes.Gray, null, FontStyle.Regular);
		private TextStyle MagentaStyle = new TextStyle(Brushes.Magenta, null, FontStyle.Regular);
		private TextStyle GreenStyle = new TextStyle(Brushes.Green, null, FontStyle.Italic);
		private TextStyle BrownStyle = new TextStyle(Brushes.Brown, null, FontStyle.Italic);
		private TextStyle MaroonStyle = new TextStyle(Brushes.Maroon, null, FontStyle.Regular);
		private MarkerStyle SameWordsStyle = new MarkerStyle(new SolidBrush(Color.FromArgb(40, Color.Gray)));

		private void SyntaxHighlight(Range r)
		{
			// Every style is cleared first so that text which no longer matches a pattern loses
			// its old colour.
			r.ClearStyle(BlueStyle, BoldStyle, GrayStyle, MagentaStyle, GreenStyle, BrownStyle, MaroonStyle);
			// A '*' pair marks a comment, and a lone '*' marks a comment from there to the end of
			// the line, the same rule UnComment applies.
			r.SetStyle(GreenStyle, @"(\*.*?\*)|(\*.*)", RegexOptions.Multiline);
			r.SetStyle(BrownStyle, @"""""|@""""|''|@"".*?""|(?<!@)(?<range>"".*?[^\\]"")|'.*?[^\\]'");
			// The name patterns stay null, and are skipped, until their properties are set.
			if (instructionsNameRegEx != null)
			{
				r.SetStyle(BlueStyle, instructionsNameRegEx);
			}
			if (argumentNamesRegEx != null)
			{
				r.SetStyle(MaroonStyle, argumentNamesRegEx);
			}
			r.SetStyle(MagentaStyle, @"\b\d+[\.]?\d*([eE]\-?\d+)?[lLdDfF]?\b|\b0x[a-fA-F\d]+\b");
		}

		private string instructionsNameRegEx;

		/// <summary>
		/// Setting the pattern re-highlights the whole text, not just a changed range, so names
		/// already typed pick up the new style.
		/// </summary>
		public string InstructionsNameRegEx {
			get {
				return instructionsNameRegEx;
			}
			set {
				instructionsNameRegEx = value;
				var r = new Range(this);
				r.SelectAll();
				SyntaxHighlight(r);
				
			}
		}
		
		private string argumentNamesRegEx;

		/// <summary>
		/// Like InstructionsNameRegEx, setting this re-highlights the entire text.
		/// </summary>
		public string ArgumentNamesRegEx {
			get {
				return argumentNamesRegEx;
			}
			set {
				argumentNamesRegEx = value;
				var r = new Range(this);
				r.SelectAll();
				SyntaxHighlight(r);
			}
		}
		
		#endregion
				
		private System.ComponentModel.Container components;   // Required by Visual Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// SyncTextBox
			// 
			this.AutoScrollMinSize = new System.Drawing.Size(27, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "SyncTextBox";
			this.Size = new System.Drawing.Size(183, 134);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		//
		// Override the WndProc method to generate an event when a
		// vertical or horizontal scroll occurs.
		//
		protected override void WndProc(ref Message m)
		{
			// Listen for operating system messages.
			if (m.Msg == 0x0115 || m.Msg == 0x0114)
			{
				// The handler is raised with null arguments for both vertical and horizontal
				// scrolls, and it runs before the base control handles the message.
				if (VScroll2 != null)
				{
					VScroll2(this, null);
				}
				// Call the base method so the basic event handling occurs.
				base.WndProc(ref m);
				return;
			}
			// Call the base WndProc method with other messages.
			base.WndProc(ref m);
		}
		//
		// Define a Scroll event.
		//
		public event System.EventHandler VScroll2;

		/// <summary>
		/// These members hide the base versions by forwarding to them unchanged.
		/// </summary>
		public void Select(int a, int b)
		{
			base.Select(a, b);
		}
		public int SelectionStart
		{
			set { base.SelectionStart = value; }
			get { return base.SelectionStart; }
		}
		public int GetLineFromCharIndex(int i)
		{
			return base.GetLineFromCharIndex(i);
		}

		/// <summary>
		/// Returns input line without comments
		/// </summary>
		public static string UnComment(string line)
		{
			bool comment = false;
			StringBuilder sb = new StringBuilder();
			foreach (char c in line.ToCharArray())
			{
				if (c == '*')
				{
					comment = !comment;
				}
				else if (!comment)
				{
					sb.Append(c);
				}
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// The last character picks the base: 'b' means binary, which must be exactly numBit digits
		/// of 0 or 1; 'h' means hex. Anything else is parsed as decimal. For example, ("Ah", 15, 4)
		/// gives "1010".
		/// </summary>
		public static string NumXBit(string input, int maxValue, int numBit)
		{
			switch (char.ToLower(input[input.Length - 1]))
			{
				case 'b':
					input = input.Remove(input.Length - 1, 1);
					if (input.Length != numBit)
					{
						throw new GenericException("Argument not valid: value " + input + "\nIncorrect bit number");

					}
					foreach (char c in input.ToCharArray())
					{
						if (c != '0' && c != '1')
						{
							throw new GenericException("Argument not valid: value " + input + ", " + c.ToString() + " is not a binary digit");
						}
					}
					return input;
				case 'h':
					input = input.Remove(input.Length - 1, 1);
					return Hex2Bin(input, maxValue, numBit);
			}
			return Dec2Bin(input, maxValue, numBit);
		}

		private static string Hex2Bin(string input, int maxValue, int numBit)
		{
			int temp;
			try
			{
				temp = int.Parse(input, System.Globalization.NumberStyles.HexNumber);
			}
			catch
			{
				throw new GenericException("Argument not valid : format unknown");
			}

			int remainder;
			string result = string.Empty;
			if (temp < 0 || temp > maxValue)
			{
				throw new GenericException("Argument not valid : value out of limits (0-" + maxValue.ToString() + ")");
			}
			// Exactly numBit low bits are emitted, most significant first, with leading zeros.
			// Tracing 10: the remainders 0, 1, 0, 1 build "0", "10", "010", "1010".
			for (int i = 0; i < numBit; i++)
			{
				temp = Math.DivRem(temp, 2, out remainder);
				if (remainder == 0)
				{
					result = "0" + result;
				}
				else
				{
					result = "1" + result;
				}
			}
			return result;
		}

		private static string Dec2Bin(string input, int maxValue, int numBit)
		{
			int temp;
			try
			{
				temp = int.Parse(input);
			}
			catch
			{
				throw new GenericException("Argument not valid : format unknown");
			}

			int remainder;
			string result = string.Empty;
			if (temp < 0 || temp > maxValue)
			{
				throw new GenericException("Argument not valid : value out of limits (0-" + maxValue.ToString() + ")");
			}
			// This is the same bit loop as Hex2Bin. For example, ("5", 7, 3) gives "101".
			for (int i = 0; i < numBit; i++)
			{
				temp = Math.DivRem(temp, 2, out remainder);
				if (remainder == 0)
				{
					result = "0" + result;
				}
				else
				{
					result = "1" + result;
				}
			}
			return result;
		}

		/// <summary>
		/// Only space, newline and tab count as blank, so an empty string is blank.
		/// </summary>
		private static bool IsEmpty(string line)
		{
			foreach (char c in line.ToCharArray())
			{
				if (c != ' ' && c != '\n' && c != '\t')
					return false;
			}
			return true;
		}

		/// <summary>
		/// The uncommented line is split on whitespace. One leading label ending in ':' is skipped,
		/// but a second label, or a "#define", returns null. The first other token, with a trailing
		/// ';' removed, is the instruction, so "loop: stop;" yields "stop". A line holding only a
		/// label passes a null instruction to CommandHelp.
		/// </summary>
		public string CodeSyntax(string line, SyntaxHelpType syntaxType, int argumentRequiredIndex)
		{
			if (line == null)
				return null;

			line = UnComment(line);

			if (IsEmpty(line))
				return null;

			const string re = @"\s+";
			Regex regex = new Regex(re);

			string[] lineSplitted = regex.Split(line);
			bool label = false;
			string instruction = null;
			foreach (string s in lineSplitted)
			{
				if (IsEmpty(s)) 
					continue;
				if (s == "#define") 
					return null;
				if (s.EndsWith(":"))
				{
					if (!label)
						label = true;
					else
						return null;
				}
				else
				{
					if (s.EndsWith(";"))
					{
						instruction = s.Remove(s.Length - 1, 1);
						break;
					}

					instruction = s;
					break;
				}
			}

			return (syntax.CommandHelp(instruction, syntaxType, argumentRequiredIndex));
		}

		/// <summary>
		/// Asks for help with argument index 0.
		/// </summary>
		public string CodeSyntax(string line, SyntaxHelpType syntaxType)
		{
			return CodeSyntax(line, syntaxType, 0);
		}

		public List<LabelData> GetLabelData()
		{
			List<LabelData> labelList = new List<LabelData>();
			string uncommentedLine;
			// The pattern only finds candidate lines. A line counts as a label only if its first
			// uncommented token ends in ':'.
			int[] labelLines = FindLines("\\w+:\\s+", RegexOptions.Multiline);
			string[] lineSplitted;
			string re = @"\s+";
			Regex regex = new Regex(re);
			foreach (int labelLine in labelLines)
			{
				uncommentedLine = UnComment(this.Lines[labelLine]).Trim();
				if (uncommentedLine != String.Empty)
				{
					lineSplitted = regex.Split(uncommentedLine);
					if (lineSplitted.Length > 0)
					{
						if (lineSplitted[0].EndsWith(":"))
						{
							// The address comes from CodeLineNumbers, so a label on its own line
							// gets the address of the next instruction, narrowed to ushort.
							labelList.Add(new LabelData(lineSplitted[0].TrimEnd(':'), (ushort)(this.CodeLineNumbers[labelLine])));
						}
					}
				}
			}
			return labelList;
		}
	}
}
