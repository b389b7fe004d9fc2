namespace AsicSimSuite.AsicAsm 
{
    /// <summary>
    /// Structure that stort the each code line and the correspondant Text files
    /// as well as the correspondant line
    /// </summary>
    public struct CodeLineToSource 
    {
        /// <summary>
        /// Text line number in the source file, used in error reports and the data RAM statistics.
        /// </summary>
        private int textLineNumber;
        private string fileSource;
        private string sourceLine;

        /// <summary>
        /// Property that take the text file
        /// </summary>
        public int TextLine { get { return this.textLineNumber; } }

        /// <summary>
        /// Text file
        /// </summary>
        public string FileSource { get { return this.fileSource; } }

        /// <summary>
        /// Source Code
        /// </summary>
        public string SourceLine { get { return this.sourceLine; } }

        /// <summary>
        /// Construct the structure
        /// </summary>
        /// <param name="textLineNumber"> Text Line</param>
        /// <param name="fileSource">Text file</param>
        /// <param name="sourceLine">Source Code</param>
        public CodeLineToSource(int textLineNumber, string fileSource, string sourceLine) 
        {
            // All three fields are fixed at construction; the struct has no setters.
            this.textLineNumber = textLineNumber;
            this.fileSource = fileSource;
            this.sourceLine = sourceLine;
        }
    }
}
