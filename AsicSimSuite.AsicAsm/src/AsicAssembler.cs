using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using AsicSimSuite.TraceLogic;

namespace AsicSimSuite.AsicAsm
{
    /// <summary>
    /// File level assembler: reads a source file (defines, includes, labels, comments), hands the
    /// code lines to Assembler, and gives the outputs, CRC, cipher and trace metadata of the code.
    /// Reverse hands a binary code file to DeAssembler.
    /// </summary>
    public class AsicAssembler
    {
        #region Private properties
        private static int maxCodeLine = -1;
        /// <summary>
        /// A relative address field holds a 5 bit two's complement offset (-16..+15).
        /// </summary>
        private const int RelativeAddressBits = 5;

        private MgsSyntax syntax;
        private Assembler assembler;
        private DeAssembler deAssembler;
        private List<Define> defines = new List<Define>();
        private Dictionary<string, int> labels = new Dictionary<string, int>();
        private List<Label> importantLabels = new List<Label>();
        private TraceMetaData traceData;
        private static readonly Regex labelRegex = new Regex(@"^\s*(\w+)\s*:");
        private static readonly Regex spaceRegex = new Regex(@"\s+");
        #endregion

        #region Constructors
        /// <summary>
        /// Loads the instruction set. maxCodeLines below 1 means no code length limit and no padding.
        /// </summary>
        public AsicAssembler(string syntaxFileName, int maxCodeLines)
        {
            if (!File.Exists(syntaxFileName))
                throw new FileNotFoundException("Syntax file not found", syntaxFileName);
            this.syntax = new MgsSyntax(syntaxFileName);
            maxCodeLine = maxCodeLines;
        }
        #endregion

        #region Public properties
        public static int MaxCodeLine
        {
            get { return maxCodeLine; }
        }

        public List<Label> ImportantLabels
        {
            get { return importantLabels; }
        }

        public List<string> BinOutput
        {
            get { return assembler.BinaryOutput; }
        }

        public List<string> HexOutput
        {
            get { return assembler.HexOutput; }
        }

        public List<byte> Trace32Output
        {
            get { return assembler.Trace32Output; }
        }

        public List<string> CipBinOutput
        {
            get { return assembler.CipherBinOutput; }
        }

        public List<string> CipHexOutput
        {
            get { return assembler.CipherHexOutput; }
        }

        public List<byte> CipTrace32Output
        {
            get { return assembler.CipherTrace32Output; }
        }

        public int NumberOfCompiledLines
        {
            get { return assembler.NumberOfLineCompiled; }
        }

        /// <summary>
        /// 0 after Reverse, which assembles nothing.
        /// </summary>
        public int LongestDataRamAccess
        {
            get { return assembler == null ? 0 : assembler.LongestDataRamAccess; }
        }

        public int LongestDataRamSequenceCode
        {
            get { return assembler == null ? 0 : assembler.LongestDataRamSequenceCode; }
        }

        public int LongestDataRamSequenceText
        {
            get { return assembler == null ? 0 : assembler.LongestDataRamSequenceText; }
        }

        public TraceMetaData TraceData
        {
            get { return traceData; }
        }

