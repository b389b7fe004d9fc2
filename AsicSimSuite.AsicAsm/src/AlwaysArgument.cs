using System.Xml;

namespace AsicSimSuite.AsicAsm 
{
	/// <summary>
	/// Summary description for Argument.
	/// </summary>
	public class AlwaysArgument : Argument
	{
		#region Public properties
		/// <summary>
		/// Bits of the Always argument.
		/// </summary>
		public string alwaysBits;

        #endregion
        
        /// <summary>
		/// Formatted constructors
		/// </summary>
		public AlwaysArgument()
		{
        }

        /// <summary>
        /// Read the additional data of the hargument from the xml instruction file
        /// </summary>
        /// <param name="reader">The xml reader</param>
        /// <returns>True if successfully readed</returns>
        public override bool ReadAdditional(XmlTextReader reader)
        {
            // The always bits come from an attribute, so nothing past the Parameter element is
            // read here; the reader stays on the element itself.
            this.alwaysBits = reader.GetAttribute("alwaysBits");
            return true;
        }
    }
}
