using System;
using System.Text;
using System.Collections.Generic;

namespace AsicSimSuite.AsicAsm {
    /// <summary>
    /// DeAssembler of the 16 bits binary.
    /// </summary>
    public class DeAssembler {
        #region Private property
        /// <summary>
        /// binary code to disassemble as strings representation
        /// </summary>
        private string[] code;
        /// <summary>
        /// Syntax of the AsicSim MGS/Main Language 
        /// </summary>
        private MgsSyntax syntax;
        private List<string> sourceOutput;
        private int currentCompilationLine;
        private int numberOfLineCompiled;
        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructor for the DeAssemble class
        /// </summary>
        /// <param name="code">Executable code to transCode un Hex value</param>
        /// <param name="syntax">Syntax of the MGS Language</param>
        public DeAssembler(string[] code, MgsSyntax syntax) {
            // Checks only the first line: if it is 16 characters long the code is taken as binary,
            // otherwise this throws. An empty array throws here.
            this.code = CodeStringToNumber(code);
            this.syntax = syntax;
            this.currentCompilationLine = 0;
            this.numberOfLineCompiled = 0;
            this.sourceOutput = new List<string>();
        }
        #endregion

        #region Class private functions
        /// <summary>
        /// Method that TransCode the code written like a string in a Hex Value
        /// </summary>
        /// <param name="code">The code to TransCode</param>
        private string[] CodeStringToNumber(string[] code) {
            ushort[] result = new ushort[code.Length];
            if (code[0].Length == 16) {
                // code still in binary format, nothing to do
                return code;
            }

            else throw new System.Exception("Error: diassembly of heaxdecimal code still no implemented");

        }
        #endregion

        #region Class public functions

        /// <summary>
        /// Return the number of line that has been compiled..
        /// </summary>
        public int NumberOfLineCompiled {
            get {
                return this.numberOfLineCompiled;
            }
        }
        /// <summary>
        /// Return the "Human readable" source code.
        /// </summary>
        public List<string> SourceOutput {
            get {
                return this.sourceOutput;
            }
        }

        private static bool IsSpace(char c) {
            if (c == '\t' || c == ' ')
                return true;
            else
                return false;
        }

        /// <summary>
        /// Method that convert a binary String(mostly) in hexa
        /// </summary>
        /// <param name="input">The string in binary format</param>
        /// <returns> The output string in Hexa</returns>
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