        public List<string> SourceOutput
        {
            get { return deAssembler.SourceOutput; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Defines a symbol before Run, as "NAME" or "NAME=VALUE", like a #define in the source.
        /// </summary>
        public void DefineSymbol(string symbol)
        {
            int equal = symbol.IndexOf('=');
            if (equal < 0)
                defines.Add(new Define(symbol, string.Empty));
            else
                defines.Add(new Define(symbol.Substring(0, equal), symbol.Substring(equal + 1)));
        }

        public void Run(string sourceFileName)
        {
            Run(sourceFileName, null);
        }

        /// <summary>
        /// Assembles the source file; the labels named in labelFileName are listed in ImportantLabels.
        /// </summary>
        public void Run(string sourceFileName, string labelFileName)
        {
            List<string[]> code = new List<string[]>();
            List<CodeLineToSource> codeToSource = new List<CodeLineToSource>();
            List<string> fullCodeLines = new List<string>();

            labels.Clear();
            ReadSource(sourceFileName, code, codeToSource, fullCodeLines);
            ResolveLabels(code, codeToSource);

            assembler = new Assembler(code, syntax);
            assembler.CodeToSourceLocation = codeToSource;
            assembler.Run();

            if (maxCodeLine > 0 && code.Count > maxCodeLine)
                throw new AssemblingException(maxCodeLine, codeToSource[maxCodeLine],
                    "The code has " + code.Count + " lines, more than the " + maxCodeLine + " lines of the code RAM");

            importantLabels.Clear();
            if (labelFileName != null)
                ReadImportantLabels(labelFileName);

            string[] labelNames = new string[labels.Count];
            int[] labelLines = new int[labels.Count];
            labels.Keys.CopyTo(labelNames, 0);
            labels.Values.CopyTo(labelLines, 0);
            traceData = new TraceMetaData(code, labelNames, labelLines, fullCodeLines);
        }

        /// <summary>
        /// Disassembles a binary code file (one word of 16 binary digits per line) into SourceOutput.
        /// </summary>
        public void Reverse(string binFileName)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(binFileName))
                if (line.Trim() != string.Empty)
                    lines.Add(line.Trim());

            deAssembler = new DeAssembler(lines.ToArray(), syntax);
            deAssembler.Run();
        }

        public string CodeSyntax(string line, SyntaxHelpType syntaxType)
        {
            return CodeSyntax(line, syntaxType, 0);
        }

        /// <summary>
        /// Help text of the instruction on a source line (comments and a leading label skipped).
        /// </summary>
        public string CodeSyntax(string line, SyntaxHelpType syntaxType, int argumentRequiredIndex)
        {
            if (line == null)
                return null;

            line = UnComment(line);
            Match label = labelRegex.Match(line);
            if (label.Success)
                line = line.Substring(label.Length);
            string[] words = SplitWords(line);
            if (words.Length == 0 || words[0].StartsWith("#"))
                return null;

            return syntax.CommandHelp(words[0], syntaxType, argumentRequiredIndex);
        }

        /// <summary>
        /// CRC-32 of the code words (each word as 16 bits, most significant first) with the given
        /// polynomial, not reflected, register preset to FFFFFFFFh and the result inverted.
        /// </summary>
        public uint CRC32(uint poly)
        {
            return Crc(poly, 0xFFFFFFFF, 0xFFFFFFFF);
        }

        /// <summary>
        /// Older CRC-32: as CRC32 but with the register preset to 0 and no final inversion, so
        /// leading zero words do not change it.
        /// </summary>
        public uint CRC32Old(uint poly)
        {
            return Crc(poly, 0, 0);
        }

        /// <summary>
        /// Ciphers the code: a feedback shift register of fsrLength bits starts with the init value
        /// bits; each clock it outputs its first bit and shifts in the XOR of the register bits where
        /// the key has a 1. The key stream runs on over all code words and is XORed into them,
        /// most significant bit first. Fills CipBinOutput, CipHexOutput and CipTrace32Output.
        /// </summary>
        public void Cipher(string keyBits, string initBits, int fsrLength)
        {
            Cipher(keyBits, initBits, fsrLength, false);
        }

        /// <summary>
        /// Older cipher: as Cipher, but the register restarts from the init value for every code
        /// word, so every word is XORed with the same 16 key stream bits.
        /// </summary>
        public void CipherOld(string keyBits, string initBits, int fsrLength)
        {
            Cipher(keyBits, initBits, fsrLength, true);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns the line without comments: each '*' opens or closes a comment, so an unmatched
        /// '*' comments out the rest of the line.
        /// </summary>
        private static string UnComment(string line)
        {
            bool comment = false;
            StringBuilder sb = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '*')
                    comment = !comment;
                else if (!comment)
                    sb.Append(c);
            }
            return sb.ToString().Trim();
        }

