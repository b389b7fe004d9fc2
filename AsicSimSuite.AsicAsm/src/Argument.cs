using System;
using System.Xml;

namespace AsicSimSuite.AsicAsm 
{
	/// <summary>
	/// This class contains the information of an Argument (parameter) of the ASIC language syntax. 
	/// </summary>
	public class Argument
	{
		#region Public properties	
		/// <summary>
		/// Type of the hargument.
		/// </summary>
		public ArgumentType argumentType;
		/// <summary>
		/// Bit position where the argument starts.
		/// </summary>
		public int offset;
        /// <summary>
        /// One-based count of visible arguments up to and including this one, set while reading the
        /// instruction file; matches the index used by argument help.
        /// </summary>
        public int visibleArgumentNumber;
		public string argumentName; 
        public string argumentSyntax;
		private AddressClass addressType;
        #endregion

		/// <summary>
		/// Formatted constructor
		/// </summary>
		public Argument()
		{
		}

		#region Public methods
        /// <summary>
        /// Read the additional data of the objcets from the xml instruction file irregardless of the object type.
        /// </summary>
        /// <param name="reader">The xml reader.</param>
        /// <returns>True fi successfully readed</returns>
        public virtual bool ReadAdditional(XmlTextReader reader)
        {
            // Cleared first so an argument without a Syntax element has no help text rather than a
            // stale value.
            this.argumentSyntax = null;
            
            // Consumes the reader up to the closing Parameter element, so the caller resumes after
            // this argument; a file that ends before it makes Read throw an XmlException.
            while (true)
            {
                reader.Read();

                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.LocalName)
                    {
                        case "Syntax":
                            this.argumentSyntax = ReadSyntax(reader) ?? this.argumentSyntax;
                            break;
                    }
                }

                if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "Parameter")
                    return true;
            }
        }
        /// <summary>
        /// Reads the help text of the Syntax element the reader is on. It skips to the first text
        /// or CDATA node, so the help text is taken even if whitespace or comments come between,
        /// and stops at the element's end; an empty element or one without text gives null.
        /// </summary>
        protected static string ReadSyntax(XmlTextReader reader)
        {
            if (reader.IsEmptyElement)
                return null;
            do
            {
                reader.Read();
            } while (reader.NodeType != XmlNodeType.Text && reader.NodeType != XmlNodeType.CDATA && reader.NodeType != XmlNodeType.EndElement);

            return reader.NodeType == XmlNodeType.EndElement ? null : reader.Value;
        }
        /// <summary>
        /// Check if the hargument is visible or not
        /// </summary>
        public bool IsVisible()
        {
            // Always and nextline arguments are filled by the assembler itself and take no word
            // from the source line.
            if (this.argumentType == ArgumentType.always)
                return false;
            else if (this.argumentType == ArgumentType.nextline)
                return false;
            else
                return true;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Get the address class of the hargument.
        /// </summary>
        public AddressClass AddressType
        {
            get { return this.addressType; }
            set { this.addressType = value; }
        }
        /// <summary>
        /// Return the argument to "" if not usefull for most of the commands or the argument necessary for a disassembling.
        /// </summary>
        /// <param name="binaryCompiledLine">The actual 16 bits code line, not only hargument.</param>
        /// <returns>Empty or not.</returns>
        public virtual string GetValueFromCompiled(string binaryCompiledLine)
        {
            // The base argument gives no value when disassembling; subclasses may override.
            return string.Empty;
        }
        #endregion
	}
}
