/*
 * Reads a string-valued instruction parameter from the syntax XML: a set of named choices, each
 * with the code it assembles to and an optional help syntax. ReadAdditional sizes three parallel
 * arrays from the stringNumber attribute and reads until the Parameter end tag. A Syntax child
 * becomes the parameter's own syntax, and each StringCombination becomes the next choice, whose
 * code, name and syntax share one index.
 */
using System.Xml;

namespace AsicSimSuite.AsicAsm
{
    public class StringArgument : Argument
    {
        public int stringNumber; //The number of string constants allowed
        public string[] stringEntry;		 //The temporary string constants read from file
        public string[] codeEntry;		 //The temporary string constants read from file
        public string[] stringSyntax;	 //The temporary string constants read from file

        public StringArgument()
        {
            stringNumber = 0;
        }

        public override bool ReadAdditional(XmlTextReader reader)
        {
            // The arrays hold stringNumber entries, filled in the order the StringCombination
            // elements appear.
            stringNumber = int.Parse(reader.GetAttribute("stringNumber"));
            codeEntry = new string[stringNumber];
            stringEntry = new string[stringNumber];
            stringSyntax = new string[stringNumber];
            
            // Added an autoread for the parameter
            argumentSyntax = null;

            int numberStringRead=0;
            do
            {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.LocalName)
                    {
                        case "Syntax":
                            // A Syntax element that yields null keeps the earlier value.
                            argumentSyntax = ReadSyntax(reader) ?? argumentSyntax;
                            break;
                        case "StringCombination":
                            ReadStringCombination(reader, numberStringRead);
                            numberStringRead++;
                            break;
                    }
                }
            } while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "Parameter");

            return true;
        }

        private void ReadStringCombination(XmlTextReader reader, int numberStringRead)
        {
            codeEntry[numberStringRead] = reader.GetAttribute("code");
            stringEntry[numberStringRead] = reader.GetAttribute("name");

            // Check for empty node tag
            if (reader.IsEmptyElement)
            {
                // An empty element has no end tag, so reading on would run past it into the
                // following elements; its syntax entry stays null.
                return;
            }
            
            // Loop for syntax information
            do
            {
                reader.Read();
                if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Syntax")
                {
                    // Only Syntax elements inside this combination are read, and the last non-null
                    // one wins.
                    stringSyntax[numberStringRead] = ReadSyntax(reader) ?? stringSyntax[numberStringRead];
                }
            } while (reader.NodeType != XmlNodeType.EndElement || reader.LocalName != "StringCombination");
        }

    }

}
