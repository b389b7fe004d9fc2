/*
 * Base exception for assembler errors. It records the compiled line index and, copied from a
 * CodeLineToSource, the source text line number, the line text and its file name.
 */
using System;

namespace AsicSimSuite.AsicAsm 
{
    public class AssemblingException : Exception 
    {
        #region Private properties
        int codeLineNumber;
        int textLineNumber;
        string line;
        string filename;
        #endregion

        #region Class functions

        /// <summary>
        /// The message goes to Exception. lineData is a struct, so its three values are copied out
        /// at construction.
        /// </summary>
        public AssemblingException(int codeLineNumber, CodeLineToSource lineData, string message) : base(message) 
        {
            this.codeLineNumber = codeLineNumber;
            this.textLineNumber = lineData.TextLine;
            this.line = lineData.SourceLine;
            this.filename = lineData.FileSource;
        }
        #endregion
        
        #region Class properties
        /// <summary>
        /// Return the line of the code where this exception was thrown
        /// </summary>
        public int CodeLineNumber 
        {
            get { return this.codeLineNumber; }
        }

        public int TextLineNumber 
        {
            get { return this.textLineNumber; }
        }

        public string Line 
        {
            get { return this.line; }
        }

        public string Filename 
        {
            get { return this.filename; }
        }
        #endregion
    }
}
