/*
 * Base description of one instruction parameter read from the syntax XML: its name, type, offset,
 * help text and the kind of label it accepts. Subclasses override ReadAdditional and
 * GetValueFromCompiled.
 */
using System.Xml;
using Microsoft.Win32;
using FastColoredTextBoxNS;
using AsicSimSuite.AsicSimulator;

namespace PscEdit
{
    public class Argument
    {
        public string argumentName;
        public string argumentSyntax;

        public ArgumentType argumentType;
        public int offset;
        public int visibleArgumentNumber;
        public Argument()
        {
        }

        /// <summary>
        /// Reads forward to the closing Parameter tag and keeps the text of any Syntax child; the
        /// inner loop skips non-text nodes before that text.
        /// </summary>
        public virtual bool ReadAdditional(XmlTextReader reader)
        {
			argumentSyntax = null;
			do
			{
				reader.Read();
				if (reader.NodeType == XmlNodeType.Element)
				{
					switch (reader.LocalName)
					{
						case "Syntax":
							// Store Syntax by loop in case comments
							do
							{
								reader.Read();
							} while (reader.NodeType != XmlNodeType.Text);
							argumentSyntax = reader.Value;
							break;
					}
				}
			} while (reader.NodeType != XmlNodeType.EndElement || 
				     reader.LocalName != "Parameter");
            return true;

        }

        /// <summary>
        /// Arguments of type always or nextline are hidden and are left out of help and completion.
        /// </summary>
        public bool IsVisible()
        {
            if ((argumentType == ArgumentType.always) || (argumentType == ArgumentType.nextline))
            {
                return (false);
            }
            return (true);
        }

        public AddressClass AddressType { get; set; }
        public virtual string GetValueFromCompiled(string binaryCompiledLine)
        {
            return string.Empty;
        }
    }
}