        private static string[] SplitWords(string text)
        {
            List<string> words = new List<string>();
            foreach (string word in spaceRegex.Split(text.Trim()))
                if (word != string.Empty)
                    words.Add(word);
            return words.ToArray();
        }

        private string DefineValue(string name)
        {
            // The last definition of a name wins.
            for (int i = defines.Count - 1; i >= 0; i--)
                if (defines[i].defineName == name)
                    return defines[i].defineValue;
            return null;
        }

        /// <summary>
        /// Reads a source file into code lines (command then arguments, defines replaced), following
        /// #include (relative to the including file) and #ifdef/#ifndef/#else/#endif.
        /// </summary>
        private void ReadSource(string fileName, List<string[]> code, List<CodeLineToSource> codeToSource, List<string> fullCodeLines)
        {
            string[] textLines = File.ReadAllLines(fileName);
            // One entry per open #ifdef/#ifndef: true while its lines are assembled.
            Stack<bool> conditions = new Stack<bool>();
            bool active = true;

            for (int i = 0; i < textLines.Length; i++)
            {
                CodeLineToSource location = new CodeLineToSource(i + 1, fileName, textLines[i]);
                string text = UnComment(textLines[i]);
                if (text == string.Empty)
                    continue;

                if (text.StartsWith("#"))
                {
                    string[] directive = SplitWords(text.TrimEnd(';'));
                    string argument = directive.Length > 1 ? directive[1].TrimEnd(';') : null;
                    switch (directive[0])
                    {
                        case "#ifdef":
                        case "#ifndef":
                            conditions.Push(active);
                            if (active)
                                active = (DefineValue(argument) != null) == (directive[0] == "#ifdef");
                            continue;
                        case "#else":
                        case "#endif":
                            if (conditions.Count == 0)
                                throw new AssemblingException(code.Count, location, directive[0] + " without #ifdef or #ifndef");
                            if (directive[0] == "#endif")
                                active = conditions.Pop();
                            else
                                active = conditions.Peek() && !active;
                            continue;
                    }
                    if (!active)
                        continue;
                    switch (directive[0])
                    {
                        case "#define":
                            if (argument == null)
                                throw new AssemblingException(code.Count, location, "#define without a name");
                            defines.Add(new Define(argument, directive.Length > 2 ? string.Join(" ", directive, 2, directive.Length - 2).TrimEnd(';') : string.Empty));
                            continue;
                        case "#include":
                            string includeName = text.Substring("#include".Length).Trim().TrimEnd(';').Trim().Trim('"');
                            string includeFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(fileName)), includeName);
                            if (!File.Exists(includeFile))
                                throw new AssemblingException(code.Count, location, "Include file " + includeFile + " not found");
                            ReadSource(includeFile, code, codeToSource, fullCodeLines);
                            continue;
                        default:
                            throw new AssemblingException(code.Count, location, "Unknown directive " + directive[0]);
                    }
                }

                if (!active)
                    continue;

                Match label = labelRegex.Match(text);
                if (label.Success)
                {
                    string labelName = label.Groups[1].Value;
                    if (labels.ContainsKey(labelName))
                        throw new AssemblingException(code.Count, location, "Label " + labelName + " is defined more than once");
                    // A label alone on its line names the next code line.
                    labels.Add(labelName, code.Count);
                    text = text.Substring(label.Length);
                }

                // The statement ends at the first ';'.
                int end = text.IndexOf(';');
                if (end >= 0)
                    text = text.Substring(0, end);
                string[] words = SplitWords(text);
                if (words.Length == 0)
                    continue;

                for (int w = 1; w < words.Length; w++)
                {
                    string value = DefineValue(words[w]);
                    if (value != null && value != string.Empty)
                        words[w] = value;
                }