        /// <summary>
        /// Method that convert a number to a string that reperensent the binary version of the same number
        /// </summary>
        /// <param name="number">Number in base 10</param>
        /// <param name="numBits">The number of bits for the binary version (e.g:Base 2)</param>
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
                // Unlike the assembler this does not wrap at 256; ToBinary keeps only the low 8
                // bits anyway.
                return ToBinary(currentCompilationLine + 1, 8);
            }
        }

        /// <summary>
        /// Method mostly used in "Traces" view, that convert each 16 bits code into "Human readable" code
        /// </summary>
        /// <param name="compiledLine">Text code</param>
        private string DecompileLine(string compiledLine) {
            Command validCommand = null;
            StringBuilder buffer = new StringBuilder();
            // Starting at -1 lets a match with no hidden arguments still be chosen.
            int maxHargumentsFound = -1;

            //Detect if the line correspond to a command   
            foreach (Command command in syntax.commandList) {
                if (command.IsUsed(compiledLine, currentCompilationLine)) {
                    int hargumentFound = 0;
                    foreach (Argument arg in command.arguments) {
                        // Counts hidden arguments, since always and nextline bits make a match
                        // more specific.
                        if (!arg.IsVisible())
                            hargumentFound++;
                    }

                    //If another command is using the same code keep the most "complex" one.
                    if (hargumentFound > maxHargumentsFound) {
                        validCommand = command;
                        maxHargumentsFound = hargumentFound;
                    }
                }
            }

            if (validCommand == null)
                throw new Exception(string.Format("Error: code line {0} corresponding to no commands", compiledLine));

            buffer.Append(validCommand.commandName);
            foreach (Argument arg in validCommand.arguments) {
                if (arg.IsVisible()) {
                    buffer.Append(" ");
                    // Each argument reads from its offset to the end of the word; only its own
                    // leading bits are used.
                    buffer.Append(DecompileArgument(arg, compiledLine.Substring(arg.offset)));
                }
            }
            buffer.Append(";");

            return buffer.ToString();
        }
        /// <summary>
        /// Method that create a "Human readble" argument from the compiled line and corresponding arg.
        /// </summary>
        /// <param name="arg">Argument to decompile</param>
        /// <param name="compiledLineWithOffset">The line of code.</param>
        private string DecompileArgument(Argument arg, string compiledLineWithOffset) {
            string result = String.Empty;

            switch (arg.argumentType) {
                case ArgumentType.b1:
                    return compiledLineWithOffset.Substring(0, 1);

                case ArgumentType.b2:
                    return compiledLineWithOffset.Substring(0, 2);

                case ArgumentType.b3:
                    return compiledLineWithOffset.Substring(0, 3);

                case ArgumentType.dec:
                    return Bin2Dec(compiledLineWithOffset, 4095, 12);

                case ArgumentType.dorh1:
                    return Bin2Hex(compiledLineWithOffset, 15, 4);

                case ArgumentType.dorh2:
                    return Bin2Hex(compiledLineWithOffset, 255, 8);

                case ArgumentType.dorh2_1:
                    // Reads the 7-bit field the assembler writes.
                    return Bin2Hex(compiledLineWithOffset, 254, 7);

                case ArgumentType.dorh3:
                    // Shown in decimal although the assembler also reads an 'h' suffix here.
                    return Bin2Dec(compiledLineWithOffset, 4095, 12);

                case ArgumentType.h1:
                    return Bin2Hex(compiledLineWithOffset, 15, 4);

                case ArgumentType.h2:
                    return Bin2Hex(compiledLineWithOffset, 255, 8);

                case ArgumentType.h3:
                    return Bin2Hex(compiledLineWithOffset, 4095, 12);

                case ArgumentType.h2_1:
                    // Reads 7 bits, matching the 7-bit field the assembler writes.
                    return Bin2Hex(compiledLineWithOffset, 255, 7);

                case ArgumentType.st:
                    return Bin2Str(compiledLineWithOffset, arg);

                case ArgumentType.dorh2bit:
                    return Bin2Hex(compiledLineWithOffset, 3, 2);

                case ArgumentType.dorh5bit:
                    return Bin2Hex(compiledLineWithOffset, 31, 5);

                case ArgumentType.dorh10bit:
                    return Bin2Hex(compiledLineWithOffset, 1023, 10);

                case ArgumentType.num_1bit:
                    return Bin2Hex(compiledLineWithOffset, 1, 1);

                case ArgumentType.num_2bit:
                    return Bin2Hex(compiledLineWithOffset, 3, 2);

                case ArgumentType.num_3bit:
                    return Bin2Hex(compiledLineWithOffset, 7, 3);

                case ArgumentType.num_4bit:
                    return Bin2Hex(compiledLineWithOffset, 15, 4);

                case ArgumentType.num_5bit:
                    return Bin2Hex(compiledLineWithOffset, 31, 5);

                case ArgumentType.num_6bit:
                    return Bin2Hex(compiledLineWithOffset, 63, 6);

                case ArgumentType.num_7bit:
                    return Bin2Hex(compiledLineWithOffset, 127, 7);

                case ArgumentType.num_8bit:
                    return Bin2Hex(compiledLineWithOffset, 255, 8);

                case ArgumentType.num_9bit:
                    return Bin2Hex(compiledLineWithOffset, 511, 9);

                //ASIC_v2
                case ArgumentType.num_10bit:
                    return Bin2Hex(compiledLineWithOffset, 1023, 10);

                case ArgumentType.num_12bit:
                    return Bin2Hex(compiledLineWithOffset, 4095, 12);

                case ArgumentType.enum_1bit:
                case ArgumentType.enum_2bit:
                case ArgumentType.enum_3bit:
                case ArgumentType.enum_4bit:
                case ArgumentType.enum_5bit:
                case ArgumentType.enum_6bit:
                    return Bin2Str(compiledLineWithOffset, arg);

                default:
                    throw new GenericException("Incorrect argument type");
            }
        }

        /// <summary>
        /// Method that translates a value present in a binary string into corresponding parameter string value 
        /// i.e.: Translate an enumerated value in its string representation.
        /// </summary>
        /// <param name="input">The binary value</param>
        /// <param name="arg">The corresponding argument, contain every possible values</param>
        private static string Bin2Str(string input, Argument arg) {
            StringArgument stringArg = (StringArgument)arg;

            for (int i = 0; i < stringArg.stringEntry.Length; i++)
                if (input.StartsWith(stringArg.codeEntry[i]))
                    return stringArg.stringEntry[i];

            throw new GenericException("Invalid enumeration value for the chosen parameter");
        }

        /// <summary>
        /// Method that convert a Binary string into its corresponding Hexa string
        /// </summary>
        /// <param name="input">The Binary String</param>
        /// <param name="maxValue">The Highest value the Hexal string should have</param>
        /// <param name="numBit">The number of bits of the final hexal string output</param>
        private static string Bin2Hex(string input, int maxValue, int numBit) {
            int value = 0;
            for (int i = 0; i < numBit; i++) {
                value <<= 1;
                if (input[i] == '1')
                    value++;
            }
            // Pads to one hex digit per 4 bits and adds the 'h' suffix so the assembler reads it
            // back as hex: 10 bits giving 5 shows "005h".
            return value.ToString("X" + ((int)Math.Ceiling((decimal)numBit / (decimal)4)).ToString()) + "h";
        }

        /// <summary>
        /// Method that convert a Binary string into its corresponding Decimal string
        /// </summary>
        /// <param name="input">The Binary String</param>
        /// <param name="maxValue">The Highest value the Decimal string should have</param>
        /// <param name="numBit">The number of bits of the final decimal string output</param>
        public static string Bin2Dec(string input, int maxValue, int numBit) {
            int value = 0;
            for (int i = 0; i < numBit; i++) {
                value <<= 1;
                if (input[i] == '1')
                    value++;
            }
            // maxValue is not checked; the value always fits in numBit bits.
            return value.ToString();
        }

        /// <summary>
        /// Method that takes a string as Input, and replace character of the array by the string at a given position.
        /// i.e.:
        /// Original: char[] { '0','0','0','0','0','0','0','0'} Input string "ABCDEFGH" position 2
        /// will give: char[] { '0','A','B','C','D','E','F,'G''H'}
        /// </summary>
        /// <param name="input">An array of character containing the original data</param>
        /// <param name="code">A string standing for the list of character to be insert in the array</param>
        /// <param name="position">A number standing for the position at which the list of character should be insert</param>
        private static char[] ArrayReplace(char[] input, string code, int position) {
            char[] result = input;

            for (int i = 0; i < code.Length; i++)
                result[i + position] = code[i];

            return result;
        }

        /// <summary>
        /// This methods decode all the line of the assembling... 
        /// like "Trace" from MGS-DV but in more like a sentence.
        /// </summary>
        public void Run() {
            // Starts a new output and line count on every call, so Run can be repeated.
            this.sourceOutput = new List<string>();
            this.currentCompilationLine = 0;
            this.numberOfLineCompiled = 0;

            foreach (string line in code) {
                this.sourceOutput.Add(this.DecompileLine(line));
                this.currentCompilationLine++;
                this.numberOfLineCompiled++;
            }
        }
        #endregion
    }
}
