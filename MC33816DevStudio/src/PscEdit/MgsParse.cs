/*
 * Loads instruction definitions from the syntax XML and turns them into help text. ReadArguments
 * is called with the reader inside an Instruction element. It builds the argument list, picks a
 * subclass for each parameter type and numbers the visible arguments; GetCommandHelp and
 * AccessDataRam depend on that list. AlwaysArgument covers parameters whose fixed bits come from
 * an attribute, and GenericException only carries a message.
 */
using System;
using System.Text;
using System.Xml;
using AsicSimSuite.AsicSimulator;
using System.IO;

namespace PscEdit
{
    public class Command
    {
        public string commandName;
        public string opCode;
        public int argumentNumber;
        public int visibleArgumentNumber;
        public System.Collections.ArrayList arguments;
        public string codeSyntax;
        public string commandFullName;

        public Command(string commandName, string opCode, int argumentNumber, string commandFullName)
        {
            this.commandName = commandName;
            this.opCode = opCode;
            this.argumentNumber = argumentNumber;
            this.commandFullName = commandFullName;
        }

        /// <summary>
        /// True when any argument accepts data RAM labels. ReadArguments must run first, since
        /// arguments is only created there.
        /// </summary>
        public bool AccessDataRam
        {
            get
            {
                foreach (Argument arg in arguments)
                {
                    if (arg.AddressType == AddressClass.DataRamAbsolute)
                        return true;
                }
                
                return false;
            }
        }

        /// <summary>
        /// Consumes nodes up to the closing Instruction tag. Each Parameter element becomes an
        /// Argument, and a Syntax element at this level fills codeSyntax with its last text node.
        /// </summary>
        public bool ReadArguments(XmlTextReader reader)
        {
            arguments = new System.Collections.ArrayList();
            int parCount = 0;

            do
            {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element)
                {
                    Argument arg;
                    switch (reader.LocalName)
                    {
                        case "Parameter":
                            string typeString = reader.GetAttribute("type");
                            // st and enum types need StringArgument, because GetCommandHelp and
                            // the autocomplete menu cast those types to it; any other type uses
                            // the base class.
                            switch (typeString)
                            {
                                case "st":
                                    arg = new StringArgument();
                                    break;
                                case "always":
                                    arg = new AlwaysArgument();
                                    break;
                                default:
                                    if (typeString.StartsWith("enum"))
                                    {
                                        arg = new StringArgument();
                                    }
                                    else
                                    {
                                        arg = new Argument();
                                    }
                                    break;
                            }
                            // The type attribute must name an ArgumentType member, matched
                            // ignoring case; otherwise Enum.Parse throws.
                            arg.argumentType = (ArgumentType)Enum.Parse(typeof(ArgumentType), typeString, true);
                            arg.offset = int.Parse(reader.GetAttribute("offset"));
                            arg.argumentName = reader.GetAttribute("argumentName");
                            string acceptsLabels = reader.GetAttribute("acceptsLabels"); 
                            if (acceptsLabels == null)
                            {
                                arg.AddressType = AddressClass.None;
                            }
                            else
                            {
                                // Values other than Data, relative and absolute set no address
                                // class here.
                                switch (acceptsLabels)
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
                            }
                            // Lets the subclass read what follows the element; the base version
                            // advances the reader to the closing Parameter tag.
                            arg.ReadAdditional(reader);
                            if (arg.IsVisible())
                            {
                                parCount++;
                            }
                            // A hidden argument takes the number of the visible one before it, so
                            // visible, always, visible is numbered 1, 1, 2, and the first visible
                            // argument is 1.
                            arg.visibleArgumentNumber = parCount;
                            
                            arguments.Add(arg);
                            break;
                        case "Syntax":
                            codeSyntax = String.Empty;
                            do
                            {
                                reader.Read();
                                if (reader.NodeType == XmlNodeType.Text)
                                {
                                    codeSyntax = reader.Value;
                                }
                            } while (reader.NodeType != XmlNodeType.EndElement);
                            
                            break;
                    }
                }
            } while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Instruction");
            // The command's visible count is the last number handed out.
            visibleArgumentNumber = parCount;
            return true;
        }
        public string GetCommandHelp(SyntaxHelpType syntaxType)
        {
            return GetCommandHelp(syntaxType, 0);
        }