                code.Add(words);
                codeToSource.Add(location);
                fullCodeLines.Add(textLines[i].Trim());
            }

            if (conditions.Count != 0)
                throw new AssemblingException(code.Count, new CodeLineToSource(textLines.Length, fileName, string.Empty), "#ifdef or #ifndef without #endif");
        }

        /// <summary>
        /// Replaces labels given to arguments that take code addresses: the label's code line for an
        /// absolute address, the offset from the current line (two's complement) for a relative one.
        /// </summary>
        private void ResolveLabels(List<string[]> code, List<CodeLineToSource> codeToSource)
        {
            int range = 1 << RelativeAddressBits;

            for (int n = 0; n < code.Count; n++)
            {
                Command command = null;
                foreach (Command c in syntax.commandList)
                    if (c.commandName == code[n][0])
                    {
                        command = c;
                        break;
                    }
                // Unknown commands and wrong argument counts are reported by the Assembler.
                if (command == null || command.visibleArgumentNumber != code[n].Length - 1)
                    continue;

                int word = 0;
                foreach (Argument arg in command.arguments)
                {
                    if (!arg.IsVisible())
                        continue;
                    word++;
                    int target;
                    if (!labels.TryGetValue(code[n][word], out target))
                        continue;

                    if (arg.AddressType == AddressClass.CodeRamAbsolute)
                        code[n][word] = target.ToString();
                    else if (arg.AddressType == AddressClass.CodeRamRelative)
                    {
                        int offset = target - n;
                        if (offset < -range / 2 || offset >= range / 2)
                            throw new OutOfBoundsRelativeAddressException(n, codeToSource[n], (byte)word,
                                "Label " + code[n][word] + " is " + offset + " lines away; a relative address reaches " + (-range / 2) + " to +" + (range / 2 - 1));
                        code[n][word] = ((offset + range) % range).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the text of every element without child elements in the labels file as a label
        /// name (e.g. the Channel1/Channel2 entry point labels); labels not in this code are skipped.
        /// </summary>
        private void ReadImportantLabels(string labelFileName)
        {
            XmlDocument labelDocument = new XmlDocument();
            labelDocument.XmlResolver = null;
            labelDocument.Load(labelFileName);

            List<string> listed = new List<string>();
            foreach (XmlNode node in labelDocument.GetElementsByTagName("*"))
            {
                string name = node.InnerText.Trim();
                int line;
                if (node.SelectSingleNode("*") != null || name == string.Empty || listed.Contains(name))
                    continue;
                if (labels.TryGetValue(name, out line))
                {
                    listed.Add(name);
                    importantLabels.Add(new Label(name, line));
                }
            }
        }

        private uint Crc(uint poly, uint preset, uint finalXor)
        {
            uint crc = preset;
            foreach (string word in assembler.BinaryOutput)
                foreach (char bit in word)
                {
                    bool feedback = ((crc >> 31) != 0) ^ (bit == '1');
                    crc <<= 1;
                    if (feedback)
                        crc ^= poly;
                }
            return crc ^ finalXor;
        }

        private void Cipher(string keyBits, string initBits, int fsrLength, bool restartEachWord)
        {
            if (keyBits.Length != fsrLength || initBits.Length != fsrLength)
                throw new ArgumentException("Cipher key and init value must be " + fsrLength + " bits long");

            char[] register = initBits.ToCharArray();
            List<string> cipherBin = new List<string>();

            foreach (string word in assembler.BinaryOutput)
            {
                if (restartEachWord)
                    register = initBits.ToCharArray();

                StringBuilder ciphered = new StringBuilder();
                foreach (char bit in word)
                {
                    char keyStreamBit = register[0];
                    int feedback = 0;
                    for (int i = 0; i < fsrLength; i++)
                        if (keyBits[i] == '1' && register[i] == '1')
                            feedback ^= 1;
                    Array.Copy(register, 1, register, 0, fsrLength - 1);
                    register[fsrLength - 1] = feedback == 1 ? '1' : '0';

                    ciphered.Append(bit == keyStreamBit ? '0' : '1');
                }
                cipherBin.Add(ciphered.ToString());
            }

            assembler.CipherBinOutput = cipherBin;
            assembler.CipherHexOutput = new List<string>();
            assembler.CipherTrace32Output = new List<byte>();
            assembler.CreateCipHexOutput();
            assembler.CreateCipT32Output();
        }
        #endregion
    }
}
