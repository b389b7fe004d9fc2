/*
 * Loads the instruction set from an XML file into commandList and answers help lookups on it. The
 * constructor skips ahead to the Instructions element. It then builds one Command from the
 * attributes of each Instruction element and lets Command.ReadArguments read that instruction's
 * arguments, until the closing Instructions tag. Both CommandHelp overloads search commandList in
 * file order and pass the first command whose name matches exactly to GetCommandHelp, or return
 * null.
 */
using System;
using System.IO;
using System.Xml;

namespace AsicSimSuite.AsicAsm
{
    public class MgsSyntax
    {
        public System.Collections.ArrayList commandList;
        public MgsSyntax(string fileName)
        {
            // A missing file leaves commandList null.
            if (!File.Exists(fileName))
                return;
            
            XmlTextReader reader = new XmlTextReader(fileName);
            // External resources are not resolved and the DTD is ignored.
            reader.XmlResolver = null;
            reader.DtdProcessing = DtdProcessing.Ignore;
            Command cmd;
            commandList = new System.Collections.ArrayList();

            // Move to instruction tag
            do
            {
                reader.Read();
            } while (reader.NodeType != XmlNodeType.Element ||
					 reader.LocalName != "Instructions");
            // Reading loop (collecting instructions info)
            do
            {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Instruction")
                {
                    // The parameters attribute must be present and a decimal integer, or int.Parse
                    // throws.
                    cmd = new Command(reader.GetAttribute("name"),
                                      reader.GetAttribute("opcode"),
									  int.Parse(reader.GetAttribute("parameters")),
									  reader.GetAttribute("fullName"));
                    cmd.ReadArguments(reader);
					commandList.Add(cmd);
                }
            } while (reader.NodeType != XmlNodeType.EndElement ||
					 reader.LocalName != "Instructions");

            reader.Close();
        }

        public string CommandHelp(string commandRequired, SyntaxHelpType syntaxType, int argumentRequiredIndex)
        {
            foreach (Command cm in commandList)
            {
                if (cm.commandName == commandRequired)
                {
                    return (cm.GetCommandHelp(syntaxType, argumentRequiredIndex));
                }
            }
            return null;
        }

        public string CommandHelp(string commandRequired, SyntaxHelpType syntaxType)
        {
            foreach (Command cm in commandList)
            {
                if (cm.commandName == commandRequired)
                {
                    return (cm.GetCommandHelp(syntaxType));
                }
            }
            return null;
        }
    }
}