        /// <summary>
        /// Builds a help page: the name and full name, the description, a one-line syntax listing
        /// visible argument names, then one row per visible argument.
        /// </summary>
        public string GetCommandHelp(SyntaxHelpType syntaxType, int argumentRequiredIndex)
        {
            StringBuilder buffer=new StringBuilder();
            buffer.Append(commandName);
            buffer.Append(" : ");
            buffer.Append(commandFullName);
            buffer.Append("\n\nDescription : ");
            buffer.Append(codeSyntax);
            buffer.Append("\n\nSyntax : ");
            buffer.Append(commandName);
            foreach (Argument argument in arguments)
            {
                if (argument.IsVisible())
                {
                    buffer.Append(" " + argument.argumentName);
                }
            }
            buffer.Append(";\n\n");
            foreach (Argument argument in arguments)
            {
                if (!argument.IsVisible())
                    continue;
                buffer.Append("        " + argument.argumentName);
                // Pads names to a 16-character column; names of 16 or more characters get no
                // padding.
                for (int i = 0; i < 16 - argument.argumentName.Length; i++)
                {
                    buffer.Append(" ");
                }
                buffer.Append(argument.argumentSyntax);
                buffer.Append("\n");

                if (argument.argumentType == ArgumentType.st ||
                    argument.argumentType == ArgumentType.enum_1bit ||
                    argument.argumentType == ArgumentType.enum_2bit ||
                    argument.argumentType == ArgumentType.enum_3bit ||
                    argument.argumentType == ArgumentType.enum_4bit ||
                    argument.argumentType == ArgumentType.enum_5bit ||
                    argument.argumentType == ArgumentType.enum_6bit)
                {
                    // All lists the allowed values of every string or enum argument, while
                    // Argument lists them only for the argument whose visible number matches. The
                    // one-argument overload passes 0, which no visible argument has, so in
                    // Argument mode it lists no values.
                    if ((syntaxType == SyntaxHelpType.All) || ((syntaxType == SyntaxHelpType.Argument) && (argument.visibleArgumentNumber == argumentRequiredIndex)))
                    {
                        // The cast holds because ReadArguments created a StringArgument for each
                        // st and enum type.
                        StringArgument strArg = (StringArgument)argument;
                        for (int i = 0; i < strArg.stringNumber; i++)
                        {
                            buffer.Append("                        " + strArg.stringEntry[i]);
                            for (int j = 0; j < 16 - strArg.stringEntry[i].Length; j++)
                            {
                                buffer.Append(" ");
                            }
                            buffer.Append(strArg.stringSyntax[i]);
                            buffer.Append("\n");
                        }
                    }
                }
                buffer.Append("\n");
            }
            return buffer.ToString();
        }
    }

    /// <summary>
    /// Parameter that is never shown; its fixed bits come from the alwaysBits attribute.
    /// </summary>
    public class AlwaysArgument : Argument
    {
        public string alwaysBits;

        public AlwaysArgument()
        {
        }

        /// <summary>
        /// Reads only the attribute and does not advance the reader, so nodes inside the Parameter
        /// element are left to the ReadArguments loop.
        /// </summary>
        public override bool ReadAdditional(XmlTextReader reader)
        {
            alwaysBits = reader.GetAttribute("alwaysBits");
            return true;
        }
    }

    /// <summary>
    /// Exception carrying only a message.
    /// </summary>
    public class GenericException : Exception
    {
        public GenericException(string message)
            : base(message)
        {
        }
    }

}
