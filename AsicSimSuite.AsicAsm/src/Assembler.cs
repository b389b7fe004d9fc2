/*
 * Assembles tokenized source lines into 16-bit instruction words, each held as a string of '0' and
 * '1', and then derives hexadecimal words and a byte image from them. Run walks the lines in order
 * and matches each first token to a Command of the syntax by name. CompileLine then fills a
 * 16-character buffer with the opcode and with each argument's bits at its offset, using
 * CompileArgument and the Hex2Bin, Dec2Bin and Str2Bin converters. While compiling, Run also
 * records the longest stretch of consecutive lines whose command has AccessDataRam true. Run never
 * fills the cipher lists; callers supply them, and only the CreateCip methods convert them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace AsicSimSuite.AsicAsm {
    public class Assembler {
        #region Private property

        /// <summary>
        /// Maps a compiled line index to its source file, text line and text. Run and CompileLine
        /// index it by currentCompilationLine, so it must be assigned through CodeToSourceLocation
        /// before Run reaches an error or a data-RAM command.
        /// </summary>
        private List<CodeLineToSource> codeToSourceLocation;
        /// <summary>
        /// One entry per source line: element 0 is the command name and the rest are its visible
        /// argument tokens, in order.
        /// </summary>
        private List<string[]> code;
        private MgsSyntax syntax;
        /// <summary>
        /// One 16-character string of '0' and '1' per compiled line, in source order.
        /// </summary>
        private List<string> binaryOutput;

        /// <summary>
        /// Run never fills the cipher lists; callers set them through the properties and convert
        /// them with CreateCipHexOutput and CreateCipT32Output.
        /// </summary>
        private List<string> cipherBinOutput;

        private List<string> hexOutput;

        private List<string> cipherHexOutput;

        private List<Byte> trace32Output;

        private List<byte> cipherTrace32Output;

        /// <summary>
        /// Index of the line being compiled, counted over code entries. It drives NextLine and
        /// error locations, and Run does not reset it.
        /// </summary>
        private int currentCompilationLine;
        private int numberOfLineCompiled;

        /// <summary>
        /// Length of the longest stretch of consecutive lines whose command has AccessDataRam true.
        /// </summary>
        private int longestDataRamAccess;

        /// <summary>
        /// Index in code of the first line of that stretch.
        /// </summary>
        private int longestDataRamSequenceCode;

        /// <summary>
        /// Source text line of that first line, taken from codeToSourceLocation.
        /// </summary>
        private int longestDataRamSequenceText;

        #endregion

        
        #region Constructors

        /// <summary>
        /// Construct all the assembler class
        /// </summary>
        public Assembler(List<string[]> code, MgsSyntax syntax) {
            this.code = code;
            this.syntax = syntax;
            this.currentCompilationLine = 0;
            this.numberOfLineCompiled = 0;
            this.binaryOutput = new List<string>();
            this.cipherBinOutput = new List<string>();

            this.hexOutput = new List<string>();
            this.cipherHexOutput = new List<string>();
            this.trace32Output = new List<byte>();
            this.cipherTrace32Output = new List<byte>();
        }

        #endregion

        #region Class functions
        /// <summary>
        /// Assembler of ASIC language
        /// </summary>
        public List<CodeLineToSource> CodeToSourceLocation {
            set {
                this.codeToSourceLocation = value;
            }
        }

        /// <summary>
        /// Get the number of compiled line.
        /// </summary>
        public int NumberOfLineCompiled {
            get {
                return this.numberOfLineCompiled;
            }
        }
        /// <summary>
        /// The binary output after compilation
        /// </summary>
        public List<string> BinaryOutput {
            get {
                return this.binaryOutput;
            }
        }

        /// <summary>
        /// Return the output cipher binary assembly.
        /// </summary>
        public List<string> CipherBinOutput {
            get {
                return this.cipherBinOutput;
            }
            set {
                this.cipherBinOutput = value;
            }
        }

        /// <summary>
        /// The hexa output after compilation
        /// </summary>
        public List<string> HexOutput {
            get {
                return this.hexOutput;
            }
        }
        /// <summary>
        /// The Cipher Hexa output after compilation
        /// </summary>
        public List<string> CipherHexOutput {
            get {
                return this.cipherHexOutput;
            }
            set {
                this.cipherHexOutput = value;
            }
        }
        /// <summary>
        /// The binary output after compilation used by Trace32
        /// </summary>
        public List<byte> Trace32Output {
            get {
                return this.trace32Output;
            }
        }

        public List<byte> CipherTrace32Output {
            get {
                return this.cipherTrace32Output;
            }
            set {
                this.cipherTrace32Output = value;
            }
        }

        public int LongestDataRamAccess {
            get {
                return this.longestDataRamAccess;
            }
        }

        public int LongestDataRamSequenceCode {
            get {
                return this.longestDataRamSequenceCode;
            }
        }

        public int LongestDataRamSequenceText {
            get {
                return this.longestDataRamSequenceText;
            }
        }

        #endregion

        #region Private functions
        private static bool IsSpace(char c) {
            if (c == '\t' || c == ' ')
                return true;
            else
                return false;
        }

        /// <summary>
        /// Turns the first 16 characters into four uppercase hex digits, one per 4-bit group, most
        /// significant first; e.g. 0001001010101111 gives 12AF. A character that is not a digit,
        /// such as a space CompileLine left unfilled, makes int.Parse throw FormatException, and a
        /// shorter string throws IndexOutOfRangeException.
        /// </summary>
        private string Bin2Hex(string input) {
            int number;
            string temp = string.Empty;

            for (int i = 0; i < 4; i++) {
                number = 0;
                for (int j = 4 * i; j < 4 * (i + 1); j++)
                    number = 2 * number + int.Parse(input[j].ToString());

                if (number < 10)
                    temp += number.ToString();
                else {
                    switch (number) {
                        case 10:
                            temp += "A";
                            break;
                        case 11:
                            temp += "B";
                            break;
                        case 12:
                            temp += "C";
                            break;
                        case 13:
                            temp += "D";
                            break;
                        case 14:
                            temp += "E";
                            break;
                        case 15:
                            temp += "F";
                            break;
                    }
                }
            }
            return temp;
        }

        //Create the hex output after compilation
        public void CreateHexOutput() {
            // Appends without clearing HexOutput; Run already calls this once.
            foreach (string aLine in BinaryOutput) {
                HexOutput.Add(Bin2Hex(aLine));
            }
        }

        /// <summary>
        /// Reads CipherBinOutput, which only callers fill, and appends to CipherHexOutput; this
        /// must run before CreateCipT32Output.
        /// </summary>
        public void CreateCipHexOutput() {
            foreach (string aLine in CipherBinOutput) {
                CipherHexOutput.Add(Bin2Hex(aLine));
            }
        }

        //Create the .bin output after hex creation
        public void CreateT32Output() {
            ushort buf;

            // Each 4-digit hex word becomes two bytes, high byte first: 12AF gives 0x12 and then
            // 0xAF.
            foreach (string aLine in HexOutput) {
                buf = ushort.Parse(aLine, System.Globalization.NumberStyles.HexNumber);
                Trace32Output.Add((byte)(buf / 256));
                Trace32Output.Add((byte)(buf % 256));
            }

            // Pads with zero words up to AsicAssembler.MaxCodeLine words, so the image is 2 *
            // MaxCodeLine bytes. If HexOutput already holds more words, the loop does not run and
            // the image is longer.
            for (int i = 0; i < AsicAssembler.MaxCodeLine - HexOutput.Count; i++) {
                Trace32Output.Add((byte)0x00);
                Trace32Output.Add((byte)0x00);
            }
        }

        public void CreateCipT32Output() {
            ushort buf;

            // Same conversion and padding as CreateT32Output, applied to cipherHexOutput, which
            // CreateCipHexOutput must have filled first.
            foreach (string aLine in cipherHexOutput) {
                buf = ushort.Parse(aLine, System.Globalization.NumberStyles.HexNumber);
                cipherTrace32Output.Add((byte)(buf / 256));
                cipherTrace32Output.Add((byte)(buf % 256));
            }

            for (int i = 0; i < AsicAssembler.MaxCodeLine - cipherHexOutput.Count; i++) {
                cipherTrace32Output.Add((byte)0x00);
                cipherTrace32Output.Add((byte)0x00);
            }
        }

        /// <summary>
        /// Writes the low numBits bits of number, most significant first, and drops any higher
        /// bits; e.g. ToBinary(261, 8) gives 00000101.
        /// </summary>
        private string ToBinary(int number, int numBits) {
            int remainder;
            int tmp = number;
            string buffer = string.Empty;

            for (int i = 0; i < numBits; i++) {
                tmp = Math.DivRem(tmp, 2, out remainder);
                if (remainder == 1)
                    buffer = "1" + buffer;
                else
                    buffer = "0" + buffer;
            }
            return buffer;
        }

        private string NextLine {
            get {
                return ToBinary((currentCompilationLine + 1) % 256, 8);
            }
        }

        /// <summary>
        /// Builds one 16-character word: the opcode at position 0, then each argument's bits at its
        /// offset, in argument order, so a later argument overwrites an earlier one where they
        /// overlap. line is already on the command-name token, and Run has checked the token count,
        /// so every MoveNext here finds a token.
        /// </summary>
        private string CompileLine(Command command, IEnumerator line) {
            byte hargumentNumber = 0;
            // Positions that neither the opcode nor any argument covers stay spaces, and Bin2Hex
            // cannot parse those later.
            char[] bufferChars = { ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ' };

            bufferChars = ArrayReplace(bufferChars, command.opCode, 0);

            string result = String.Empty, word;

            foreach (Argument hargument in command.arguments) {
                // Only visible arguments consume a source token. Always and nextline arguments get
                // an empty word and take their bits from the argument itself or from the line
                // index.
                if (hargument.IsVisible()) {
                    line.MoveNext();
                    word = (string)line.Current;
                    // 1-based position of the current visible argument, reported if its conversion
                    // fails.
                    hargumentNumber++;
                }
                else
                    word = "";

                try {
                    result = CompileArgument(hargument, word);
                }
                catch (GenericException e) {
                    // Converter errors become an IncorrectArgumentException carrying the line, its
                    // source location, the command, the offending token and its argument position.
                    throw new IncorrectArgumentException(currentCompilationLine, codeToSourceLocation[currentCompilationLine], command, word, hargumentNumber, e.Message);
                }


                // If offset plus the result length exceeds 16, the write throws
                // IndexOutOfRangeException.
                bufferChars = ArrayReplace(bufferChars, result, hargument.offset);
            }

            string buffer = String.Empty;

            foreach (char c in bufferChars)
                buffer += c.ToString();

            return buffer;

        }

        /// <summary>
        /// Turns one token into the bit string for the argument's type. Every path either returns
        /// bits or throws GenericException, which CompileLine wraps.
        /// </summary>
        private string CompileArgument(Argument arg, string word) {
            string result = String.Empty;

            switch (arg.argumentType) {
                // b1, b2 and b3 accept only literal bit strings of exactly that length, e.g. 01
                // for b2.
                case ArgumentType.b1:
                    if (word == "0" || word == "1")
                        return word;
                    else
                        throw new GenericException("Argument b1: value " + word + " not valid");

                case ArgumentType.b2:
                    if (word == "00" || word == "01" || word == "10" || word == "11")
                        return word;
                    else
                        throw new GenericException("Argument b2: value " + word + " not valid");

                case ArgumentType.b3:
                    if (word == "000" || word == "001" || word == "010" || word == "011" || word == "100" || word == "101" || word == "110" || word == "111")
                        return word;
                    else
                        throw new GenericException("Argument b3: value " + word + " not valid");

                // Needs an AlwaysArgument; Command.ReadArguments creates one for type always, and
                // its alwaysBits come from the XML attribute.
                case ArgumentType.always:
                    return ((AlwaysArgument)arg).alwaysBits;

                case ArgumentType.dec:
                    // dec takes decimal only, from 0 to 4095, in 12 bits.
                    return Dec2Bin(word, 4095, 12);

                case ArgumentType.dorh1:
                    // dorh types take hex when the token ends in h or H, and decimal otherwise;
                    // see Dorh.
                    return Dorh(word, 15, 4);

                case ArgumentType.dorh2:
                    return Dorh(word, 255, 8);

                case ArgumentType.dorh2_1:
                    // Converts to 8 bits and removes the first character, leaving a 7-bit field;
                    // e.g. 7Fh gives 01111111 and then 1111111.
                    return Dorh(word, 254, 8).Remove(0, 1);

                case ArgumentType.dorh3:
                    return Dorh(word, 4095, 12);

                case ArgumentType.h1:
                    return Hex2Bin(word, 15, 4);

                case ArgumentType.h2:
                    return Hex2Bin(word, 255, 8);

                case ArgumentType.h3:
                    return Hex2Bin(word, 4095, 12);

                case ArgumentType.h2_1:
                    return Hex2Bin(word, 255, 8).Remove(0, 1);

                case ArgumentType.st:
                    // Looks the token up in the string table of a StringArgument; any other
                    // argument class makes the cast in Str2Bin throw InvalidCastException.
                    return Str2Bin(word, arg);

                case ArgumentType.nextline:
                    // Ignores the token and encodes the next line index; see NextLine.
                    return this.NextLine;

                case ArgumentType.dorh2bit:
                    return Dorh(word, 3, 2);

                case ArgumentType.dorh5bit:
                    return Dorh(word, 31, 5);

                case ArgumentType.dorh10bit:
                    return Dorh(word, 1023, 10);

                case ArgumentType.num_1bit:
                    // num types also accept a trailing b for a literal binary value; see NumXBit.
                    return NumXBit(word, 1, 1);

                case ArgumentType.num_2bit:
                    return NumXBit(word, 3, 2);

                case ArgumentType.num_3bit:
                    return NumXBit(word, 7, 3);

                case ArgumentType.num_4bit:
                    return NumXBit(word, 15, 4);

                case ArgumentType.num_5bit:
                    return NumXBit(word, 31, 5);

                case ArgumentType.num_6bit:
                    return NumXBit(word, 63, 6);

                case ArgumentType.num_7bit:
                    return NumXBit(word, 127, 7);

                case ArgumentType.num_8bit:
                    return NumXBit(word, 255, 8);

                case ArgumentType.num_9bit:
                    return NumXBit(word, 511, 9);
                //ASIC_v2
                case ArgumentType.num_10bit:
                    return NumXBit(word, 1023, 10);
                case ArgumentType.num_12bit:
                    return NumXBit(word, 4095, 12);

                case ArgumentType.enum_1bit:
                case ArgumentType.enum_2bit:
                case ArgumentType.enum_3bit:
                case ArgumentType.enum_4bit:
                case ArgumentType.enum_5bit:
                case ArgumentType.enum_6bit:
                    // Enumerations compile the same way as st, through the string table of a
                    // StringArgument.
                    return Str2Bin(word, arg);

                default:
                    throw new GenericException("Incorrect argument type");
            }
        }

        /// <summary>
        /// Convert a Hex, Dec or Bin string in a Bin string on "numBit" bits.
        /// </summary>
        /// <param name="input">The original string to be converted.</param>
        /// <param name="maxValue">The biggest value that the hargument could take.</param>
        /// <param name="numBit">The number of bits the argument could take.</param>
        /// <returns>Return the Bin representation of "input.</returns>
        public static string NumXBit(string input, int maxValue, int numBit) {
            // The suffix is the last character, read case-insensitively: 1Ah is hex, 101b is
            // binary, and anything else is decimal. An empty token makes the index -1 and throws
            // IndexOutOfRangeException.
            switch (char.ToLower(input[input.Length - 1])) {
                case 'h':
                    input = input.Remove(input.Length - 1, 1);
                    return Hex2Bin(input, maxValue, numBit);

                case 'b':
                    input = input.Remove(input.Length - 1, 1);
                    // A binary literal must have exactly numBit digits, so for 3 bits 101b passes
                    // and 11b fails. maxValue is not checked on this path.
                    if (input.Length != numBit)
                        throw new GenericException("Argument not valid: value " + input + "\nIncorrect bit number");
                    foreach (char c in input.ToCharArray())
                        if (c != '0' && c != '1')
                            throw new GenericException("Argument not valid: value " + input + ", " + c + " is not a binary digit");
                    return input;
                default:
                    return Dec2Bin(input, maxValue, numBit);
            }
        }

        /// <summary>
        /// Returns the codeEntry paired with the first stringEntry that equals the token exactly,
        /// case included. codeEntry needs at least as many elements as stringEntry.
        /// </summary>
        private static string Str2Bin(string input, Argument arg) {
            StringArgument stringArg = (StringArgument)arg;

            for (int i = 0; i < stringArg.stringEntry.Length; i++)
                if (stringArg.stringEntry[i] == input)
                    return stringArg.codeEntry[i];

            throw new GenericException("Invalid enumeration value for the chosen parameter");
        }

        /// <summary>
        /// Hex when the token ends in h or H, with the suffix removed first, and decimal otherwise.
        /// Unlike NumXBit, there is no binary form. An empty token throws IndexOutOfRangeException.
        /// </summary>
        private static string Dorh(string input, int maxValue, int numBit) {
            if (char.ToLower(input[input.Length - 1]) == 'h') {
                input = input.Remove(input.Length - 1, 1);
                return Hex2Bin(input, maxValue, numBit);
            }
            else {
                return Dec2Bin(input, maxValue, numBit);
            }
        }

        private static string Hex2Bin(string input, int maxValue, int numBit) {
            int number;
            try {
                // Any parse failure, including FormatException and OverflowException, becomes
                // GenericException. HexNumber allows no sign, but eight digits with the top bit
                // set, such as FFFFFFFF, parse to a negative int that the range check rejects.
                number = int.Parse(input, System.Globalization.NumberStyles.HexNumber);
            }
            catch {
                throw new GenericException("Argument not valid : format unknown");
            }
            int remainder;
            string output = string.Empty;

            // maxValue can be lower than the largest numBit-bit value, e.g. 254 for dorh2_1.
            if (number < 0 || number > maxValue) {
                throw new GenericException("Argument not valid : value out of limits (0-" + maxValue.ToString() + ")");
            }

            // Emits numBit bits, most significant first; e.g. 1A with 8 bits gives 00011010.
            for (int i = 0; i < numBit; i++) {
                number = Math.DivRem(number, 2, out remainder);
                if (remainder == 0)
                    output = "0" + output;
                else
                    output = "1" + output;
            }

            return output;
        }

        private static string Dec2Bin(string input, int maxValue, int numBit) {
            int number;
            try {
                // Parses with the default integer style, so a leading sign is accepted, and a
                // value such as -1 is then rejected by the range check.
                number = int.Parse(input);
            }
            catch {
                throw new GenericException("Argument not valid : format unknown");
            }
            int remainder;
            string output = string.Empty;

            if (number < 0 || number > maxValue) {
                throw new GenericException("Argument not valid : value out of limits (0-" + maxValue.ToString() + ")");
            }

            for (int i = 0; i < numBit; i++) {
                number = Math.DivRem(number, 2, out remainder);
                if (remainder == 0)
                    output = "0" + output;
                else
                    output = "1" + output;
            }

            return output;
        }

        /// <summary>
        /// Copies code into input starting at position and returns the same array, not a copy; e.g.
        /// writing 101 at position 4 sets indices 4, 5 and 6.
        /// </summary>
        private static char[] ArrayReplace(char[] input, string code, int position) {
            char[] result = input;

            for (int i = 0; i < code.Length; i++)
                result[i + position] = code[i];

            return result;
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Compiles code in order, then builds HexOutput and the Trace32 image. The first error
        /// throws with the current line index and its source location, leaving BinaryOutput with
        /// only the earlier lines.
        /// </summary>
        public void Run() {
            // Only this statistic is reset; currentCompilationLine and the output lists keep
            // whatever an earlier call left.
            this.longestDataRamAccess = 0;

            IEnumerator line;
            string[] tmp;
            bool dataRamAccess = false;
            int dataRamAccessCount = 0;

            //Try to assemble each line
            foreach (string[] aLine in code) {
                try {
                    tmp = aLine;
                    // The enumerator is moved onto element 0, the command name, so CompileLine's
                    // first MoveNext reaches the first argument token.
                    line = aLine.GetEnumerator();
                    line.MoveNext();

                    //Take maximum as possible hargument number.
                    //Commands with less hargument will be check in the CompileLine function
                    bool commandFound = false;
                    // The first command whose name matches exactly, case included, is used. A
                    // later command with the same name is never tried, even if its argument count
                    // would fit.
                    foreach (Command command in syntax.commandList)
                        if (command.commandName == (string)line.Current) {
                            // The tokens after the name must match the command's visible argument
                            // count; e.g. a line of three tokens needs visibleArgumentNumber 2.
                            if (command.visibleArgumentNumber != aLine.Length - 1)
                                throw new IncorrectArgumentNumberException(command, (byte)(aLine.Length - 1), this.currentCompilationLine, codeToSourceLocation[this.currentCompilationLine], "Wrong number of arguments");
                            else {
                                this.BinaryOutput.Add(this.CompileLine(command, line));
                                commandFound = true;
                                // A command counts as a data-RAM access when any of its arguments
                                // has AddressType DataRamAbsolute. Consecutive such lines extend
                                // the current stretch.
                                if (command.AccessDataRam) {
                                    dataRamAccessCount++;
                                    dataRamAccess = true;
                                }
                                else {
                                    // At a line without data-RAM access, the stretch that just
                                    // ended covers the previous dataRamAccessCount lines, so its
                                    // first index is the current index minus that count.
                                    if (dataRamAccessCount > this.longestDataRamAccess) {
                                        this.longestDataRamAccess = dataRamAccessCount;
                                        this.longestDataRamSequenceCode = this.currentCompilationLine - this.longestDataRamAccess;
                                        this.longestDataRamSequenceText = codeToSourceLocation[this.longestDataRamSequenceCode].TextLine;
                                    }
                                    dataRamAccessCount = 0;
                                    dataRamAccess = false;
                                }
                                break;
                            }
                        }

                    if (!commandFound)
                        throw new CommandUnknownException((string)line.Current, currentCompilationLine, codeToSourceLocation[currentCompilationLine]);

                    // Advanced only after a line compiles, so the check below runs with the index
                    // of the next line.
                    this.currentCompilationLine++;
                }
                catch (IncorrectArgumentException e) {
                    throw new IncorrectArgumentException(this.currentCompilationLine, codeToSourceLocation[this.currentCompilationLine], e.CommandOfTheLine, e.IncorrectArgumentName, e.ArgumentNumber, e.Message);
                }
                catch (IncorrectArgumentNumberException e) {
                    throw new IncorrectArgumentNumberException(e.CommandOfTheLine, e.ArgumentNumber, this.currentCompilationLine, codeToSourceLocation[this.currentCompilationLine], e.Message);
                }

                if (dataRamAccessCount > this.longestDataRamAccess) {
                    this.longestDataRamAccess = dataRamAccessCount;
                    this.longestDataRamSequenceCode = this.currentCompilationLine - this.longestDataRamAccess;
                    this.longestDataRamSequenceText = codeToSourceLocation[this.longestDataRamSequenceCode].TextLine;
                }

            }

            // Equals the number of code entries, because any error has already left through an
            // exception.
            this.numberOfLineCompiled = this.currentCompilationLine;

            // Hex must be built before the Trace32 image, which parses HexOutput.
            this.CreateHexOutput();
            this.CreateT32Output();
        }

        #endregion
    }
}
