using System;
using System.Text;
using System.Collections;
using System.Xml;

namespace AsicSimSuite.AsicAsm
{
    /// <summary>
	/// This class contains the information of a Command in the ASIC language syntax. 
	/// </summary>
    public class Command
    {
        #region Public properties
        /// <summary>
		/// Short name of the command.
		/// </summary>
		public string commandName;
        /// <summary>
		/// Hexa string of the operation code the corresponds.
		/// </summary>
		public string opCode;
        /// <summary>
        /// Number of hargument required for execution of teh this command... 
        /// </summary>
        public int argumentNumber;
        /// <summary>
        /// Total number of visible hargument
        /// </summary>
		public int visibleArgumentNumber; 
        /// <summary>
        /// Vector of all possibles hargument.
        /// </summary>
		public ArrayList arguments;
        /// <summary>
        /// Description of the command.
        /// </summary>
        public string codeSyntax;
        /// <summary>
        /// Full command name.
        /// </summary>
        public string commandFullName;

        #endregion
        
        #region Class public methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="commandName">Short name of the command</param>
        /// <param name="opCode">Operation code of the command</param>
        /// <param name="argumentNumber">Number of hargument for this command</param>
        /// <param name="commandFullName">Full command name</param>
        public Command(string commandName, string opCode, int argumentNumber, string commandFullName) 
        {
            this.commandName = commandName;
            this.opCode = opCode;
            this.argumentNumber = argumentNumber;
            this.commandFullName = commandFullName;
        }
        /// <summary>
        /// Informs if a hargument can be a data access or not. Allow a clearer definition of the assembly as some command can use diferents hargument.
        /// </summary>
        public bool AccessDataRam 
        {
            get 
            {
                // True if any argument takes data RAM labels.
                foreach (Argument arg in arguments)
                    if (arg.AddressType == AddressClass.DataRamAbsolute)
                        return true;
                return false;
            }
        }
        #endregion
        
        #region Class private methods
        /// <summary>
        /// Read all the command from the XML document
        /// </summary>
        /// <param name="reader">XML reader from the document/file</param>
        /// <returns>true if successfull</returns>
        public bool ReadArguments(XmlTextReader reader)
        {
            // Reads Parameter and Syntax children until the closing Instruction element, in file
            // order; arguments are compiled in this order.
            this.arguments = new ArrayList();
            int tmp = 0;

            while (true)
            {
                reader.Read();

                if (reader.NodeType == XmlNodeType.Element)
                    switch (reader.LocalName)
                    {
                        case "Parameter":
                            Argument arg;
                            string typestr = reader.GetAttribute("type");
                            switch (typestr) 
                            {
                                case "st":
                                    arg = new StringArgument();
                                    break;
                                case "always":
                                    arg = new AlwaysArgument();
                                    break;
                                default:
                                    // An enum type gets a StringArgument so its entries can be
                                    // read; a missing type attribute throws here.
                                    if(typestr.StartsWith("enum"))
                                        arg = new StringArgument();
                                    else 
                                        arg = new Argument();
                                    break;
                            }

                            // Case is ignored when the type name is parsed; an unknown name throws
                            // ArgumentException.
                            arg.argumentType = (ArgumentType) Enum.Parse(typeof(ArgumentType), typestr, true /*ignore case*/);
                            
                            // A missing or non-numeric offset throws here.
                            arg.offset = int.Parse(reader.GetAttribute("offset"));
                            arg.argumentName = reader.GetAttribute("argumentName");
                            
                            string labelstr = reader.GetAttribute("acceptsLabels");
                            if (labelstr == null)
                                arg.AddressType = AddressClass.None;
                            else
                                switch (labelstr) 
                                {
                                    case "Data":
                                        arg.AddressType = AddressClass.DataRamAbsolute;
                                        break;
                                    case "relative":
                                        arg.AddressType = AddressClass.CodeRamRelative;
                                        break;
                                    case "absolute":
                                        arg.AddressType = AddressClass.CodeRamAbsolute;
                                        break;
                                }

                           
                            // Moves the reader to the end of this Parameter, except for always
                            // arguments, which read only attributes.
                            arg.ReadAdditional(reader);

                            if (arg.IsVisible())
                                tmp++;
                            // Holds the running visible count, so the first visible argument gets
                            // 1.
                            arg.visibleArgumentNumber = tmp;
                            this.arguments.Add(arg);

                            break;

                        case "Syntax":
                            this.codeSyntax = string.Empty;
                            do {
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                    this.codeSyntax = reader.Value;
                            } while (reader.NodeType != XmlNodeType.EndElement);
                            break;
                    }

                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Instruction")
                {
                    this.visibleArgumentNumber = tmp;
                    return true;
                }
            }
        }

        /// <summary>
        /// Get the syntax help of the command.
        /// </summary>
        /// <returns>A string with all the help of the command.</returns>
        public string GetCommandHelp(SyntaxHelpType syntaxType)
        {
            // An index of 0 matches no visible argument, so with Argument help no enum list is
            // shown.
            return GetCommandHelp(syntaxType, 0);
        }

        /// <summary>
        /// Get the syntax help of the command and parameter.
        /// </summary>
        /// <param name="syntaxType">The help type requested.</param>
        /// <param name="argumentRequiredIndex">The index of the parameter requested.</param>
        /// <returns>A string with the requested help.</returns>
        public string GetCommandHelp(SyntaxHelpType syntaxType, int argumentRequiredIndex)
        {

            System.Text.StringBuilder resultText = new System.Text.StringBuilder();
            resultText.Append(this.commandName);
            resultText.Append(" : ");
            resultText.Append(this.commandFullName);
            resultText.Append("\n\nDescription : ");
            resultText.Append(this.codeSyntax);
            resultText.Append("\n\nSyntax : ");
            resultText.Append(this.commandName);
            Argument arg;
            foreach (object obj in arguments)
            {
                arg = (Argument)obj;
                if (arg.IsVisible())
                {
                    resultText.Append(" ");
                    resultText.Append(arg.argumentName);
                }
            }
            resultText.Append(";\n\n");
            int i;
            foreach (object obj in arguments)
            {
                arg = (Argument)obj;
                if (arg.IsVisible())
                {
                    resultText.Append("        ");
                    resultText.Append(arg.argumentName);
                    // Pads names to 16 columns; longer names get no padding.
                    for (i = 0; i < 16 - arg.argumentName.Length; i++)
                        resultText.Append(" ");

                    resultText.Append(arg.argumentSyntax);
                    resultText.Append("\n");

                    if (arg.argumentType == ArgumentType.st || arg.argumentType == ArgumentType.enum_1bit || arg.argumentType == ArgumentType.enum_2bit || arg.argumentType == ArgumentType.enum_3bit || arg.argumentType == ArgumentType.enum_4bit || arg.argumentType == ArgumentType.enum_5bit || arg.argumentType == ArgumentType.enum_6bit)
                    {
                        // Enum values are listed for every argument with All help, or only for the
                        // requested one with Argument help.
                        if (syntaxType == SyntaxHelpType.All || (syntaxType == SyntaxHelpType.Argument && arg.visibleArgumentNumber == argumentRequiredIndex))
                        {
                            StringArgument strArg = (StringArgument)arg;
                            for (int j = 0; j < strArg.stringNumber; j++)
                            {
                                resultText.Append("                        ");
                                resultText.Append(strArg.stringEntry[j]);
                                
                                for (i = 0; i < 16 - strArg.stringEntry[j].Length; i++)
                                    resultText.Append(" ");

                                resultText.Append(strArg.stringSyntax[j]);
                                resultText.Append("\n");
                            }
                        }
                    }
                    resultText.Append("\n");
                }
            }
            return resultText.ToString();


        }
        /// <summary>
        /// Check if the binary line syntax corresponds to this command.
        /// </summary>
        /// <param name="binaryCompiledLine">The binary code of the line</param>
        /// <param name="currentCompilationLine">The number of the line</param>
        /// <returns>True if the command syntax correspond to the line syntax.</returns>
        public bool IsUsed(string binaryCompiledLine, int currentCompilationLine)
        {
            //Check the code type
            if (!binaryCompiledLine.StartsWith(this.opCode))
                return false;

            foreach (Argument arg in this.arguments)
            {
                //Check the hargument always bits
                if (arg.GetType() == typeof(AlwaysArgument))
                    if (!binaryCompiledLine.Substring(arg.offset).StartsWith(((AlwaysArgument)arg).alwaysBits))
                        return false;

                //Check the full line
                if (arg.argumentType == ArgumentType.nextline)
                {
                    string str = binaryCompiledLine.Substring(arg.offset, 8);
                    // A nextline field must hold the index of the following line, wrapped to 8
                    // bits as the assembler writes it, so its position in the code decides the match.
                    if (DeAssembler.Bin2Dec(str, 255, 8) != ((currentCompilationLine + 1) % 256).ToString())
                        return false;
                }
            }

            return true;
        }
        #endregion
    }
}
